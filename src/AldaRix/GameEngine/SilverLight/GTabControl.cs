using System.Collections.Generic;

namespace AldaRix.GameEngine.SilverLight
{
    public delegate void ObjectEventHandler2(object sender, object item);

    public struct Thickness
    {
        public double Left, Top, Right, Bottom;

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }

    /// <summary>
    /// A row of tabs: a click on a tab makes it active and raises SelectionChanged with its text.
    /// </summary>
    public class GTabControl : UserControl
    {
        private readonly List<TextBlock> tabs = new List<TextBlock>();

        public string TabItemOrientation;
        public double TabHeight;
        public double BodyTop;
        public Thickness TabItemPos;
        public uint TabItemTextColor_Normal;
        public uint TabItemTextColor_Active;
        public ObjectEventHandler2 SelectionChanged;

        public double Y
        {
            get { return Top; }
            set { Top = value; }
        }

        private SpriteSL body;

        /// <summary>Makes the tab at the index active, as its click does.</summary>
        public void SelectItem(int index)
        {
            tabs[index].MouseLeftButtonUp(tabs[index], null);
        }

        /// <summary>Shows the part as the body under the tabs, in the place of the last one.</summary>
        public void SetBody(SpriteSL part)
        {
            if (body != null)
                Container.Children.Remove(body);
            body = part;
            Container.Children.Add(part);
            Canvas.SetTop(part, BodyTop);
        }

        public void AddItem(double width, double height, int id, string normalImage, string hoverImage, string activeImage, string activeHoverImage, string text)
        {
            TextBlock tab = new TextBlock { Text = text, Width = width, Height = height, Foreground = new SolidColorBrush(TabItemTextColor_Normal) };
            tab.MouseLeftButtonUp = (s, e) =>
            {
                foreach (TextBlock other in tabs)
                    other.Foreground = new SolidColorBrush(other == tab ? TabItemTextColor_Active : TabItemTextColor_Normal);
                if (SelectionChanged != null)
                    SelectionChanged(this, new BaseEventArgs { Text = text, e = e });
            };
            Container.Children.Add(tab);
            Canvas.SetLeft(tab, TabItemPos.Left + tabs.Count * width);
            tabs.Add(tab);
        }
    }
}
