/*
 * Shows the status of the imperial city holder in a fixed 200 by 161 panel. The text blocks sit on
 * an off-screen Canvas, and GetCanvasImage renders that Canvas into PanelImage, which is the only
 * element attached to the visible container. Show starts a one-second timer and asks the game for
 * imperial city map info. RefreshData stores that info and fills the faction and holder lines. On
 * each tick, Timer_Tick reads the stored info, recomputes the remaining privilege time and renders
 * the panel image again.
 */
using System;
using AldaRix.GameEngine.Network;
using Server.Data;
using Server.Tools;
using AldaRix.GameFramework.Logic;
using System.Threading;

using AldaRix.GameEngine.SilverLight;
using AldaRix.GameEngine.Logic;


public class HuangChengBar : UserControl
{
    /// <summary>
    /// Assigned from Container in InitializeComponent; only PanelImage is ever added to it.
    /// </summary>
    Canvas Root;
    /// <summary>
    /// Never put in the visual tree; it is only the source that GetCanvasImage renders, so text
    /// changes appear only after a new render.
    /// </summary>
    Canvas Panel = new Canvas();
    GTextBlockOutLine txtTitle = new GTextBlockOutLine(string.Empty);
    GTextBlockOutLine UsedSecs = new GTextBlockOutLine(string.Empty);
    GTextBlockOutLine txtSheLiHave = new GTextBlockOutLine(string.Empty);
    GTextBlockOutLine txtShiLi = new GTextBlockOutLine(string.Empty);
    GTextBlockOutLine txtRoleName = new GTextBlockOutLine(string.Empty);
    Image PanelImage = new Image();

