/// <summary>
/// A task of the task table: its class, levels, NPCs, targets and follow-up.
/// </summary>
public class TaskVO
{
    public int ID;
    public string Title;
    public int TaskClass;
    public int MaxLevel;
    public int LimitLevel;
    public int SourceNPC;
    public int DestNPC;
    public int NextTask;
    public int TargetType1;
    public int TargetType2;
    public string TargetName1;
    public string TargetName2;
    public int TargetNum1;
    public int TargetNum2;
    public int TargetMapCode1 = -1;
    public int TargetMapCode2 = -1;
    public string TargetPos1 = "";
    public string TargetPos2 = "";
    public string GoodsName1 = "";
    public string GoodsName2 = "";
    public int Taketime;
    public string PubStartTime;
    public string PubEndTime;
    public int MaxRedoing;
}
