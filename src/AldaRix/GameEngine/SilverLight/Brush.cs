/*
 * Describes how UI elements are painted: an ARGB colour, a solid-colour brush made from it or from
 * one packed integer, and an image brush over a BitmapData that keeps its size and drawn texts.
 */
using System.Collections.Generic;

namespace AldaRix.GameEngine.SilverLight
{
    public struct ColorSL
    {
        public byte A, R, G, B;

        public static ColorSL FromArgb(byte a, byte r, byte g, byte b)
        {
            return new ColorSL { A = a, R = r, G = g, B = b };
        }
    }

    public class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public ColorSL Color;

        public SolidColorBrush(ColorSL color)
        {
            Color = color;
        }

        /// <summary>
        /// Each shift moves one byte to the bottom and the byte cast keeps only it, e.g. 0x80FF0000
        /// gives A=0x80, R=0xFF, G=0, B=0.
        /// </summary>
        public SolidColorBrush(uint argb)
            : this(ColorSL.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb))
        {
        }
    }

    public class ImageBrush : Brush
    {
        public BitmapData ImageSource;

        public ImageBrush(BitmapData source)
        {
            ImageSource = source;
        }
    }

    /// <summary>
    /// An image: its size and the texts drawn into it.
    /// </summary>
    public class BitmapData
    {
        public double width;
        public double height;
        public readonly List<string> Texts = new List<string>();

        public BitmapData(double width, double height, bool transparent = true, uint fillColor = 0)
        {
            this.width = width;
            this.height = height;
        }
    }
}
