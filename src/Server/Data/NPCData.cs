namespace Server.Data
{
    /// <summary>
    /// An NPC standing in the scene: its NPC ID and the ID of this one of its kind.
    /// </summary>
    public class NPCData
    {
        public int NPCID;
        public int ExtensionID;
    }
}
