using AldaRix.GameEngine.SilverLight;

/// <summary>
/// The folded dungeon box on the mini task box: a click on its text unfolds the dungeon box.
/// </summary>
public class FubenBoxMini : UserControl
{
    public void OnClickTxt()
    {
        PlayZone.GlobalPlayZone.GameFubenBox.Visibility = true;
    }
}
