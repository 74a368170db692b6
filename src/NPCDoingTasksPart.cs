using System.Collections.Generic;
using System.Linq;
using AldaRix.GameEngine.Logic;
using Server.Data;

/// <summary>The tasks the role is doing, in the task manager, one line each.</summary>
public class NPCDoingTasksPart : SelectablePart
{
    public NPCDoingTasksPart()
    {
        ShowLines(NPCNewTasksPart.Titles((Global.Data.roleData.TaskDataList ?? new List<TaskData>()).Select(t => t.DoingTaskID)));
    }
}
