using System.Collections.Generic;
using UnityEngine;

namespace AldaRix.GameEngine.SilverLight
{
    /// <summary>
    /// A panel that places its children at their left, top and z-index, over its background; its Children are
    /// the canvas itself.
    /// </summary>
    public class Canvas : SpriteSL
    {
        private Brush background;

        public uint BackgroundColor;
        public ImageURL BackgroundURL;

        public Canvas Children
        {
            get { return this; }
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

        /// <summary>Places an element of the UI; other behaviours have no place on a canvas.</summary>
        public static void SetLeft(MonoBehaviour element, double left)
        {
            SpriteSL sprite = element as SpriteSL;
            if (sprite != null)
                sprite.Left = left;
        }

        public static void SetTop(MonoBehaviour element, double top)
        {
            SpriteSL sprite = element as SpriteSL;
            if (sprite != null)
                sprite.Top = top;
        }

        public static void SetZIndex(SpriteSL element, double zIndex)
        {
            element.ZIndex = (int)zIndex;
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
