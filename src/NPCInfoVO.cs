/// <summary>
/// An NPC of the NPC table: its name, map and place on the map.
/// </summary>
public class NPCInfoVO
{
    public int ID;
    public string SName;
    public int MapCode;
    public int PosX;
    public int PosY;
}
