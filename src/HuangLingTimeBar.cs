/*
 * Shows a one-line countdown to a battle that is scheduled later today. InitializeComponent splits
 * the next schedule strings for the territory battle and the imperial city battle into a day name
 * and an hour:minute pair. HuangLingShow compares those parts with the current local day and time,
 * picks a battle and starts the per-second timer. Timer_Tick then writes the hours, minutes and
 * seconds left and hides the bar at zero.
 */
using System;
using AldaRix.GameEngine.Network;
using Server.Tools;
using AldaRix.GameFramework.Logic;
using System.Threading;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameEngine.Logic;

public class HuangLingTimeBar : UserControl
{
    DispatcherTimer Timer;
    bool IsHuangChengZhan;
    bool IsLingDiZhan;
    /// <summary>
    /// These four arrays are filled in InitializeComponent and read by HuangLingShow, so
    /// InitializeComponent must run before Init.
    /// </summary>
    String[] LingDiZhanfields;
    String[] LingDiZhantimeFields;
    String[] HuangChengZhanfields;
    String[] HuangChengZhantimeFields;
    /// <summary>
    /// Built from today's date plus the scheduled hour and minute, with seconds set to zero.
    /// </summary>
    DateTime BattleStartTime;

    Canvas Panel = new Canvas();
    GTextBlockOutLine UsedSecs = new GTextBlockOutLine(string.Empty);
    public HuangLingTimeBar()
    {
        this.UsedSecs.TextFontWrapping = AldaRix.GameEngine.SilverLight.TextWrapping.Wrap;
        Panel.Width = 300;
        Panel.Height = 18;
        UsedSecs.TextColor = new SolidColorBrush(AldaRix.GameEngine.SilverLight.ColorSL.FromArgb(255, 0xff, 0x00, 0x00));
        UsedSecs.TextSize = FontSizeMgr.LingDiUsedSecsFontSize;
    }

    /// <summary>
    /// The split expects each schedule string to be a day name, a space, then hour:minute. Element
    /// 1 of the space split is indexed directly.
    /// </summary>
    protected override void InitializeComponent()
    {
        Panel.Children.Add(UsedSecs);
        UsedSecs.IsHitTestVisible = false;
        UsedSecs.Height = 23;
        UsedSecs.Width = 298;
        UsedSecs.TextWidth = 298;
        this.Container.Children.Add(Panel);


        HuangChengZhanfields = Global.GetNextHuangChengZhanDateTime().Split(' ');

        HuangChengZhantimeFields = HuangChengZhanfields[1].Split(':');

        LingDiZhanfields = Global.GetNextLingDiZhanDateTime().Split(' ');

        LingDiZhantimeFields = LingDiZhanfields[1].Split(':');
    }

    /// <summary>
    /// The bar starts hidden and becomes visible only if HuangLingShow finds a battle later today.
    /// </summary>
    public void Init()
    {
        this.Visibility = false;
        HuangLingShow();
    }

    public void Show()
    {
        this.Visibility = true;
        StartTimer();
    }
    public void Hide()
    {
        this.Visibility = false;
        StopTimer();
    }
    private void Timer_Tick(Object sender, Object e)
    {
        Double totalLeftSecs = 0;
        if (IsLingDiZhan)
        {
            // Ticks are converted to milliseconds and clamped at zero, then truncated to whole
            // seconds. For example, 3725 seconds is shown as 1 hour, 2 minutes and 5 seconds.
            totalLeftSecs = Math.Max(0, BattleStartTime.Ticks / TimeSpan.TicksPerMillisecond - Global.GetCorrectLocalTime());
            totalLeftSecs = (int)(totalLeftSecs / 1000);
            UsedSecs.Text = StringUtil.substitute(Global.GetLang("灵地占领赛将在{0}时{1}分{2}秒之后举行！"), (int)(totalLeftSecs / 3600), (int)(((totalLeftSecs) % 3600) / 60), (int)((totalLeftSecs % 3600) % 60));
        }
        else if (IsHuangChengZhan)
        {
            totalLeftSecs = Math.Max(0, BattleStartTime.Ticks / TimeSpan.TicksPerMillisecond - Global.GetCorrectLocalTime());
            totalLeftSecs = (int)(totalLeftSecs / 1000);
            UsedSecs.Text = StringUtil.substitute(Global.GetLang("皇城争夺赛将在{0}时{1}分{2}秒之后举行！"), (int)(totalLeftSecs / 3600), (int)(((totalLeftSecs) % 3600) / 60), (int)((totalLeftSecs % 3600) % 60));
        }
        // This also holds when neither flag is set, because the value stays at zero, so a bar with
        // no battle hides on its first tick.
        if (totalLeftSecs <= 0)
        {
            Hide();
        }
    }

    private void StopTimer()
    {
        if (Timer != null)
        {
            Timer.Tick = null;
            Timer.Stop();
            Timer = null;
        }
        this.Visibility = false;
    }

    private void StartTimer()
    {
        if (Timer != null)
        {
            Timer.Tick = null;
            Timer.Stop();
            Timer = null;
        }

        //秒定时
        Timer = new DispatcherTimer("HuangLingTImeTimer");
        Timer.Interval = TimeSpan.FromSeconds(1);
        Timer.Tick = new DispatcherTimerEventHandler(Timer_Tick);
        Timer.Start();
    }

    /// <summary>
    /// Both flags are cleared first, so at most one is true afterwards.
    /// </summary>
    private void HuangLingShow()
    {
        this.IsLingDiZhan = false;
        this.IsHuangChengZhan = false;

        int systemHour;
        int systemMin;
        int todayOfWeek;

        systemHour = DateTime.Now.Hour;
        systemMin = DateTime.Now.Minute;
        todayOfWeek = (int)DateTime.Now.DayOfWeek;

        if (LingDiZhanfields[0] == Global.GetLang(Global.GetWeekNums(todayOfWeek)))
        {
            // Times are compared as minutes since midnight. A 20:30 start gives 1230, which beats
            // 19:45 (1185), so the battle is still ahead; a start equal to the current minute is
            // skipped.
            if (Convert.ToInt32(LingDiZhantimeFields[0]) * 60 + Convert.ToInt32(LingDiZhantimeFields[1]) > systemHour * 60 + systemMin)
            {
                this.IsLingDiZhan = true;
                BattleStartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(LingDiZhantimeFields[0]), Convert.ToInt32(LingDiZhantimeFields[1]), 0, 0);
                this.Show();
                // Returning here gives the territory battle precedence when both battles fall
                // later on the same day.
                return;
            }
        }
        if (HuangChengZhanfields[0] == Global.GetLang(Global.GetWeekNums(todayOfWeek)))
        {
            if (Convert.ToInt32(HuangChengZhantimeFields[0]) * 60 + Convert.ToInt32(HuangChengZhantimeFields[1]) > systemHour * 60 + systemMin)
            {
                this.IsHuangChengZhan = true;
                BattleStartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(HuangChengZhantimeFields[0]), Convert.ToInt32(HuangChengZhantimeFields[1]), 0, 0);
                this.Show();
            }
        }
        
    }
}
