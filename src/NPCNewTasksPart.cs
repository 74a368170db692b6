using AldaRix.GameEngine.SilverLight;

public class NPCNewTasksPart : UserControl
{
}
