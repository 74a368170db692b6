namespace Server.Data
{
    /// <summary>
    /// A buffer on the role: since when, for how many seconds, and its value.
    /// </summary>
    public class BufferData
    {
        public int BufferID;
        public long StartTime;
        public int BufferSecs;
        public long BufferVal;
    }
}
