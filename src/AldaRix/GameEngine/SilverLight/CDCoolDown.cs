namespace AldaRix.GameEngine.SilverLight
{
    /// <summary>An image address of the game's resources.</summary>
    public class ImageURL
    {
        public readonly string URL;

        public ImageURL(string url, bool loadNow, int priority = 0)
        {
            URL = url;
        }
    }

    /// <summary>
    /// The cool-down shade of an icon: it runs from its start for its total time.
    /// </summary>
    public class CDCoolDown : SpriteSL
    {
        /// <summary>Starts the shade: the stand-in draws none.</summary>
        public void MyStart(long totalTicks, bool reverse, int flashTicks, long startTicks, bool showText, bool loop)
        {
        }

        public void Clear()
        {
            Visibility = false;
        }
    }
}
