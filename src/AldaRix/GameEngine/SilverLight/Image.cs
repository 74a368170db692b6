/*
 * Shows an image brush as the text lines of its bitmap in a UILabel on the game object, adding the
 * label when there is none. The Source setter here and Canvas's Background setter both draw
 * through Show.
 */
using UnityEngine;

namespace AldaRix.GameEngine.SilverLight
{
    public enum StretchSL
    {
        None,
        Fill,
        Uniform,
    }

    /// <summary>
    /// Shows an image brush; what was drawn into its bitmap shows through the UI's label.
    /// </summary>
    public class Image : SpriteSL
    {
        private Brush source;
        public StretchSL Stretch;

        public Brush Source
        {
            get { return source; }
            set
            {
                source = value;
                // A null brush, or one that is not an ImageBrush, clears the label's text.
                ImageBrush image = value as ImageBrush;
                Show(gameObject, image == null ? null : image.ImageSource);
            }
        }

        internal static void Show(GameObject go, BitmapData bitmap)
        {
            UILabel label = go.GetComponent<UILabel>();
            if (label == null)
                label = go.AddComponent<UILabel>();
            // A bitmap whose texts are "a" and "b" shows "a b".
            label.text = bitmap == null ? "" : string.Join(" ", bitmap.Texts.ToArray());
        }
    }
}
