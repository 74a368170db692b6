using System;
using UnityEngine;

namespace AldaRix.GameEngine.Logic
{
    public static partial class Global
    {
        private static readonly long StartLocalTime = DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;

        /// <summary>
        /// The local time in milliseconds, advanced by the engine's clock since the game started.
        /// </summary>
        public static long GetCorrectLocalTime()
        {
            return StartLocalTime + (long)(Time.realtimeSinceStartup * 1000);
        }
    }
}
