namespace AldaRix.JavaPlugins
{
    /// <summary>
    /// The calls into the game's Java (Android) plugin: off Android, the feedback opens the game's feedback window.
    /// </summary>
    public static class QMQJJava
    {
        public static void Feedback()
        {
            PlayZone.GlobalPlayZone.ShowFeedbackWindow();
        }
    }
}
