/*
 * Keeps one shared static MUQiRiKuangHuanPartGoal reference, null until some code assigns it.
 */
namespace Accessors
{
    sealed class MUQiRiKuangHuanPartGoalHolder
    {
        internal static MUQiRiKuangHuanPartGoal Instance;
    }
}
