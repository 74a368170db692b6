/*
 * Shows one task as up to four text lines (description, two targets and tip), stacked in that
 * fixed order. Each text setter goes through SetLine, which restacks all four lines so that empty
 * ones take no space. Special text, colored or linked, is set through the per-line forwarders and
 * should follow the line's plain text. RealHeight adds up the heights of the shown lines, and
 * ShowHintDeco switches the inherited hint decoration on or off.
 */
using AldaRix.Drawing;
using AldaRix.GameEngine.SilverLight;

/// <summary>
/// A line of the task tracker: the task's title, its two targets (with their links) and its tip; its height is
/// the height of the lines it shows.
/// </summary>
public class TaskBoxItem : UserControl
{
    private GTextBlockEx TaskDesc;
    private GTextBlockEx TaskTip;
    private bool showHintDeco;
    public GTextBlockEx TaskTarget1;
    public GTextBlockEx TaskTarget2;
    public string TaskTarget1IconTag;
    public string TaskTarget2IconTag;
    public int TaskID;
    public int TaskLimitLevel;
    public bool TaskDescIconVisible;

    protected override void InitializeComponent()
    {
        TaskDesc = new GTextBlockEx();
        TaskTarget1 = new GTextBlockEx();
        TaskTarget2 = new GTextBlockEx();
        TaskTip = new GTextBlockEx();
        foreach (GTextBlockEx line in new[] { TaskDesc, TaskTarget1, TaskTarget2, TaskTip })
            Container.Children.Add(line);
    }

    public string TaskDescText
    {
        get { return TaskDesc.Text; }
        set { SetLine(TaskDesc, value); }
    }

    public string TaskTarget1Text
    {
        get { return TaskTarget1.Text; }
        set { SetLine(TaskTarget1, value); }
    }

    public string TaskTarget2Text
    {
        get { return TaskTarget2.Text; }
        set { SetLine(TaskTarget2, value); }
    }

    public string TaskTipText
    {
        get { return TaskTip.Text; }
        set { SetLine(TaskTip, value); }
    }

    /// <summary>A new text takes the line's special parts away; the lines stack under each other.</summary>
    private void SetLine(GTextBlockEx line, string text)
    {
        line.Text = text;
        line.ClearSpecialText();
        double top = 0;
        foreach (GTextBlockEx shown in new[] { TaskDesc, TaskTarget1, TaskTarget2, TaskTip })
        {
            Canvas.SetTop(shown, top);
            top += shown.Text == "" ? 0 : shown.ActualHeight;
        }
    }

    public double RealHeight
    {
        get { return TaskDesc.ActualHeight + TaskTarget1.ActualHeight * (TaskTarget1Text == "" ? 0 : 1) + TaskTarget2.ActualHeight * (TaskTarget2Text == "" ? 0 : 1) + TaskTip.ActualHeight * (TaskTipText == "" ? 0 : 1); }
    }

    public void TaskDescSetSpecialText(string text, SolidColorBrush color, bool isLink)
    {
        TaskDesc.SetSpecialText(text, color, isLink);
    }

    public void TaskTarget1SetSpecialText(string text, SolidColorBrush color, bool isLink, string tag = null, bool jump = false)
    {
        TaskTarget1.SetSpecialText(text, color, isLink, tag);
    }

    public void TaskTarget2SetSpecialText(string text, SolidColorBrush color, bool isLink, string tag = null, bool jump = false)
    {
        TaskTarget2.SetSpecialText(text, color, isLink, tag);
    }

    public void TaskTipSetSpecialText(string text, SolidColorBrush color, bool isLink)
    {
        TaskTip.SetSpecialText(text, color, isLink);
    }

    /// <summary>Points the player at the line (a new player's task).</summary>
    public bool ShowHintDeco
    {
        get { return showHintDeco; }
        set
        {
            // The flag is stored first; setting true again calls InitHintDecoration again.
            showHintDeco = value;
            if (value)
                InitHintDecoration(0, new Point(0, 0));
            else
                ClearHintDecoration();
        }
    }
}
