using System.Collections.Generic;

namespace AldaRix.GameEngine.SilverLight
{
    /// <summary>A part of a text shown in its own colour, maybe a link with its tag.</summary>
    public class SpecialTextItem
    {
        public string Text;
        public SolidColorBrush Color;
        public bool IsLink;
        public string Tag;
    }

    /// <summary>
    /// A text with special parts: a click on the text is a click on its first link, raised as TextClick with
    /// the link's part and item.
    /// </summary>
    public class GTextBlockEx : TextBlock
    {
        public readonly List<GTextBlockExItem> Items = new List<GTextBlockExItem>();
        public UIEventEventHandler TextClick;
        public UIEventEventHandler TextMouseEnter;
        public UIEventEventHandler TextMouseLeave;

        public GTextBlockEx()
        {
            MouseLeftButtonUp = (s, e) =>
            {
                GTextBlockExItem link = Items.Find(i => ((SpecialTextItem)i.Tag).IsLink);
                if (link != null && TextClick != null)
                    TextClick(link, new BaseEventArgs { Text = link.Text, Tag = link.Tag, e = e });
            };
        }

        public void SetSpecialText(string text, SolidColorBrush color, bool isLink, string tag = null)
        {
            if (text == null || !Text.Contains(text))
                return;
            Items.Add(new GTextBlockExItem { Text = text, Tag = new SpecialTextItem { Text = text, Color = color, IsLink = isLink && tag != null, Tag = tag } });
        }

        public void ClearSpecialText()
        {
            Items.Clear();
        }
    }

    public class NotifyTipEventArgs
    {
        public bool MouseState;
        public AldaRix.GameEngine.Logic.TipTypes TipType;
        public string Tip;
        public MouseEvent MouseEvent;
    }

    /// <summary>
    /// The tip over the element under the mouse: it shows while the mouse is on it.
    /// </summary>
    public static class GTipService
    {
        public static string CurrentTip { get; private set; }

        public static void NotifyTip(SpriteSL sender, NotifyTipEventArgs e)
        {
            CurrentTip = e.MouseState ? e.Tip : null;
        }
    }

    public enum Cursors
    {
        Auto,
        Hand,
    }
}
