using System;

namespace AldaRix.GameEngine.SilverLight
{
    public delegate void BaseEventHandler2(object sender, MouseEvent e);

    public delegate bool UIEventEventHandler(object sender, BaseEventArgs e);

    /// <summary>
    /// An event of a UI element: the element's text and the event that raised it.
    /// </summary>
    public class BaseEventArgs : EventArgs
    {
        public string Text;
        public object Tag;
        public object e;
    }
}
