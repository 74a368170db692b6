namespace Server.Data
{
    /// <summary>
    /// The team the role is in.
    /// </summary>
    public class TeamData
    {
        public System.Collections.Generic.List<int> TeamRoles = new System.Collections.Generic.List<int>();
    }
}
