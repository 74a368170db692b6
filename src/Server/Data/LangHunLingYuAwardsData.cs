/*
 * Declares an empty class with no fields or methods.
 */
namespace Server.Data
{
    public class LangHunLingYuAwardsData
    {
    }
}
