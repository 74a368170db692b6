namespace AldaRix.GameEngine.SilverLight
{
    /// <summary>
    /// Marks a control of the game's UI layer.
    /// </summary>
    public interface ISilverLight
    {
    }
}
