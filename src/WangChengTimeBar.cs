/*
 * Shows a one-line red countdown for the WangCheng battle: the time until it starts, or, once
 * FightingState is above zero, the time until it ends. RefreshData stores the map info and calls
 * TryShow. TryShow, throttled to once a second, sets CountdownEndTime and calls Show. Show starts
 * a one-second timer whose tick redraws the remaining time and hides the bar when it reaches zero.
 */
using System;
using System.Linq;
using AldaRix.GameEngine.SilverLight;
using Server.Data;
using Server.Tools;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.Logic;

public class WangChengTimeBar : UserControl
{
    /// <summary>
    /// 显示倒计时
    /// </summary>
    DispatcherTimer Timer;
    AldaRix.GameEngine.SilverLight.Canvas Panel = new AldaRix.GameEngine.SilverLight.Canvas();

    GTextBlockOutLine UsedSecs = new GTextBlockOutLine(string.Empty, -1, -1, -1, -1, -1);
    /// <summary>
    /// Set at construction, so a TryShow within the first second after creating the bar returns
    /// without doing anything.
    /// </summary>
    int _LastTryShowTimer = U3DUtils.GetTimer();
    #region 初始

    /// <summary>
    /// Timer_Tick reads FightingState from this on every tick, so it must be set before Show runs.
    /// </summary>
    WangChengMapInfoData MyWangChengMapInfoData;

    public WangChengTimeBar()
    {
        UsedSecs.TextFontWrapping = TextWrapping.Wrap;
        Panel.Width = 300;
        Panel.Height = 18;
        UsedSecs.TextColor = new SolidColorBrush(ColorSL.FromArgb(255, 255, 0, 0));
        UsedSecs.TextSize = FontSizeMgr.LingDiUsedSecsFontSize;
    }

    protected override void InitializeComponent()
    {
        Panel.Children.Add(UsedSecs);
        UsedSecs.IsHitTestVisible = false;
        UsedSecs.Height = 23;
        UsedSecs.Width = 298;
        UsedSecs.TextWidth = 298;
        Container.Children.Add(this.Panel);
    }

    public void Init()
    {
        this.Visibility = false;
    }
    #endregion
    /// <summary>
    /// 显示界面
    /// </summary>
    public void Show()
    {
        // Returning early when already visible keeps repeated TryShow calls from restarting the
        // timer.
        if (Visibility == true)
        {
            return;
        }
        this.Visibility = true;
        StartTimer();
    }

    public void Hide()
    {
        if (Visibility == false)
        {
            return;
        }
        this.Visibility = false;
        StopTimer();
    }

    void Timer_Tick(object sender, object e)
    {
        double time = 0;
        if (MyWangChengMapInfoData.FightingState <= 0)
        {
            // Turns CountdownEndTime into milliseconds, subtracts the corrected local time, clamps
            // the result at zero and cuts it to whole seconds. For example, 3725 s splits into 1
            // hour, 2 minutes and 5 seconds.
            time = Math.Max(0L, CountdownEndTime.Ticks / TimeSpan.TicksPerMillisecond - Global.GetCorrectLocalTime());
            //剩余时间
            time = (int)(time / 1000);
            UsedSecs.Text = StringUtil.substitute(Global.GetLang("王城争夺将在{0}小时{1}分钟{2}秒后开始（罗格兰时间：每周四、周六20：20开始，21：00结束）"), (int)(time / 3600), (int)(time % 3600 / 60), (int)(time % 3600 % 60));
        }
        else
        {
            time = Math.Max(0L, CountdownEndTime.Ticks / TimeSpan.TicksPerMillisecond - Global.GetCorrectLocalTime());
            time = (int)(time / 1000);
            UsedSecs.Text = StringUtil.substitute(Global.GetLang("王城争夺已经开始，剩余{0}小时{1}分钟{2}秒结束（罗格兰时间：每周四、周六20：20开始，21：00结束）"), (int)(time / 3600), (int)(time % 3600 / 60), (int)(time % 3600 % 60));
        }

        // When the countdown reaches zero, the bar hides and stops its timer. Only a later TryShow
        // can show it again.
        if (time <= 0)
        {
            Hide();
        }
    }

    /// <summary>
    /// 停止刷新
    /// </summary>
    void StopTimer()
    {
        if (Timer != null)
        {
            Timer.Tick = null;
            Timer.Stop();
            Timer = null;
        }
        // Called from Hide, visibility is already false here.
        Visibility = false;
    }

    /// <summary>
    /// 开始倒计时
    /// </summary>
    void StartTimer()
    {
        // Tears down any existing timer first, so only one timer ticks at a time.
        if (Timer != null)
        {
            Timer.Tick = null;
            Timer.Stop();
            Timer = null;
        }
        Timer = new DispatcherTimer("WaitExitContainer");
        Timer.Interval = TimeSpan.FromSeconds(1);
        Timer.Tick = new DispatcherTimerEventHandler(Timer_Tick);
        Timer.Start();
    }

    public void RefreshData(WangChengMapInfoData wangChengMapInfoData)
    {
        MyWangChengMapInfoData = wangChengMapInfoData;
        TryShow();
    }

    DateTime CountdownEndTime;

    public void TryShow()
    {
        int now = U3DUtils.GetTimer();
        // Calls that come less than 1000 ms after the last accepted one are dropped, not deferred.
        // Newly stored data waits for the next call.
        if (now - _LastTryShowTimer < 1000) return;
        _LastTryShowTimer = now;

        if (MyWangChengMapInfoData == null) return;

        if (MyWangChengMapInfoData != null)
        {
            // The localized "undetermined" text means there is no battle time to count toward, so
            // the bar hides.
            if (MyWangChengMapInfoData.NextBattleTime != Global.GetLang("未定时间"))
            {
                if (MyWangChengMapInfoData.FightingState <= 0)
                {
                    // If parsing fails, the value is DateTime.MinValue. The difference below is
                    // then negative and nothing is shown.
                    DateTime.TryParse(MyWangChengMapInfoData.NextBattleTime, out CountdownEndTime);
                    long battleMSecs = CountdownEndTime.Ticks / TimeSpan.TicksPerMillisecond;
                    // Shows the bar only when the start is in the future and no more than
                    // 86,400,000 ms (24 h) away. A battle 25 h away leaves the visibility
                    // unchanged.
                    if (battleMSecs - DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond <= 1000 * 60 * 60 * 24)
                    {
                        if (battleMSecs - DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond > 0)
                        {
                            CountdownEndTime = new DateTime(battleMSecs * TimeSpan.TicksPerMillisecond);
                            Show();
                        }
                    }
                }
                else
                {
                    // FightingEndTime is read as milliseconds since DateTime's year-1 origin, the
                    // same unit Timer_Tick converts back to.
                    CountdownEndTime = new DateTime(MyWangChengMapInfoData.FightingEndTime * TimeSpan.TicksPerMillisecond);
                    Show();
                }
            }
            else
            {
                Hide();
            }
        }
        else
        {
            Hide();
        }
    }
}
