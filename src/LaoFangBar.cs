/*
 * Shows a countdown of the seconds left, computed from the role's PKPoint minus
 * Global.MinLeaveJailPKPoints. Show sets the total, records a start time and starts a one-second
 * timer. Each tick derives the remaining seconds, writes them into UsedSecs and re-renders Panel
 * into PanelImage. Hide stops the timer.
 */
using System;
using Server.Data;
using Server.Tools;
using AldaRix.GameEngine;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;

public class LaoFangBar : UserControl
{
    // ===========================================================
    // Fields
    // ===========================================================

    private Canvas Root;

    /// <summary>
    /// Panel is never added to Root; only its rendered snapshot in PanelImage is displayed, so
    /// every text change needs a re-render.
    /// </summary>
    private Canvas Panel = new Canvas();
    private GTextBlockOutLine UsedSecs = new GTextBlockOutLine("", -1, -1, -1, -1, -1);
    private Image PanelImage = new Image();


    // ===========================================================
    // Constructors
    // ===========================================================

    public LaoFangBar()
    {
        this.Panel.Width = 200;
        this.Panel.Height = 161;

        UsedSecs.TextColor = new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0));
        UsedSecs.Text = Global.GetLang("劳役中");

        PanelImage.Width = Panel.Width;
        PanelImage.Height = Panel.Height;
        PanelImage.Source = new ImageBrush(Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));
    }

    protected override void InitializeComponent()
    {
        Root = this.Container;

        //内容
        Panel.Children.Add( UsedSecs );
        UsedSecs.IsHitTestVisible = false;
        UsedSecs.Height = 23;
        Canvas.SetLeft(UsedSecs, 0);
        Canvas.SetTop(UsedSecs, 0);
        Root.Children.Add(PanelImage);
        PanelImage.Stretch = StretchSL.None;
        PanelImage.IsHitTestVisible = false;
        Canvas.SetLeft(PanelImage, 0);
        Canvas.SetTop(PanelImage, 0);
    }

    public void Init()
    {
        this.Visibility = false;
    }

    public void Show()
    {
        this.Visibility = true;

        //内容
        UsedSecs.Text = Global.GetLang("劳役中");
        PanelImage.Width = Panel.Width;
        PanelImage.Height = Panel.Height;
        PanelImage.Source = new ImageBrush(Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));


        // One point counts as one second: 400 points with a threshold of 100 gives 300 seconds; a
        // negative result is clamped to zero on each tick.
        TotalLeftSecs = Global.Data.roleData.PKPoint - Global.MinLeaveJailPKPoints;

        StartTicks = Global.GetCorrectLocalTime();

        //事件驱动
        StartTimer();
    }

    public void Hide()
    {
        this.Visibility = false;

        //事件取消
        StopTimer();
    }









    int TotalLeftSecs;
    double StartTicks;

    DispatcherTimer Timer;
    //时间流逝引发事件
    private void Timer_Tick(Object sender, Object e)
    {
        double passed = Global.GetCorrectLocalTime() - StartTicks;
        // Dividing by 1000 turns the elapsed milliseconds into seconds.
        passed /= 1000;
        // With 300 total seconds and 125.4 elapsed, the truncated result is 174; overshoot clamps
        // to 0.
        int leftSecs = Global.GMax((int)(TotalLeftSecs - passed), 0);
        // Dropping to the threshold forces zero regardless of the elapsed time.
        if (Global.Data.roleData.PKPoint <= Global.MinLeaveJailPKPoints)
        {
            leftSecs = 0;
        }
        // 174 seconds formats as minutes "02" and seconds "54".
        UsedSecs.Text = StringUtil.substitute(Global.GetLang("劳役时间：[$1分$2秒]")
            , new object[]
            {
                Global.FormatStr("{0:00}",leftSecs/60),
                Global.FormatStr("{0:00}",leftSecs%60),
            });

        //刷新界面，重新生成界面图像
        PanelImage.Width = Panel.Width;
        PanelImage.Height = Panel.Height;
        PanelImage.Source = new ImageBrush(Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));
    }

    void StopTimer()
    {
        if (Timer != null)
        {
            // Clearing Tick before stopping detaches Timer_Tick from the timer.
            Timer.Tick = null;
            Timer.Stop();
            Timer = null;
        }

        // Stopping the timer also hides the control.
        this.Visibility = false;
    }

    void StartTimer()
    {
        // Repeated Show calls discard the old timer, so only one keeps ticking.
        if (Timer != null)
        {
            Timer.Tick = null;
            Timer.Stop();
            Timer = null;
        }
        Timer = new DispatcherTimer("LaoFangBar.Timer");
        Timer.Interval = TimeSpan.FromSeconds(1);
        Timer.Tick = new DispatcherTimerEventHandler(Timer_Tick);
        Timer.Start();
    }
}
