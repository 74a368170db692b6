namespace Server.Data
{
    /// <summary>
    /// The server list.
    /// </summary>
    public class ZtBuffServerListData
    {
    }
}
