using AldaRix.GameEngine.SilverLight;

namespace AldaRix.GameEngine.Decoration
{
    /// <summary>
    /// A decoration (an animated effect) shown on the screen until it is destroyed.
    /// </summary>
    public class GDecoration : SpriteSL
    {
        public void Destroy()
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }
}

namespace AldaRix.GameEngine.Decoration
{
    public enum GDecorationTypes
    {
        Loop,
        Smooth,
    }
}
