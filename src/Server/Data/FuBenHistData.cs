namespace Server.Data
{
    /// <summary>
    /// The fastest clearing of a dungeon.
    /// </summary>
    public class FuBenHistData
    {
        public int FuBenID;
        public string RoleName;
        public int UsedSecs;
    }
}
