namespace AldaRix.GameEngine.Logic
{
    /// <summary>
    /// Z坐标方式
    /// </summary>
    public class ZIndexModes
    {
        /// <summary>
        /// 无绘制排序
        /// </summary>
        public static string None = string.Empty;

        /// <summary>
        /// 画在最上方
        /// </summary>
        public static string Top = "top";

        /// <summary>
        /// 画在最底层
        /// </summary>
        public static string Bottom = "bottom";

        /// <summary>
        /// 根据角色Y坐标排序绘制
        /// </summary>
        public static string YMode = "ymode";
    }
}
