namespace AldaRix.GameEngine.Logic
{
    /// <summary>
    /// The player's system settings, saved in the player preferences.
    /// </summary>
    public class SystemSettings
    {
        public bool CloseGameMusic;
        public bool HideOtherRoles;
    }
}
