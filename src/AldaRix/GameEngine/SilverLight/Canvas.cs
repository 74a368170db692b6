using System.Collections.Generic;
using UnityEngine;

namespace AldaRix.GameEngine.SilverLight
{
    /// <summary>
    /// The elements of a canvas, in the order they were added.
    /// </summary>
    public class UIElementCollection
    {
        private readonly Canvas owner;
        private readonly List<SpriteSL> items = new List<SpriteSL>();

        internal UIElementCollection(Canvas owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public SpriteSL this[int index]
        {
            get { return items[index]; }
        }

        public void Add(SpriteSL item)
        {
            if (item.Parent != null)
                item.Parent.Children.Remove(item);
            items.Add(item);
            item.transform.SetParent(owner.transform, false);
        }

        public bool Contains(SpriteSL item)
        {
            return items.Contains(item);
        }

        public void Remove(SpriteSL item)
        {
            Remove(item, false);
        }

        /// <summary>Takes the element off the canvas, and destroys it when asked.</summary>
        public void Remove(SpriteSL item, bool destroy)
        {
            if (item == null || !items.Remove(item))
                return;
            item.transform.SetParent(null, false);
            if (destroy)
                Object.Destroy(item.gameObject);
        }

        public void Clear()
        {
            foreach (SpriteSL item in items.ToArray())
                Remove(item, true);
        }
    }

    /// <summary>
    /// A panel that places its children at their left, top and z-index, over its background.
    /// </summary>
    public class Canvas : SpriteSL
    {
        private Brush background;
        private UIElementCollection children;

        public UIElementCollection Children
        {
            get { return children ?? (children = new UIElementCollection(this)); }
        }

        public Brush Background
        {
            get { return background; }
            set
            {
                background = value;
                ImageBrush image = value as ImageBrush;
                Image.Show(gameObject, image == null ? null : image.ImageSource);
            }
        }

        public static void SetLeft(SpriteSL element, double left)
        {
            element.Left = left;
        }

        public static void SetTop(SpriteSL element, double top)
        {
            element.Top = top;
        }

        public static void SetZIndex(SpriteSL element, int zIndex)
        {
            element.ZIndex = zIndex;
        }

        public static double GetLeft(SpriteSL element)
        {
            return element.Left;
        }

        public static double GetTop(SpriteSL element)
        {
            return element.Top;
        }
    }
}
