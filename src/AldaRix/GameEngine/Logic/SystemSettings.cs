namespace AldaRix.GameEngine.Logic
{
    /// <summary>Whether the player is told when the role can be reborn (ZhuanSheng).</summary>
    public class ZhuanShengPromptingSetting
    {
        /// <summary>
        /// It defaults to false, so the prompt is shown until the player turns it off.
        /// </summary>
        public bool DontPromptingZhuanSheng;
    }

    /// <summary>
    /// The player's system settings, saved in the player preferences.
    /// </summary>
    public class SystemSettings
    {
        public bool CloseGameMusic;
        public bool HideOtherRoles;
        public bool CloseGameAudio;
        /// <summary>
        /// Only this setting and GraphicsQuality start on; every other setting starts off.
        /// </summary>
        public bool AutoAcceptTeamApply = true;
        public bool RefuseExchangeRequest;
        public bool RefusePrivateChat;
        public bool HideChatPopupWin;
        public bool HideGameEffect;
        /// <summary>
        /// This one starts on as well.
        /// </summary>
        public bool GraphicsQuality = true;
        public bool ScreenLockSize;
        public bool HideChiBang;
        public bool HideOtherRolesStatus;
        public bool HideOtherRolesChiBangStatus;
    }
}
