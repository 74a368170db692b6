using AldaRix.GameEngine.SilverLight;

public class NPCDoingTasksPart : UserControl
{
}
