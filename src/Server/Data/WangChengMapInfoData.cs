namespace Server.Data
{
    /// <summary>
    /// The king city war: whether it is on, when it ends, the next war and the guild holding the city.
    /// </summary>
    public class WangChengMapInfoData
    {
        public int FightingState;
        public long FightingEndTime;
        public string NextBattleTime;
        public int WangZuBHid;
        public string WangZuBHName;
    }
}
