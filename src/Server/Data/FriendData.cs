namespace Server.Data
{
    /// <summary>
    /// A role on the player's friends list: a friend (0), an enemy (1) or blacklisted (2).
    /// </summary>
    public class FriendData
    {
        public int DbID;
        public string OtherRoleName;
        public int FriendType;
    }
}
