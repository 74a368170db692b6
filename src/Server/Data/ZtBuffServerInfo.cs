namespace Server.Data
{
    /// <summary>
    /// A server of the server list.
    /// </summary>
    public class ZtBuffServerInfo
    {
    }
}
