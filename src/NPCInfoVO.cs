/// <summary>
/// An NPC of the NPC table: its name and map.
/// </summary>
public class NPCInfoVO
{
    public int ID;
    public string SName;
    public int MapCode;
}
