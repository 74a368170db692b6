/*
 * Holds fixed values the game refers to by name: hour, minute and second labels for time nodes,
 * the attribute naming a task's NPC, two font sizes and the navigation box IDs.
 */
namespace AldaRix.GameEngine.Logic
{
    public static class GameConstants
    {
        public const string TIMESNODE_STRING_HOUR = "时";
        public const string TIMESNODE_STRING_MIN = "分";
        public const string TIMESNODE_STRING_SEC = "秒";
    }

    public static class GameConst
    {
        /// <summary>The attribute of a task or escort row naming its NPC.</summary>
        public const string ATTR_TASK_NPCID = "NPCID";
    }

    public static class FontSizeMgr
    {
        public const int BattleBarNameFontSize = 16;
        public const int LingDiUsedSecsFontSize = 14;
    }

    public enum NaviBoxIds
    {
        Value = 0,
        KeyNavi = 1,
    }
}