    public HuangChengBar()
    {
        // PanelImage copies these dimensions each time it is rendered, so changing them resizes
        // the displayed snapshot.
        Panel.Width = 200;
        Panel.Height = 161;
        UsedSecs.TextColor = new SolidColorBrush(AldaRix.GameEngine.SilverLight.ColorSL.FromArgb(255, 0x00, 0x80, 0x00));

        UsedSecs.Text = Global.GetLang("可以随意以皇城之主的身份进行传送。");
        UsedSecs.TextSize = HSTextField.defaultFontSize;
        
        txtTitle.Text = Global.GetLang("皇城之主");
        txtTitle.TextColor = new SolidColorBrush(AldaRix.GameEngine.SilverLight.ColorSL.FromArgb(255, 0x00, 0x80, 0x00));
        txtTitle.TextSize = FontSizeMgr.LingDiUsedSecsFontSize;

        // Starts at zero seconds until the first timer tick supplies a computed value.
        txtSheLiHave.Text = StringUtil.substitute(Global.GetLang("我持有皇城之主特权还剩余{0}秒。"), 0);

        PanelImage.Width = Panel.Width;
        PanelImage.Height = Panel.Height;
        PanelImage.Source = new ImageBrush(Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));
    }

    protected override void InitializeComponent()
    {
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

        Panel.Children.Add(txtSheLiHave);
        txtSheLiHave.IsHitTestVisible = false;
        txtSheLiHave.Height = 23;
        Canvas.SetLeft(txtSheLiHave, 0);
        Canvas.SetTop(txtSheLiHave, 47);
        txtSheLiHave.TextColor = new SolidColorBrush(0x00ff00);

        Panel.Children.Add(txtShiLi);
        txtShiLi.IsHitTestVisible = false;
        txtShiLi.Height = 23;
        Canvas.SetLeft(txtShiLi, 15);
        Canvas.SetTop(txtShiLi, 67);
        txtShiLi.TextColor = new SolidColorBrush(0x2ca3be);

        Panel.Children.Add(txtRoleName);
        txtRoleName.IsHitTestVisible = false;
        txtRoleName.Height = 23;
        Canvas.SetLeft(txtRoleName, 15);
        Canvas.SetTop(txtRoleName, 87);
        txtRoleName.TextColor = new SolidColorBrush(0xca9925);

        Root.Children.Add(PanelImage);
        PanelImage.Stretch = StretchSL.None;
        PanelImage.IsHitTestVisible = false;
        Canvas.SetLeft(PanelImage, 0);
        Canvas.SetTop(PanelImage, 0);
    }

    public void Init()
    {
        Visibility = false;
    }

    public void Show()
    {
        Visibility = true;
        this.UsedSecs.Text = Global.GetLang("可以随意以皇城之主的身份进行传送。");
        PanelImage.Width = Panel.Width;
        PanelImage.Height = Panel.Height;
        PanelImage.Source = new ImageBrush(Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));
        this.TotalLeftSecs = Global.Data.roleData.PKPoint - Global.MinLeaveJailPKPoints;
        this.StartTicks = AldaRix.GameEngine.Logic.Global.GetCorrectLocalTime();
        // The timer starts before the map info request, so ticks that run before RefreshData
        // supplies data show zero remaining seconds.
        StartTimer();
        GameInstance.Game.SpriteGetHuangChengMapInfoData();
    }

    public void Hide()
    {
        Visibility = false;
        StopTimer();
    }

    int TotalLeftSecs = 0;
    double StartTicks = 0;

    DispatcherTimer Timer;
    HuangChengMapInfoData _MyHuangChengMapInfoData;
    HuangChengMapInfoData MyHuangChengMapInfoData
    {
        get
        {
            return _MyHuangChengMapInfoData;
        }
    }

    /// <summary>
    /// Returns early for nothing; every tick ends by rewriting txtSheLiHave and rendering the panel
    /// again, whatever state the stored data is in.
    /// </summary>
    void Timer_Tick(object sender, object e)
    {
        int HaveSheLiZhiYuanLeftSecs  = 0;
        if (MyHuangChengMapInfoData != null)
        {
            if (MyHuangChengMapInfoData.FightingState > 0)
            {
                if (MyHuangChengMapInfoData.HuangDiRoleID > 0)
                {
                    // The elapsed time since the fight ended is divided by 1000 below. For
                    // example, 125000 elapsed with a maximum of 300 seconds leaves 175 seconds,
                    // shown as 02 minutes and 55 seconds. Math.Max keeps the result at zero once
                    // the maximum has passed.
                    int UsedMSecs = (int)(Global.GetCorrectLocalTime() - MyHuangChengMapInfoData.FightingEndTime);
                    HaveSheLiZhiYuanLeftSecs = Math.Max(0, Global.GetMaxHavingSheLiZhiYuanSecs() - UsedMSecs / 1000);
                    this.UsedSecs.Text = StringUtil.substitute(Global.GetLang("可以随意以皇城之主的身份进行传送，剩余{0}分{1}秒。"), Global.FormatStr("{0:D2}", HaveSheLiZhiYuanLeftSecs / 60), Global.FormatStr("{0:D2}", HaveSheLiZhiYuanLeftSecs%60));
                }
                else
                {
                    this.UsedSecs.Text = StringUtil.substitute(Global.GetLang("当前无帝王占领皇城，系统自动为出售торговля权没有拍到的帝王服务。"));
                }
            }
        }
        // Sits outside the checks, so zero is shown when there is no data, no fighting state or no
        // holder.
        this.txtSheLiHave.Text = StringUtil.substitute(Global.GetLang("我持有皇城之主特权还剩余{0}秒。"), HaveSheLiZhiYuanLeftSecs);
        
        PanelImage.Width = Panel.Width;
        PanelImage.Height = Panel.Height;
        // Without this render the updated text would never reach the screen, because Panel itself
        // is not displayed.
        PanelImage.Source = new ImageBrush(Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));
    }

    private void StopTimer()
    {
        if (Timer != null)
        {
            // The handler is detached before stopping, and the reference is dropped so a later
            // StartTimer creates a fresh timer.
            Timer.Tick = null;
            Timer.Stop();
            Timer = null;
        }
        this.Visibility = false;
    }

    private void StartTimer()
    {
        // Any running timer is discarded first, so calling Show repeatedly never leaves two timers
        // ticking.
        if (Timer != null)
        {
            Timer.Tick = null;
            Timer.Stop();
            Timer = null;
        }

        //秒定时
        Timer = new DispatcherTimer("HuangChengBarTimer");
        Timer.Interval = TimeSpan.FromSeconds(1);
        Timer.Tick = new DispatcherTimerEventHandler(Timer_Tick);
        Timer.Start();
    }

    /// <summary>
    /// Stores the data that Timer_Tick reads on its next tick. This method does not render the
    /// panel, so its text changes become visible only on the following tick.
    /// </summary>
    public void RefreshData(HuangChengMapInfoData huangChengMapInfoData)
    {
        _MyHuangChengMapInfoData = huangChengMapInfoData;
        if (null == huangChengMapInfoData)
        {
            this.txtShiLi.Text = string.Empty;
            this.txtRoleName.Text = string.Empty;
        }
        else
        {
            if (huangChengMapInfoData.HuangDiRoleID > 0)
            {
                this.txtShiLi.Text = StringUtil.substitute(Global.GetLang("当前玩家所在的北海道政权：{0}"), huangChengMapInfoData.HuangDiBHName);
                this.txtRoleName.Text = StringUtil.substitute(Global.GetLang("当前玩家帝王：{0}"), huangChengMapInfoData.HuangDiRoleName);
            }
            else
            {
                this.txtShiLi.Text = Global.GetLang("当前无帝王身份角色领有北海道。");
                this.txtRoleName.Text = Global.GetLang("若想占领北海道，需玩家角色售卖该角色的拥有权。");
            }
        }

        // Timer_Tick leaves UsedSecs alone in this case, so the schedule text written here stays
        // until data with a positive fighting state arrives.
        if (null == MyHuangChengMapInfoData || MyHuangChengMapInfoData.FightingState <= 0)
        {
            this.UsedSecs.Text = StringUtil.substitute(Global.GetLang("竞价每场于每天{0}开始"), Global.GetNextHuangChengZhanDateTime());
        }
    }
    
}
