namespace AldaRix.GameFramework.Logic
{
    public static class MUDebug
    {
        public static void Log(object message)
        {
            UnityEngine.Debug.Log(message);
        }
    }
}
