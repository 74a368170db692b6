using UnityEngine;

namespace AldaRix.GameEngine.SilverLight
{
    /// <summary>
    /// An icon: its body image, the image shown when it is new or hovered, and its text.
    /// </summary>
    public class GIcon : SpriteSL
    {
        private readonly UILabel label;

        public Brush BodySource;
        public Brush NewSource;
        public Brush DisableBodySource;
        public ImageURL BodyURL;
        public Brush TextColor;
        public bool EnableIcon = true;
        public bool EnableHint;
        public int HintDecoType;
        public int TipType;
        public string Tip;
        public int ItemCode;
        public object ItemObject;
        public int BoxTypes;

        public GIcon()
        {
            label = gameObject.AddComponent<UILabel>();
        }

        public string Text
        {
            get { return label.text; }
            set { label.text = value ?? ""; }
        }
    }
}
