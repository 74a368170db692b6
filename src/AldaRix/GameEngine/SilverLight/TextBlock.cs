/*
 * A text element drawn by a UILabel added to its game object. Its size is estimated rather than
 * measured: each character counts as FontSize wide and each line as FontSize high.
 */
using UnityEngine;

namespace AldaRix.GameEngine.SilverLight
{
    public enum TextWrapping
    {
        NoWrap,
        Wrap,
    }

    /// <summary>
    /// A text, drawn by the UI's label; its size follows the text and the font size.
    /// </summary>
    public class TextBlock : SpriteSL
    {
        private readonly UILabel label;

        public Brush Foreground;
        public int FontSize = 12;
        public bool TextWrapping;
        public AldaRix.GameEngine.SilverLight.TextWrapping TextFontWrapping;

        public TextBlock()
        {
            label = gameObject.AddComponent<UILabel>();
        }

        public string Text
        {
            get { return label.text; }
            set { label.text = value ?? ""; }
        }

        public double ActualWidth
        {
            get { return Lines() == 1 ? Text.Length * FontSize : Width; }
        }

        public double ActualHeight
        {
            get { return Lines() * FontSize; }
        }

        private int Lines()
        {
            // Wrapping applies only when TextWrapping is on and Width fits at least one character;
            // otherwise there is no limit and the text is one line. For example, Width 100,
            // FontSize 12 and 30 characters give 8 per line, (30+7)/8 = 4 lines, and ActualHeight
            // 48.
            int perLine = TextWrapping && Width >= FontSize ? (int)(Width / FontSize) : int.MaxValue;
            return System.Math.Max(1, (Text.Length + perLine - 1) / perLine);
        }
    }
}
