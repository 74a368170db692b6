namespace Server.Data
{
    /// <summary>
    /// The role's escort: which, since when, its state and whether the goods are taken.
    /// </summary>
    public class YaBiaoData
    {
        public int YaBiaoID;
        public long StartTime;
        public int State;
        public int TakeGoods;
        public int TouBao;
    }
}
