using AldaRix.GameEngine.SilverLight;

/// <summary>
/// A navigation hint pointing at a part of the screen: its text.
/// </summary>
public class SystemNaviBox : UserControl
{
    private TextBlock Hint;
    public int NaviID;

    protected override void InitializeComponent()
    {
        Hint = new TextBlock();
        Container.Children.Add(Hint);
    }

    public string Text
    {
        get { return Hint.Text; }
        set { Hint.Text = value; }
    }
}
