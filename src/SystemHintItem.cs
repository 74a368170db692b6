/*
 * Shows a hint as wrapping coloured text over a translucent black panel, resizing the panel and
 * control to fit the text. The constructor sets the panel brush, InitializeComponent adds the
 * panel and then the text block to the container, and ShowHintText styles the text before sizing
 * everything from it.
 */
using AldaRix.GameEngine.SilverLight;

public class SystemHintItem : UserControl
{
    private int _DelayingTicks = 0;
    private Canvas BakPanel = new Canvas();
    private TextBlock Hint = new TextBlock();

    public SystemHintItem()
    {
        this.BakPanel.Background = new SolidColorBrush(ColorSL.FromArgb(150, 0, 0, 0));
    }

    protected override void InitializeComponent()
    {
        this.Container.Children.Add(this.BakPanel);
        this.BakPanel.Opacity = 1;
        this.BakPanel.Visibility = true;
        this.BakPanel.IsHitTestVisible = false;

        this.Container.Children.Add(this.Hint);
        this.Hint.TextFontWrapping = TextWrapping.Wrap;
    }

    public double BodyWidth
    {
        get
        {
            return Container.Width;
        }
    }

    public double BodyHeight
    {
        get
        {
            return Container.Height;
        }
    }

    public int DelayingTicks
    {
        get
        {
            return _DelayingTicks;
        }
        set
        {
            _DelayingTicks = value;
        }
    }

    //显示文字
    public void ShowHintText(uint color, string text, double maxWidth, double fontSize = 20)
    {
        Hint.Foreground = new SolidColorBrush(color);
        Hint.Width = maxWidth;
        Hint.TextWrapping = true;
        Hint.FontSize = (int)fontSize;
        Hint.Text = text;

        // Sizes come from the text block's actual size plus margins: for 100×30 text, the panel
        // becomes 105×32 and the container 102×32.
        BakPanel.Width = Hint.ActualWidth + 5;
        BakPanel.Height = Hint.ActualHeight + 2;
        Container.Width = Hint.ActualWidth + 2;
        Container.Height = Hint.ActualHeight + 2;
        Canvas.SetLeft(Hint, 2);
        Canvas.SetTop(Hint, 2);
    }

}
