using AldaRix.GameEngine.Network;

/// <summary>The tasks the role can take, in the task manager: it asks the server for them.</summary>
public class NPCNewTasksPart : SelectablePart
{
    protected override TCPGameServerCmds DataCmd
    {
        get { return TCPGameServerCmds.CMD_SPR_GETNEWTASKDATA; }
    }
}
