using AldaRix.GameEngine.Logic;
using AldaRix.GameFramework.Logic;
using Server.Tools;

/// <summary>
/// The system's hints to the player.
/// </summary>
public static class SystemHintWindow
{
    /// <summary>Tells the player the task was taken and what it is.</summary>
    public static void AddTaskGuidHintText(int taskID)
    {
        TaskVO task = ConfigTasks.GetTaskXmlNodeByID(taskID);
        if (task != null)
            Super.HintMainText(StringUtil.substitute(Global.GetLang("接受任务：{0}"), task.Title));
    }
}
