/*
 * An empty class: its instances carry no data of their own.
 */
namespace Server.Data
{
    public class ServerPostPushIDData
    {
    }
}
