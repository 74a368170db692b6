namespace Server.Data
{
    /// <summary>
    /// The territory war: when it started and ends, and the guilds holding the mines.
    /// </summary>
    public class LingDiMapInfoData
    {
        public long FightingStartTime;
        public long FightingEndTime;
        public System.Collections.Generic.Dictionary<int, string> BHNameDict;
    }
}
