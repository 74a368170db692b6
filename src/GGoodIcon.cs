using AldaRix.GameEngine.SilverLight;

/// <summary>
/// The icon of a goods item; ItemObject is the item's data.
/// </summary>
public class GGoodIcon : SpriteSL
{
    public object ItemObject;
}
