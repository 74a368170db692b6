using AldaRix.GameEngine.Logic;
using Server.Tools;

namespace AldaRix.GameFramework.Logic
{
    /// <summary>
    /// The task texts: where a task is taken (its source NPC), what its targets are and where it is handed in
    /// (its destination NPC), with the map and ID to go to.
    /// </summary>
    public static partial class Super
    {
        private static string NPCPlace(NPCInfoVO npc)
        {
            return ConfigSettings.GetMapNameByCode(Global.GetNPCOrMonsterMapCodeByID(npc.MapCode)) + " " + npc.SName;
        }

        public static string GetTaskSourceNPCName(TaskVO task)
        {
            NPCInfoVO npc = ConfigNPCs.GetNPCVOByID(task.SourceNPC);
            return npc == null ? string.Empty : npc.SName;
        }

        public static string GetTaskSourceNPCDesc(TaskVO task)
        {
            NPCInfoVO npc = ConfigNPCs.GetNPCVOByID(task.SourceNPC);
            return npc == null ? string.Empty : StringUtil.substitute(Global.GetLang("接取：{0}"), NPCPlace(npc));
        }

        /// <summary>The NPC giving the task, as a place to go to; false when the task has none.</summary>
        public static bool GetTaskSourceNPCID(TaskVO task, out int gotoType, out int gotoID, out int gotoMapCode)
        {
            NPCInfoVO npc = ConfigNPCs.GetNPCVOByID(task.SourceNPC);
            gotoType = (int)TaskObjectTypes.NPC;
            gotoID = task.SourceNPC;
            gotoMapCode = npc == null ? -1 : Global.GetNPCOrMonsterMapCodeByID(npc.MapCode);
            return npc != null;
        }

        /// <summary>The name of the task's target (1 or 2): an NPC's or the row's name.</summary>
        public static string GetTaskTargetName(TaskVO task, int index)
        {
            int type = index == 1 ? task.TargetType1 : task.TargetType2;
            string name = (index == 1 ? task.TargetName1 : task.TargetName2) ?? string.Empty;
            NPCInfoVO npc = type == (int)TaskObjectTypes.NPC ? ConfigNPCs.GetNPCVOByID(Global.SafeConvertToInt32(name)) : null;
            return npc != null ? npc.SName : type == (int)TaskObjectTypes.None ? string.Empty : name;
        }

        public static string GetTaskTargetDesc(TaskVO task, int index, bool withMap)
        {
            string name = GetTaskTargetName(task, index);
            if (name == string.Empty)
                return string.Empty;
            int type = index == 1 ? task.TargetType1 : task.TargetType2;
            int mapCode = index == 1 ? task.TargetMapCode1 : task.TargetMapCode2;
            string desc = StringUtil.substitute(Global.GetLang(type == (int)TaskObjectTypes.NPC ? "对话：{0}" : "击杀：{0}"), name);
            return withMap && mapCode >= 0 ? ConfigSettings.GetMapNameByCode(mapCode) + " " + desc : desc;
        }

        /// <summary>The target's place: its type, ID and map; false when the target is no NPC.</summary>
        public static bool GetTaskTargetID(TaskVO task, int index, out int sourceType, out int gotoType, out int gotoID, out int gotoMapCode,
            out int gotoSourceID, bool any, out int gotoSourceMapCode, out int endNPCChatID)
        {
            sourceType = gotoType = index == 1 ? task.TargetType1 : task.TargetType2;
            gotoID = gotoSourceID = Global.SafeConvertToInt32(index == 1 ? task.TargetName1 : task.TargetName2);
            gotoMapCode = gotoSourceMapCode = index == 1 ? task.TargetMapCode1 : task.TargetMapCode2;
            endNPCChatID = -1;
            return gotoType == (int)TaskObjectTypes.NPC;
        }

        /// <summary>The progress on the target: done/needed, or empty when the target needs no number.</summary>
        public static string GetTaskTargetNum(TaskVO task, int value, int index)
        {
            int needed = index == 1 ? task.TargetNum1 : task.TargetNum2;
            return needed <= 0 ? string.Empty : StringUtil.substitute("({0}/{1})", System.Math.Min(value, needed), needed);
        }

        public static string GetTaskGoodsName(TaskVO task, int index)
        {
            return index == 1 ? task.GoodsName1 : task.GoodsName2;
        }

        /// <summary>Whether both targets have their numbers.</summary>
        public static bool JugeTaskComplete(TaskVO task, int value1, int value2)
        {
            return value1 >= task.TargetNum1 && value2 >= task.TargetNum2;
        }

        public static string GetTaskDestNPCName(TaskVO task)
        {
            NPCInfoVO npc = ConfigNPCs.GetNPCVOByID(task.DestNPC);
            return npc == null ? string.Empty : npc.SName;
        }

        public static string GetTaskDestNPCDesc(TaskVO task, bool withMap)
        {
            NPCInfoVO npc = ConfigNPCs.GetNPCVOByID(task.DestNPC);
            return npc == null ? string.Empty : StringUtil.substitute(Global.GetLang("交付：{0}"), withMap ? NPCPlace(npc) : npc.SName);
        }

        public static bool GetTaskDestNPCID(TaskVO task, ref int gotoMapCode, ref int gotoType, ref int gotoID)
        {
            NPCInfoVO npc = ConfigNPCs.GetNPCVOByID(task.DestNPC);
            if (npc == null)
                return false;
            gotoMapCode = Global.GetNPCOrMonsterMapCodeByID(npc.MapCode);
            gotoType = (int)TaskObjectTypes.NPC;
            gotoID = npc.ID;
            return true;
        }
    }
}
