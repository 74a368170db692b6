using AldaRix.GameEngine.SilverLight;

/// <summary>
/// The main screen's base: the game's UI over the map.
/// </summary>
public class BasePlayZone : UserControl
{
    /// <summary>Whether the notice was asked for since the game was (re)loaded.</summary>
    public static bool alreadyRequestedNotice;

    /// <summary>
    /// The cast sends the call to the non-generic overload; without it the call would bind to this
    /// method again and recurse.
    /// </summary>
    public UnityEngine.Coroutine StartCoroutine<T>(System.Collections.Generic.IEnumerator<T> routine)
    {
        return StartCoroutine((System.Collections.IEnumerator)routine);
    }
}
