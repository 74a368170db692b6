using AldaRix.GameEngine.Logic;

namespace AldaRix.GameFramework.Logic
{
    public static partial class Super
    {
        /// <summary>
        /// Sets the role on its way to the target (an NPC for targetType 3, at its place of the NPC table) of the map:
        /// the way goes on the role's road list, and the player is told where it leads.
        /// </summary>
        public static void AutoFindRoad(int mapCode, int targetType, int targetID, int jumpType)
        {
            NPCInfoVO npc = targetType == 3 ? ConfigNPCs.GetNPCVOByID(targetID) : null;
            RoadItem road = new RoadItem { MapID = mapCode, TargetType = targetType, TargetID = targetID, ToPos = npc == null ? new AldaRix.Drawing.Point() : new AldaRix.Drawing.Point(npc.PosX, npc.PosY) };
            GData.AutoRoadItemsList.Add(road);
            HintMainText(Global.GetLang("自动寻路前往") + ConfigSettings.GetMapNameByCode(mapCode) + (npc == null ? "" : " " + npc.SName));
        }
    }
}
