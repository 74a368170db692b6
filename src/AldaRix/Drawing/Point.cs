/*
 * An integer 2D point with value equality: two points are equal when both X and Y match.
 */
namespace AldaRix.Drawing
{
    public struct Point
    {
        public int X;
        public int Y;

        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }

        public static bool operator ==(Point a, Point b) { return a.X == b.X && a.Y == b.Y; }
        public static bool operator !=(Point a, Point b) { return !(a == b); }
        public override bool Equals(object o) { return o is Point && (Point)o == this; }
        /// <summary>
        /// Y is shifted into the upper bits so swapped coordinates rarely collide: (1,2) hashes to
        /// 131073 and (2,1) to 65538.
        /// </summary>
        public override int GetHashCode() { return X ^ (Y << 16); }
    }
}
