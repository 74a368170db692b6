using System.Linq;
using AldaRix.GameEngine.Logic;

/// <summary>The tasks the role is doing, in the task manager, one line each.</summary>
public class NPCDoingTasksPart : SelectablePart
{
    public NPCDoingTasksPart()
    {
        ShowLines(NPCNewTasksPart.Titles((Global.Data.roleData.TaskDataList ?? new System.Collections.Generic.List<Server.Data.TaskData>()).Select(t => t.DoingTaskID)));
    }
}
