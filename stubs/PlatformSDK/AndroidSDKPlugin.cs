// Stand-in for the game's Android SDK plugin (Google Play games: achievements and leaderboards, which can't be
// had here): it keeps what the game showed and submitted.
using System.Collections.Generic;

public static class AndroidSDKPlugin
{
    /// <summary>Whether the achievements were asked to show.</summary>
    public static bool AchievementsShown { get; private set; }

    /// <summary>The best score submitted to each leaderboard.</summary>
    public static readonly Dictionary<int, long> Scores = new Dictionary<int, long>();

    public static void showAchievements()
    {
        AchievementsShown = true;
    }

    public static void ShowSubmitScore(int board, long score)
    {
        long best;
        if (!Scores.TryGetValue(board, out best) || score > best)
            Scores[board] = score;
    }
}
