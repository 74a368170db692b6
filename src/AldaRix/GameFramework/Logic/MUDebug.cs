/*
 * Logging through Unity's Debug.Log. The array overload joins the elements into one message with
 * single spaces, so {1, 2} logs "1 2".
 */
namespace AldaRix.GameFramework.Logic
{
    public static class MUDebug
    {
        public static void Log(object message)
        {
            UnityEngine.Debug.Log(message);
        }

        public static void Log<T>(T[] messages)
        {
            UnityEngine.Debug.Log(string.Join(" ", messages));
        }

        public static void LogError(object message)
        {
            UnityEngine.Debug.Log(message);
        }
    }
}
