/// <summary>The tasks the role is doing, in the task manager.</summary>
public class NPCDoingTasksPart : SelectablePart
{
}
