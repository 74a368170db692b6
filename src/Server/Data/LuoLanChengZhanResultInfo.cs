namespace Server.Data
{
    public class LuoLanChengZhanResultInfo
    {
    }
}
