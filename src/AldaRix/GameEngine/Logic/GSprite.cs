using AldaRix.Drawing;

namespace AldaRix.GameEngine.Logic
{
    public enum ObjectType
    {
        Player,
    }

    /// <summary>
    /// A sprite of the scene: the player's is the role, standing at the role's position.
    /// </summary>
    public class GSprite
    {
        public Point Coordinate
        {
            get { return new Point(Global.Data.roleData.PosX, Global.Data.roleData.PosY); }
            set
            {
                Global.Data.roleData.PosX = value.X;
                Global.Data.roleData.PosY = value.Y;
            }
        }
    }

    /// <summary>The scene's game objects (the 3D sprites).</summary>
    public static class ObjectsManager
    {
        public static void Clear()
        {
            U3DUtils.ClearAll3DObjects(true, true);
        }
    }

    /// <summary>The game's data files read so far.</summary>
    public static class XmlManager
    {
        public static void ClearPartXml()
        {
            Global.ClearGameResXml();
        }
    }

    /// <summary>The game's error messages: they show as the main hint.</summary>
    public static class GError
    {
        public static void AddErrMsg(string message)
        {
            AldaRix.GameFramework.Logic.Super.HintMainText(message);
        }
    }
}
