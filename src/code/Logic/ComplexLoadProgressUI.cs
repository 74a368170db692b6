using UnityEngine;
using GameClient.Geom;
using GameClient.Resource.BufferMng;
using Client.Utilities;
using Client.Configuration;
using AldaRix.GameFramework.Logic;
using Client.Loader;
using GameClient.RenderSystem;
using Client.Utilities.Logic;
using GameClient.Utils;
using Client.RenderSystem;
using ClientAPI.Resource;
using GameClient.Domain;
using GameClient.Resource.ResMng;
using GameClient.Template;
using GameClient.UI;
using CommonResou = ClientAPI.Resource.CommonResou;
using ClientAPI.ResourceSystem;
using GameClient.Logic;
using GameClient.RenderSystem.UIParticle;
using GameClient.Domain.NPC;
using GameClient.RenderUI;
#if LINUX_AGENT
using AGenterMgr = ClientAPI.Platform.LinuxAgentMgr;
#else
using AGenterMgr = ClientAPI.Platform.AgentMgr;
#endif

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
            this.Ticks = AldaRix.GameEngine.Logic.Global.GetCorrectLocalTime();
        }
    }
}
