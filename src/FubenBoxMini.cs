using AldaRix.GameEngine.SilverLight;

/// <summary>
/// The folded dungeon box on the mini task box: a click on its text unfolds the dungeon box; its leave icon leaves
/// the dungeon.
/// </summary>
public class FubenBoxMini : UserControl
{
    public void OnClickTxt()
    {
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
