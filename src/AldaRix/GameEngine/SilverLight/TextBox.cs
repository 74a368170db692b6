namespace AldaRix.GameEngine.SilverLight
{
    /// <summary>
    /// A line the player types into; links (goods, roles) are added to it as their titles.
    /// </summary>
    public class TextBox : TextBlock
    {
        public string text
        {
            get { return Text; }
            set { Text = value; }
        }

        public void addText(string title, object data, uint color, bool link)
        {
            text += "[" + title + "]";
        }
    }
}
