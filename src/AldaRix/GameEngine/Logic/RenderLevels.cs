namespace AldaRix.GameEngine.Logic
{
    /// <summary>
    /// 模型渲染表现效果等级（现实级别）
    /// </summary>
    public class RenderLevels
    {
        /// <summary>
        /// 不显示（人数太多时）
        /// </summary>
        public const string None = "";

        /// <summary>
        /// 低级
        /// </summary>
        public const string Low = "low";

        /// <summary>
        /// 高级
        /// </summary>
        public const string High = "high";
    }
}
