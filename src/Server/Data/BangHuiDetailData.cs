namespace Server.Data
{
    /// <summary>The family's details.</summary>
    public class BangHuiDetailData
    {
        /// <summary>
        /// QiLevel is the only detail this class holds.
        /// </summary>
        public int QiLevel;
    }
}
