/*
 * An integer rectangle of position and size; its default has all fields zero.
 */
namespace AldaRix.Drawing
{
    public struct Rectangle
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }
}
