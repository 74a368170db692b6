/*
 * Outlined text built on TextBlock: TextColor, TextSize and the three width properties are other
 * names for the inherited Foreground, FontSize and Width, so TextWidth, width and BodyWidth all
 * read and write the same value.
 */
namespace AldaRix.GameEngine.SilverLight
{
    public struct Size
    {
        public double Width;
        public double Height;

        public Size(double width, double height)
        {
            Width = width;
            Height = height;
        }
    }

    /// <summary>
    /// A text with an outline: its colour and size are the outlined text's.
    /// </summary>
    public class GTextBlockOutLine : TextBlock
    {
        public GTextBlockOutLine(string text, int x = -1, int y = -1, int outline = 0, int width = -1, int height = -1)
        {
            Text = text;
        }

        public Brush TextColor
        {
            get { return Foreground; }
            set { Foreground = value; }
        }

        public int TextSize
        {
            get { return FontSize; }
            set { FontSize = value; }
        }

        public double TextWidth
        {
            get { return Width; }
            set { Width = value; }
        }

        public double width
        {
            get { return Width; }
            set { Width = value; }
        }

        /// <summary>The size the text takes.</summary>
        public Size RealSize
        {
            // The size is an estimate from TextBlock, not a measurement. For example, 10
            // characters at FontSize 12 with wrapping off give 120 by 12.
            get { return new Size(ActualWidth, ActualHeight); }
        }

        public double BodyWidth
        {
            get { return Width; }
            set { Width = value; }
        }
    }
}
