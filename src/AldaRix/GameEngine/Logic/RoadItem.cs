using AldaRix.Drawing;

namespace AldaRix.GameEngine.Logic
{
    /// <summary>
    /// A way the role was set on: its map, target and the point it leads to.
    /// </summary>
    public class RoadItem
    {
        public int MapID;
        public int TargetType;
        public int TargetID;
        /// <summary>
        /// The point on the map MapID that the way leads to.
        /// </summary>
        public Point ToPos;
    }
}
