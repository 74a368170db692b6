using UnityEngine;

namespace AldaRix.GameEngine.SilverLight
{
    /// <summary>
    /// Shows a bitmap; what was drawn into it shows through the UI's label.
    /// </summary>
    public class Image : SpriteSL
    {
        private BitmapData source;

        public BitmapData Source
        {
            get { return source; }
            set
            {
                source = value;
                Show(gameObject, value);
            }
        }

        internal static void Show(GameObject go, BitmapData bitmap)
        {
            UILabel label = go.GetComponent<UILabel>() ?? go.AddComponent<UILabel>();
            label.text = bitmap == null ? "" : string.Join(" ", bitmap.Texts.ToArray());
        }
    }
}
