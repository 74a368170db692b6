using AldaRix.GameEngine.SilverLight;

/// <summary>
/// The main screen's base: the game's UI over the map.
/// </summary>
public class BasePlayZone : UserControl
{
}

/// <summary>
/// A part the system help (the guide) can point at.
/// </summary>
public interface ISystemHelpPart
{
}
