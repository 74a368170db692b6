/*
 * Shows a status panel for the city battle, with a title line, a countdown line and an owner line.
 * The text blocks sit on an off-screen Panel canvas that is never added to Root. Only PanelImage,
 * a snapshot rendered with Super.GetCanvasImage, is shown, so text changes appear only after the
 * next re-render. Show requests map data and starts a one-second timer. RefreshData stores that
 * data and sets the texts, Timer_Tick updates the countdown and re-renders, and Hide stops the
 * timer.
 */
using System;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameFramework.Logic;
using Server.Data;
using Server.Tools;

public class WangChengBar : UserControl
{
    private int TotalLeftSecs;
    private double StartTicks;
    private Canvas Root;
    /// <summary>
    /// Off-screen source canvas. Its children are drawn into PanelImage rather than displayed
    /// directly.
    /// </summary>
    private Canvas Panel = new Canvas();
    private GTextBlockOutLine txtTitle = new GTextBlockOutLine(string.Empty);
    private GTextBlockOutLine UsedSecs = new GTextBlockOutLine(string.Empty);
    private GTextBlockOutLine txtChengZhu = new GTextBlockOutLine(string.Empty);

    private Image PanelImage = new Image();

    #region 初始化

    /// <summary>
    /// 初始化
    /// </summary>
    public WangChengBar()
    {
        //设置窗口
        Panel.Width = 200;
        Panel.Height = 161;

        //提示内容
        UsedSecs.TextColor = new SolidColorBrush(ColorSL.FromArgb(255, 0, 128, 0));
        UsedSecs.Text = Global.GetLang("皇城沙巴克地图上场景大战已经开始，请各位勇士尽快赶往前往战场！");
        UsedSecs.TextSize = HSTextField.defaultFontSize;

        txtTitle.Text = Global.GetLang("[皇城 - 沙巴克]");
        txtTitle.TextColor = new SolidColorBrush(ColorSL.FromArgb(255, 255, 0, 0));
        txtTitle.TextSize = FontSizeMgr.LingDiUsedSecsFontSize;

        txtChengZhu.Text = StringUtil.substitute(Global.GetLang("沙城城主：{0}"));
        txtChengZhu.Text = string.Empty;
        PanelImage.Width = Panel.Width;
        PanelImage.Height = Panel.Height;
        // Takes an initial snapshot so the image has content before the first Show.
        PanelImage.Source = new ImageBrush(Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));
    }

    protected override void InitializeComponent()
    {
        #region 状态图
        Root = Container;
        Panel.Children.Add(txtTitle);
        txtTitle.IsHitTestVisible = false;
        txtTitle.Height = 23;
        Canvas.SetLeft(txtTitle, 40);
        Canvas.SetTop(txtTitle, 0);

        Panel.Children.Add(UsedSecs);
        UsedSecs.IsHitTestVisible = false;
        UsedSecs.BodyWidth = 210;
        Canvas.SetLeft(UsedSecs, 0);
        Canvas.SetTop(UsedSecs, 27);

        Panel.Children.Add(txtChengZhu);
        txtChengZhu.IsHitTestVisible = false;
        txtChengZhu.Height = 23;
        Canvas.SetLeft(txtChengZhu, 0);
        Canvas.SetTop(txtChengZhu, 47);
        txtChengZhu.TextColor = new SolidColorBrush(0x00FF00u);
        #endregion

        Root.Children.Add(PanelImage);
        PanelImage.Stretch = StretchSL.None;
        PanelImage.IsHitTestVisible = false;
        Canvas.SetLeft(PanelImage, 0);
        Canvas.SetTop(PanelImage, 0);
    }
    #endregion

    #region 初始化 显示 隐藏
    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        Visibility = false;
    }

    /// <summary>
    /// 显示
    /// </summary>
    public void Show()
    {
        Visibility = true;
        PanelImage.Width = Panel.Width;
        PanelImage.Height = Panel.Height;
        // Re-renders at once so the panel shows current text without waiting a second for the
        // first tick.
        PanelImage.Source = new ImageBrush(Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));

        TotalLeftSecs = Global.Data.roleData.PKPoint - Global.MinLeaveJailPKPoints;

        //记录开始
        StartTicks = Global.GetCorrectLocalTime();

        // StartTimer discards any running timer first, so calling Show repeatedly never leaves two
        // timers ticking.
        StartTimer();
        //获取行会沙城地图上的战斗信息数据
        GameInstance.Game.SpriteGetHuangChengMapInfoData();
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public void Hide()
    {
        Visibility = false;
        StopTimer();
    }
    #endregion

    #region 站立时间
    /// <summary>
    /// 刷新
    /// </summary>
    private void Timer_Tick(object sender, object e)
    {
        int leftSecs = 0;
        //显示当前画面
        if (MyWangChengMapInfoData != null)
        {
            // While the fight has not started, the tick leaves the text that RefreshData set,
            // which stays static until the next refresh.
            if ( MyWangChengMapInfoData.FightingState > 0 ) {
                // The millisecond gap to the end time is clamped at zero and then divided into
                // whole seconds. For example, 125000 ms left gives 125 s, which displays as 2
                // minutes 5 seconds.
                leftSecs = (int)Math.Max(0L, MyWangChengMapInfoData.FightingEndTime - Global.GetCorrectLocalTime()) / 1000;
                UsedSecs.Text = StringUtil.substitute(Global.GetLang("距离沙城战争结束还剩{0}分{1}秒"), Global.FormatStr("{0}", leftSecs / 60), Global.FormatStr("{0}", leftSecs % 60));
            }
        }
        PanelImage.Width = Panel.Width;
        PanelImage.Height = Panel.Height;
        // Re-rendering on every tick also makes text set by RefreshData visible, since RefreshData
        // does not render by itself.
        PanelImage.Source = new ImageBrush(Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));
    }

    /// <summary>
    /// 停止计时
    /// </summary>
    private void StopTimer()
    {
        if (null != Timer)
        {
            // The handler is detached before stopping and the field is nulled, so the old timer is
            // never reused and cannot call Timer_Tick again.
            Timer.Tick = null;
            Timer.Stop();
            Timer = null;
        }

        // Stopping the timer also hides the panel.
        Visibility = false;
    }

    /// <summary>
    /// 启动计时
    /// </summary>
    private void StartTimer()
    {
        if (null != Timer)
        {
            Timer.Tick = null;
            Timer.Stop();
            Timer = null;
        }

        Timer = new AldaRix.GameEngine.SilverLight.DispatcherTimer("WangChengBar.Timer.");
        Timer.Interval = TimeSpan.FromSeconds(1);
        Timer.Tick = new AldaRix.GameEngine.SilverLight.DispatcherTimerEventHandler(Timer_Tick);
        Timer.Start();
    }

    AldaRix.GameEngine.SilverLight.DispatcherTimer Timer = null; //动画Timer

    Server.Data.WangChengMapInfoData MyWangChengMapInfoData;
    #endregion

    public void RefreshData(Server.Data.WangChengMapInfoData wangChengMapInfoData)
    {
        // This value is kept for Timer_Tick, which reads FightingState and FightingEndTime from it
        // on every tick.
        MyWangChengMapInfoData = wangChengMapInfoData;
        if (null == wangChengMapInfoData)
        {
            txtChengZhu.Text = StringUtil.substitute(Global.GetLang("沙城城主：{0}"));
        }
        else if (wangChengMapInfoData.WangZuBHid > 0)
        {
            // A positive guild id shows the owner name in angle brackets. Null data or a
            // non-positive id leaves the owner line without a name.
            txtChengZhu.Text = StringUtil.substitute(Global.GetLang("沙城城主：<{0}>"), wangChengMapInfoData.WangZuBHName);
        }
        else
        {
            txtChengZhu.Text = StringUtil.substitute(Global.GetLang("沙城城主：{0}"));
        }

        if (null != wangChengMapInfoData && wangChengMapInfoData.FightingState <= 0)
        {
            // Before the fight, NextBattleTime is shown directly as a number of seconds.
            UsedSecs.Text = StringUtil.substitute(Global.GetLang("距离沙城战争开始还剩{0}秒"), wangChengMapInfoData.NextBattleTime);
        }else if( null == wangChengMapInfoData ) {
            UsedSecs.Text = StringUtil.substitute(Global.GetLang("距离沙城战争开始还剩0秒"));
        }

    }

}
