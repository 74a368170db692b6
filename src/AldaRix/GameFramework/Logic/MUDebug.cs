namespace AldaRix.GameFramework.Logic
{
    public static class MUDebug
    {
        public static void Log(object message)
        {
            UnityEngine.Debug.Log(message);
        }

        public static void LogError(object message)
        {
            UnityEngine.Debug.Log(message);
        }
    }
}
