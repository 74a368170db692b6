namespace Server.Data
{
    /// <summary>
    /// The team the role is in.
    /// </summary>
    public class TeamData
    {
        public long TeamID;
    }
}
