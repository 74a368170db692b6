namespace AldaRix.GameEngine.Logic
{
    public enum UIObjIDs
    {
        NpcDialogPart,
    }

    public enum HelpStateEvents
    {
        Actived,
    }

    public enum ActivityCategorys
    {
        JuQingFuBen,
    }

    public enum GamePayerRolePart_PartID
    {
        GamePayerRolePart_ChuShou,
        GamePayerRolePart_BeiBao,
        GamePayerRolePart_BeiBaoChongSheng,
        GamePayerRolePart_ShuXing,
        GamePayerRolePart_XingHun,
    }
}

namespace AldaRix.GameFramework.Logic
{
    using AldaRix.GameEngine.Logic;

    /// <summary>
    /// The system help (the guide): it follows what the player does with the parts it points at.
    /// </summary>
    public static class SystemHelpMgr
    {
        public static UIObjIDs LastPart { get; private set; }
        public static HelpStateEvents LastEvent { get; private set; }

        public static void OnAction(UIObjIDs part, HelpStateEvents state)
        {
            LastPart = part;
            LastEvent = state;
        }

        /// <summary>The help step the hint shows.</summary>
        public static int ActiveHelpID { get; set; }

        /// <summary>Shows the help's hint (its text of the string table) over the main screen.</summary>
        public static void ShowHint(int helpID, int type)
        {
            PlayZone.GlobalPlayZone.ShowSystemHelp(Global.GetLang("帮助") + helpID);
        }

        /// <summary>A guide step the player asked for: its hint shows.</summary>
        public static void OnGuideRequest(int guideID)
        {
            ShowHint(guideID, 0);
        }
    }
}
