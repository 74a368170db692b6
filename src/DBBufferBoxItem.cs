using AldaRix.GameEngine.SilverLight;

/// <summary>
/// One buffer of the buffer box: its icon under its cool-down shade.
/// </summary>
public class DBBufferBoxItem : UserControl
{
    private GIcon itemIcon;
    public CDCoolDown CoolDown;

    protected override void InitializeComponent()
    {
        CoolDown = new CDCoolDown();
        Container.Children.Add(CoolDown);
    }

    public GIcon ItemIcon
    {
        get { return itemIcon; }
        set
        {
            itemIcon = value;
            Container.Children.Add(value);
        }
    }
}
