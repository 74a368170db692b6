/*
 * A link text whose MouseLeftButtonUp is a plain EventHandler that hides the inherited one. Raise
 * runs the base handling first, then calls this handler on a mouse-up, passing the MouseEvent as
 * its argument.
 */
using System;

namespace AldaRix.GameEngine.SilverLight
{
    public class TextFormat
    {
        public string font;
        public uint color;
        public int size;
        public bool underline;
        public bool bold;
    }

    /// <summary>
    /// A link: its text in its format; a click raises MouseLeftButtonUp.
    /// </summary>
    public class HyperLinkText : TextBlock
    {
        public TextFormat TxtFormat;
        public int tabIndex;
        public new EventHandler MouseLeftButtonUp;

        public string HtmlText
        {
            get { return Text; }
            set { Text = value; }
        }

        protected override void Raise(MouseEvent e)
        {
            base.Raise(e);
            if (e.type == MouseEvent.MOUSE_UP && MouseLeftButtonUp != null)
                MouseLeftButtonUp(this, e);
        }
    }
}
