/*
 * Holds an NPC ID with its talk text, plus a message for text shown above a head that records its
 * own creation time.
 */
using UnityEngine;
using AldaRix.GameFramework.Logic;

namespace AldaRix.GameFramework.Logic
{
    public class TalkTextNode
    {
        public int NpcID { get; set; }
        public string TalkText { get; set; }
    }
    /// <summary>
    /// 头顶飘字
    /// </summary>
    public class HintTextdata
    {
        public long Ticks;
        public string Msg;

        public HintTextdata(string msg)
        {
            this.Msg = msg;
            // Ticks is set once, here, from Global.GetCorrectLocalTime(), so it marks when the
            // message was built rather than when it is shown.
            this.Ticks = AldaRix.GameEngine.Logic.Global.GetCorrectLocalTime();
        }
    }
}
