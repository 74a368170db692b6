using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;

/// <summary>
/// The folded dungeon box, shown on a dungeon's map: a click on its text (or on the mini task box's dungeon icon)
/// unfolds the dungeon box; its leave icon leaves the dungeon.
/// </summary>
public class FubenBoxMini : UserControl
{
    protected override void InitializeComponent()
    {
        TextBlock text = new TextBlock { Name = "FubenBoxMiniText", Text = Global.GetLang("副本进度") };
        text.MouseLeftButtonUp = (s, e) => OnClickTxt();
        Container.Children.Add(text);
        GIcon leave = new GIcon { Name = "LeaveFuBen", Text = Global.GetLang("离开副本") };
        leave.MouseLeftButtonUp = (s, e) => OnLeaveFuBenIconClick(this, System.EventArgs.Empty);
        Canvas.SetTop(leave, 20);
        Container.Children.Add(leave);
        Visibility = false;
    }

    /// <summary>Unfolds the dungeon box, on a dungeon's map only.</summary>
    public void OnClickTxt()
    {
        if (Global.GetMapSceneUIClass() == SceneUIClasses.FuBen)
            PlayZone.GlobalPlayZone.GameFubenBox.Visibility = true;
    }

    /// <summary>The climbing tower's run ended: the box folds away.</summary>
    public void ProcessPataEnd()
    {
        Visibility = false;
    }

    /// <summary>The leave icon: asks the server to take the role out of the dungeon.</summary>
    public void OnLeaveFuBenIconClick(object sender, System.EventArgs e)
    {
        AldaRix.GameEngine.Network.GameInstance.Game.SpriteLeaveFuBen();
    }
}
