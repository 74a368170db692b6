using System.Collections.Generic;
using System.Linq;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;

/// <summary>The tasks the role can take, in the task manager: it asks the server for them and shows the answer's tasks, one line each.</summary>
public class NPCNewTasksPart : SelectablePart
{
    protected override TCPGameServerCmds DataCmd
    {
        get { return TCPGameServerCmds.CMD_SPR_GETNEWTASKDATA; }
    }

    /// <summary>The tasks' titles from the task table (the ID where the table lacks it).</summary>
    public static string[] Titles(IEnumerable<int> taskIDs)
    {
        return taskIDs.Select(id => ConfigTasks.GetTaskXmlNodeByID(id)?.Title ?? id.ToString()).ToArray();
    }
}
