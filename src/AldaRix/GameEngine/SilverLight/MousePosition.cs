using AldaRix.Drawing;

namespace AldaRix.GameEngine.SilverLight
{
    /// <summary>
    /// Where the mouse event happened, relative to an element: the event's target's place in it.
    /// </summary>
    public class MousePosition
    {
        private readonly MouseEvent mouseEvent;

        public MousePosition(MouseEvent e)
        {
            mouseEvent = e;
        }

        public Point GetPosition(SpriteSL relativeTo)
        {
            UnityEngine.Vector3 p = relativeTo.transform.InverseTransformPoint(mouseEvent.target.transform.position);
            return new Point((int)p.x, (int)-p.y);
        }
    }
}
