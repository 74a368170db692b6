/*
 * Holds an address text and a close link. InitGongGaoAddress fills in the text, and a click on the
 * link raises DPSelectedItem with IDType -10 when anyone listens.
 */
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;

/// <summary>
/// The game's notice: the page at its address; its close link gives IDType -10.
/// </summary>
public class WebGongGao : UserControl
{
    private TextBlock Address;
    public event DPSelectedItemEventHandler DPSelectedItem;

    protected override void InitializeComponent()
    {
        Address = new TextBlock();
        TextBlock close = new TextBlock { Text = "关闭公告" };
        close.MouseLeftButtonUp = (s, e) =>
        {
            if (DPSelectedItem != null)
                DPSelectedItem(this, new DPSelectedItemEventArgs { IDType = -10 });
        };
        Container.Children.Add(Address);
        Container.Children.Add(close);
    }

    public void InitGongGaoAddress(string address)
    {
        Address.Text = address;
    }
}
