using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using UnityEngine;

/// <summary>
/// The mini task box: its body shows the tracked task's text; its switch icon folds the body; a hand points at
/// the task for a new player.
/// </summary>
public partial class TaskBoxMini
{
    private Canvas Body;
    private TextBlock TaskText;
    private GIcon SwitchIcon1;
    private Transform SwitchIconTrans1;
    private Image AnimTaskHand;
    private object _RebirthBossTaskScene;
    private bool m_OtherSceneTaskBtnIsShow = true;
    public DPSelectedItemEventHandler DPSelectedItem;
    /// <summary>The tracked task; its go icon leads the role to it.</summary>
    public int TaskID;
    public GIcon GoIcon;

    /// <summary>
    /// The text and the go icon share one click handler, so both raise DPSelectedItem with ID 1.
    /// The hand is added last and starts hidden.
    /// </summary>
    protected override void InitializeComponent()
    {
        Body = new Canvas();
        TaskText = new TextBlock { Name = "TaskBoxMiniText" };
        TaskText.MouseLeftButtonUp = TaskTextImg_MouseClick;
        Body.Children.Add(TaskText);
        Container.Children.Add(Body);
        SwitchIcon1 = new GIcon { Name = "TaskBoxMiniSwitch" };
        SwitchIcon1.MouseLeftButtonUp = (s, e) => SwitchIcon_OnClick(SwitchIcon1.gameObject);
        Container.Children.Add(SwitchIcon1);
        SwitchIconTrans1 = SwitchIcon1.transform;
        GoIcon = new GIcon { Name = "TaskBoxMiniGo" };
        GoIcon.MouseLeftButtonUp = TaskTextImg_MouseClick;
        Container.Children.Add(GoIcon);
        GIcon openFuBen = new GIcon { Name = "TaskBoxMiniFuBen" };
        openFuBen.MouseLeftButtonUp = OpenBtnImg_MouseClick;
        Container.Children.Add(openFuBen);
        AnimTaskHand = new Image { Name = "AnimTaskHand" };
        Container.Children.Add(AnimTaskHand);
        AnimTaskHand.Visibility = false;
    }

    /// <summary>Whether the body shows; the switch icon stands at its right edge.</summary>
    public bool BodyVisible
    {
        get { return Body.Visibility; }
        set { Body.Visibility = value; }
    }

    public void SetTaskText(string text)
    {
        TaskText.Text = text;
    }

    /// <summary>A new task: the hand points at it.</summary>
    public void PlayNewTaskAnim()
    {
        ShowTaskHand(true);
    }

    /// <summary>Shows (or hides) the hand pointing at the task, two seconds later.</summary>
    public void ShowTaskHand(bool isShow)
    {
        // Each call starts its own coroutine with the same delay, so after overlapping calls the
        // last call decides the hand's state.
        StartCoroutine(ShowTaskHandAfterDelay(isShow));
    }
}
