using System.Linq;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using Server.Data;

/// <summary>
/// The main screen's task tracker and its folded form, the mini task box: the tracker's "任务" tab folds it into
/// the mini box, a click on the mini box's task unfolds it again. A click on a tracker's link does what its tag says.
/// </summary>
public partial class PlayZone
{
    public TaskBox GameTaskBox;
    public TaskBoxMini GameTaskBoxMini;
    public FubenBoxMini GameFubenBoxMini;

    private void InitTaskBoxes()
    {
        GameTaskBox = AddBar<TaskBox>();
        GameTaskBox.InitPartSize(216, 201);
        GameTaskBox.DPSelectedItem = OnTaskBoxSelected;
        GameTaskBox.TextMouseLeftButtonDown = OnTaskBoxLinkClicked;
        GameTaskBoxMini = AddBar<TaskBoxMini>();
        GameTaskBoxMini.DPSelectedItem = OnTaskBoxMiniSelected;
        GameTaskBoxMini.Visibility = false;
        GameFubenBoxMini = AddBar<FubenBoxMini>();
    }

    /// <summary>Fills the tracker from the role's tasks and shows the first tracked one in the mini box.</summary>
    public void RefreshTasks()
    {
        GameTaskBox.InitPartData();
        TaskData tracked = Global.Data.roleData.TaskDataList == null ? null : Global.Data.roleData.TaskDataList.Find(t => t.DoingTaskFocus > 0);
        TaskVO task = tracked == null ? null : ConfigTasks.GetTaskXmlNodeByID(tracked.DoingTaskID);
        GameTaskBoxMini.SetTaskText(task == null ? Global.GetLang("暂无任务") : task.Title);
        GameTaskBoxMini.TaskID = tracked == null ? 0 : tracked.DoingTaskID;
    }

    private void OnTaskBoxSelected(object sender, DPSelectedItemEventArgs e)
    {
        if (e.IDType != 0)
            return;
        GameTaskBox.Hide();
        GameTaskBoxMini.Visibility = true;
    }

    /// <summary>
    /// The tracker's link, its tag SP{type}[{taskID},{targetID},{mapCode}]: the escort's hand-in (type 10001); a task the
    /// role has not taken (接取) is taken; a task's target sets the road to it; a hint's NPC (点击传送, no task) opens the
    /// teleport box to the NPC.
    /// </summary>
    private void OnTaskBoxLinkClicked(object sender, MouseEvent e)
    {
        string tag = GameTaskBox.CurrentItemTag;
        if (string.IsNullOrEmpty(tag) || !tag.StartsWith("SP"))
            return;
        int[] f = tag.Substring(2).TrimEnd(']').Replace('[', ',').Split(',').Select(Global.SafeConvertToInt32).ToArray();
        int type = f[0], taskID = f[1], targetID = f[2], mapCode = f[3];
        NPCInfoVO npc = ConfigNPCs.GetNPCVOByID(targetID);
        if (type == 10001)
            GameInstance.Game.SpriteEndYaBiao();
        else if (taskID > 0 && (Global.Data.roleData.TaskDataList == null || !Global.Data.roleData.TaskDataList.Exists(t => t.DoingTaskID == taskID)))
            GameTaskBox.AutoAcceptTask(taskID);
        else if (taskID > 0)
            Super.AutoFindRoad(mapCode, npc == null ? type : 3, targetID, 1);
        else if (npc != null)
            GameInstance.Game.SpriteTaskTransport(mapCode, npc.PosX, npc.PosY, 0);
    }

    private void OnTaskBoxMiniSelected(object sender, DPSelectedItemEventArgs e)
    {
        if (e.ID != 1)
            return;
        GameTaskBoxMini.Visibility = false;
        GameTaskBox.Show();
    }
}
