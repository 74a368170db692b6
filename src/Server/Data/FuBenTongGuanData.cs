/*
 * A plain data holder for one dungeon clear's result; every field starts at zero and GoodsIDList
 * starts null, so readers must check it before iterating.
 */
namespace Server.Data
{
    /// <summary>
    /// A dungeon cleared: its scores and awards.
    /// </summary>
    public class FuBenTongGuanData
    {
        public int FuBenID;
        public int TotalScore;
        public int KillNum;
        public int KillScore;
        public int MaxKillScore;
        public int UsedSecs;
        public int TimeScore;
        public int MaxTimeScore;
        public int DieCount;
        public int DieScore;
        public int MaxDieScore;
        public int AwardExp;
        public int AwardJinBi;
        public System.Collections.Generic.List<int> GoodsIDList;
    }
}
