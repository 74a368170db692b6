/*
 * Holds a guild name and two integer award amounts.
 */
namespace Server.Data
{
    public class LuoLanChengZhanResultInfo
    {
        public string BHName;
        public int ExpAward;
        public int ZhanGongAward;
    }
}
