using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;

/// <summary>
/// The radar: the small map around the role; its body shows or hides.
/// </summary>
public class GRadarMap : UserControl
{
    private TextBlock hideIcon;

    /// <summary>Shows the icon of hidden roles while other roles or their wings are hidden.</summary>
    public void RefreshHideIcon()
    {
        if (hideIcon == null)
        {
            hideIcon = new TextBlock { Name = "HideIcon", Text = Global.GetLang("隐藏") };
            Container.Children.Add(hideIcon);
        }
        hideIcon.Visibility = Global.Data.SysSetting.HideOtherRoles || Global.Data.SysSetting.HideChiBang;
    }

    /// <summary>Shares the radar's picture of the map.</summary>
    public void ShareImg(int index)
    {

        Super.HintMainText(Global.GetLang("截图已分享"));
    }

    public bool BodyVisible
    {
        get { return Container.Visibility; }
        set { Container.Visibility = value; }
    }
}
