using AldaRix.GameEngine.Logic;
using AldaRix.GameFramework.Logic;
using Server.Data;

/// <summary>
/// The main screen's task tracker and its folded form, the mini task box: the tracker's "任务" tab folds it into
/// the mini box, a click on the mini box's task unfolds it again.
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

    private void OnTaskBoxMiniSelected(object sender, DPSelectedItemEventArgs e)
    {
        if (e.ID != 1)
            return;
        GameTaskBoxMini.Visibility = false;
        GameTaskBox.Show();
    }
}
