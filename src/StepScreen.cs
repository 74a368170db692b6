using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;

/// <summary>
/// A screen of the way into the game that shows its title, does its work on its first frame and then
/// raises its next step.
/// </summary>
public abstract class StepScreen : UserControl
{
    public NextStepEventHandler NextStep;

    protected abstract string Title { get; }

    protected override void InitializeComponent()
    {
        Container.Children.Add(new TextBlock { Text = Global.GetLang(Title) });
    }

    protected virtual void DoStep()
    {
    }

    private void Update()
    {
        if (NextStep == null)
            return;
        NextStepEventHandler next = NextStep;
        NextStep = null;
        DoStep();
        next(this, new NextStepEventArgs());
    }
}

/// <summary>Checks for updates; a notice in the settings is shown once at login.</summary>
public class UpdateGame : StepScreen
{
    protected override string Title
    {
        get { return "检查更新"; }
    }

    protected override void DoStep()
    {
        UnityEngine.PlayerPrefs.SetInt(Accessors.LangKeys.Get(14324), Global.GetSetting("Notice") == string.Empty ? 0 : 1);
    }
}

/// <summary>Loads the player's settings.</summary>
public class LoadingGame : StepScreen
{
    protected override string Title
    {
        get { return "加载游戏"; }
    }

    protected override void DoStep()
    {
        Global.LoadSystemSettings();
    }
}

public class ToGame : StepScreen
{
    protected override string Title
    {
        get { return "进入游戏"; }
    }
}
