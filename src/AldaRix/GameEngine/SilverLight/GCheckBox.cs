namespace AldaRix.GameEngine.SilverLight
{
    /// <summary>
    /// A check box with its text; a click turns it on or off.
    /// </summary>
    public class GCheckBox : TextBlock
    {
        private bool check;
        private string label = "";

        public GCheckBox()
        {
            MouseLeftButtonUp = (s, e) => Check = !Check;
        }

        public bool Check
        {
            get { return check; }
            set
            {
                check = value;
                Show();
            }
        }

        public string Label
        {
            get { return label; }
            set
            {
                label = value;
                Show();
            }
        }

        private void Show()
        {
            Text = (check ? "[x] " : "[ ] ") + label;
        }
    }
}
