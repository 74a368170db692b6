using System.Xml.Linq;

namespace AldaRix.GameEngine.Logic
{
    /// <summary>
    /// The NPC table (Resources/Config/NPCs.xml).
    /// </summary>
    public static class ConfigNPCs
    {
        /// <summary>The ID of the NPC of that name, or -1.</summary>
        public static int FindNPCIDByName(string name)
        {
            XElement npc = Global.GetXElement(Global.GetGameResXml("NPCs.xml"), "NPC", "SName", name);
            return npc == null ? -1 : Global.GetXElementAttributeInt(npc, "ID");
        }

        /// <summary>The NPC's name, or "NPC ID" where the table lacks it.</summary>
        public static string GetNPCName(int npcID)
        {
            NPCInfoVO npc = GetNPCVOByID(npcID);
            return npc == null ? "NPC " + npcID : npc.SName;
        }

        public static NPCInfoVO GetNPCVOByID(int npcID)
        {
            XElement npc = Global.GetXElement(Global.GetGameResXml("NPCs.xml"), "NPC", "ID", npcID.ToString());
            return npc == null ? null : new NPCInfoVO
            {
                ID = npcID, SName = Global.GetXElementAttributeStr(npc, "SName"), MapCode = Global.GetXElementAttributeInt(npc, "MapCode"),
                PosX = Global.GetXElementAttributeInt(npc, "PosX"), PosY = Global.GetXElementAttributeInt(npc, "PosY"),
            };
        }
    }
}
