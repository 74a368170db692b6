/*
 * Mouse input and layout for the UI elements built on Unity transforms. Add and Remove keep each
 * element's list of children in step with its transform's parent, and Place turns left, top and
 * z-order into a local position. A press builds one MouseEvent and raises it on the element, then
 * on each ancestor that has a SpriteSL, until a handler calls stopPropagation. A drag walks up the
 * same chain to the first UserControl that is dragging and moves it, clamped to its dragBounds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AldaRix.GameEngine.SilverLight
{
    public delegate void MouseEventHandler(MouseEvent e);

    public delegate void MouseLeftButtonDownEventHandler(object sender, MouseEvent e);

    public delegate void MouseLeftButtonUpEventHandler(object sender, MouseEvent e);

    /// <summary>
    /// A mouse event: it goes to the element under the mouse, then up through its parents until stopped.
    /// </summary>
    public class MouseEvent : EventArgs
    {
        public const string MOUSE_DOWN = "mouseDown";
        public const string MOUSE_UP = "mouseUp";
        public const string MOUSE_MOVE = "mouseMove";

        public string type;
        public GameObject target;
        public bool buttonDown;
        /// <summary>
        /// OnPress checks this before each ancestor, so stopping skips the ancestors above; the
        /// current element's own handlers still all run.
        /// </summary>
        internal bool stopped;

        public MouseEvent(string type, GameObject target)
        {
            this.type = type;
            this.target = target;
        }

        public void stopPropagation()
        {
            stopped = true;
        }
    }

    /// <summary>
    /// An element of the game's UI: a behaviour on a game object of the UI layer, placed in its parent canvas.
    /// It holds the elements added to it, in the order they were added.
    /// </summary>
    public class SpriteSL : MonoBehaviour
    {
        public const int UILayer = 5;

        private readonly List<SpriteSL> items = new List<SpriteSL>();
        private readonly Dictionary<string, MouseEventHandler> listeners = new Dictionary<string, MouseEventHandler>();
        private double left, top;
        private int zIndex;

        public MouseLeftButtonDownEventHandler MouseLeftButtonDown;
        public MouseLeftButtonUpEventHandler MouseLeftButtonUp;
        public double Opacity = 1;
        public object Tag;
        public string HorizontalAlignment;
        public bool IsHitTestVisible = true;

        public SpriteSL()
        {
            gameObject.layer = UILayer;
        }

        public virtual double Width { get; set; }

        public virtual double Height { get; set; }

        public double ActualWidth
        {
            get { return Width; }
        }

        public double ActualHeight
        {
            get { return Height; }
        }

        public string Name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public bool Visibility
        {
            get { return gameObject.activeSelf; }
            set { gameObject.SetActive(value); }
        }

        /// <summary>The canvas holding this element.</summary>
        public Canvas Parent
        {
            get { return transform.parent == null ? null : transform.parent.GetComponent<Canvas>(); }
        }

        internal void Place(double x, double y, int z)
        {
            left = x;
            top = y;
            zIndex = z;
            // Top grows downward while Unity's y grows upward, so y is negated; z is negated too,
            // so a higher zIndex gives a smaller z. For example, Place(10, 20, 3) gives (10, -20,
            // -3).
            transform.localPosition = new Vector3((float)x, (float)-y, -z);
        }

        /// <summary>
        /// Each setter places again with the other two stored values, so setting Left alone keeps
        /// top and z-order.
        /// </summary>
        internal double Left { get { return left; } set { Place(value, top, zIndex); } }
        internal double Top { get { return top; } set { Place(left, value, zIndex); } }
        internal int ZIndex { get { return zIndex; } set { Place(left, top, value); } }

        public int Count
        {
            get { return Items().Count; }
        }

        public SpriteSL this[int index]
        {
            get { return Items()[index]; }
        }

        /// <summary>The children still alive.</summary>
        private List<SpriteSL> Items()
        {
            // Destroyed Unity objects compare equal to null, so children destroyed elsewhere drop
            // out here. Count and the indexer see only living children, and indices can shift
            // after a destroy.
            items.RemoveAll(i => i == null);
            return items;
        }

        public void Add(SpriteSL item)
        {
            // The item leaves its old SpriteSL parent's list first, so no two parents list it.
            // Passing false to SetParent keeps the local position, so placed coordinates stay
            // relative to the new parent.
            SpriteSL parent = item.transform.parent == null ? null : item.transform.parent.GetComponent<SpriteSL>();
            if (parent != null)
                parent.Remove(item);
            items.Add(item);
            item.transform.SetParent(transform, false);
        }

        public bool Contains(SpriteSL item)
        {
            return Items().Contains(item);
        }

        public void Remove(SpriteSL item)
        {
            Remove(item, false);
        }

        /// <summary>Takes the element off the canvas, and destroys it when asked.</summary>
        public void Remove(SpriteSL item, bool destroy)
        {
            // A null item, or one not listed here, is ignored and its transform is left alone.
            if (item == null || !items.Remove(item))
                return;
            item.transform.SetParent(null, false);
            if (destroy)
                UnityEngine.Object.Destroy(item.gameObject);
        }

        /// <summary>Takes all elements off (they may be added again).</summary>
        public void Clear()
        {
            // The copy is needed because Remove changes the list during the loop.
            foreach (SpriteSL item in Items().ToArray())
                Remove(item);
        }

        public void addEventListener(string type, MouseEventHandler listener)
        {
            MouseEventHandler had;
            // When no listener exists, had stays null, and null plus the listener is just the
            // listener; later adds chain after it in order.
            listeners.TryGetValue(type, out had);
            listeners[type] = had + listener;
        }

        /// <summary>The UI camera's press and release of the mouse on this element.</summary>
        private void OnPress(bool pressed)
        {
            // The target stays this element's object even when ancestors raise the event.
            MouseEvent e = new MouseEvent(pressed ? MouseEvent.MOUSE_DOWN : MouseEvent.MOUSE_UP, gameObject) { buttonDown = pressed };
            for (Transform t = transform; t != null && !e.stopped; t = t.parent)
            {
                // Transforms without a SpriteSL are skipped, but the walk goes on above them.
                SpriteSL sprite = t.GetComponent<SpriteSL>();
                if (sprite != null)
                    sprite.Raise(e);
            }
        }

        /// <summary>The UI camera's drag of the mouse on this element: it moves the control being dragged, kept within its bounds.</summary>
        private void OnDrag(Vector2 delta)
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                UserControl dragged = t.GetComponent<UserControl>();
                if (dragged != null && dragged.dragging)
                {
                    // For example, with Left 90, delta.x 20, X 0 and Width 100, the result is
                    // min(max(110, 0), 100) = 100. Top subtracts delta.y because top grows
                    // downward.
                    dragged.Left = Math.Min(Math.Max(dragged.Left + delta.x, dragged.dragBounds.X), dragged.dragBounds.X + dragged.dragBounds.Width);
                    dragged.Top = Math.Min(Math.Max(dragged.Top - delta.y, dragged.dragBounds.Y), dragged.dragBounds.Y + dragged.dragBounds.Height);
                    // Only the nearest dragging control moves.
                    return;
                }
            }
        }

        protected virtual void Raise(MouseEvent e)
        {
            MouseEventHandler listener;
            // Listeners added for the event type run first, then the button delegate matching down
            // or up; mouseMove reaches only the listeners.
            if (listeners.TryGetValue(e.type, out listener) && listener != null)
                listener(e);
            if (e.type == MouseEvent.MOUSE_DOWN && MouseLeftButtonDown != null)
                MouseLeftButtonDown(this, e);
            else if (e.type == MouseEvent.MOUSE_UP && MouseLeftButtonUp != null)
                MouseLeftButtonUp(this, e);
        }
    }
}
