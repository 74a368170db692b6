/*
 * A countdown panel for a daily territory battle that draws its text labels on an off-screen
 * canvas and shows only a bitmap snapshot of it. Show resets the labels, starts a one-second timer
 * and asks the game for map info. That info arrives later through RefreshData, which fills the
 * five reward labels and stores the data. Timer_Tick then uses the stored start and end times to
 * write the remaining and elapsed times. It re-snapshots the canvas on every tick, so label
 * changes made anywhere show up within about a second.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using Server.Data;
using Server.Tools;

public class LingDiZhengduoTimeBar : UserControl
{
    private int TotalLeftSecs;

    private double StartTicks;

    private DispatcherTimer Timer;

    /// <summary>
    /// Never added to the visible tree; its children are only seen through the PanelImage snapshot.
    /// </summary>
    private Canvas Panel = new Canvas();

    private GTextBlockOutLine UsedSecs = new GTextBlockOutLine("", -1, -1, 0, -1, -1);

    private GTextBlockOutLine txtJin = new GTextBlockOutLine("", -1, -1, 0, -1, -1);

    private GTextBlockOutLine txtMu = new GTextBlockOutLine("", -1, -1, 0, -1, -1);

    private GTextBlockOutLine txtShui = new GTextBlockOutLine("", -1, -1, 0, -1, -1);

    private GTextBlockOutLine txtHuo = new GTextBlockOutLine("", -1, -1, 0, -1, -1);

    private GTextBlockOutLine txtTu = new GTextBlockOutLine("", -1, -1, 0, -1, -1);

    private GTextBlockOutLine txtInfo = new GTextBlockOutLine("", -1, -1, 0, -1, -1);

    private AldaRix.GameEngine.SilverLight.Image PanelImage = new AldaRix.GameEngine.SilverLight.Image();

    /// <summary>
    /// Set only by RefreshData; stays null until the server reply arrives, so the tick leaves the
    /// countdown text alone until then.
    /// </summary>
    private LingDiMapInfoData MyLingDiMapInfoData;

    public LingDiZhengduoTimeBar()
    {
        UsedSecs.TextFontWrapping = TextWrapping.Wrap;
        txtInfo.TextFontWrapping = TextWrapping.Wrap;
        Panel.Width = 200.0;
        Panel.Height = 191.0;
        UsedSecs.TextColor = new SolidColorBrush(ColorSL.FromArgb(byte.MaxValue, 0, 128, 0));
        UsedSecs.Text = Global.GetLang("距每日争夺战开始");
        UsedSecs.TextSize = FontSizeMgr.LingDiUsedSecsFontSize;
        txtInfo.Text = string.Empty;
        PanelImage.Width = Panel.Width;
        PanelImage.Height = Panel.Height;
        // Takes the first snapshot so the image is not empty before Show runs.
        PanelImage.Source = new ImageBrush(Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));
    }

    protected override void InitializeComponent()
    {
        Panel.Children.Add(UsedSecs);
        UsedSecs.IsHitTestVisible = false;
        UsedSecs.Width = 198.0;
        UsedSecs.TextWidth = 198.0;
        Canvas.SetLeft(UsedSecs, 0.0);
        Canvas.SetTop(UsedSecs, 0.0);
        Panel.Children.Add(txtJin);
        txtJin.IsHitTestVisible = false;
        txtJin.Height = 23.0;
        Canvas.SetLeft(txtJin, 15.0);
        Canvas.SetTop(txtJin, 37.0);
        txtJin.TextColor = new SolidColorBrush(0x00FF00u);
        Panel.Children.Add(txtMu);
        txtMu.IsHitTestVisible = false;
        txtMu.Height = 23.0;
        Canvas.SetLeft(txtMu, 15.0);
        Canvas.SetTop(txtMu, 57.0);
        txtMu.TextColor = new SolidColorBrush(0x00FF00u);
        Panel.Children.Add(txtShui);
        txtShui.IsHitTestVisible = false;
        txtShui.Height = 23.0;
        Canvas.SetLeft(txtShui, 15.0);
        Canvas.SetTop(txtShui, 77.0);
        txtShui.TextColor = new SolidColorBrush(0x00FF00u);
        Panel.Children.Add(txtHuo);
        txtHuo.IsHitTestVisible = false;
        txtHuo.Height = 23.0;
        Canvas.SetLeft(txtHuo, 15.0);
        Canvas.SetTop(txtHuo, 97.0);
        txtHuo.TextColor = new SolidColorBrush(0x00FF00u);
        Panel.Children.Add(txtTu);
        txtTu.IsHitTestVisible = false;
        txtTu.Height = 23.0;
        Canvas.SetLeft(txtTu, 15.0);
        Canvas.SetTop(txtTu, 117.0);
        txtTu.TextColor = new SolidColorBrush(0x00FF00u);
        Panel.Children.Add(txtInfo);
        txtInfo.IsHitTestVisible = false;
        txtInfo.Height = 23.0;
        Canvas.SetLeft(txtInfo, 0.0);
        Canvas.SetTop(txtInfo, 137.0);
        txtInfo.Width = 198.0;
        txtInfo.TextWidth = 198.0;
        txtInfo.TextColor = new SolidColorBrush(0x2CA3BEu);
        base.Container.Children.Add(PanelImage);
        PanelImage.Stretch = StretchSL.None;
        PanelImage.IsHitTestVisible = false;
        Canvas.SetLeft(PanelImage, 0.0);
        Canvas.SetTop(PanelImage, 0.0);
    }

    public void Init()
    {
        Visibility = false;
    }

    public void Show()
    {
        Visibility = true;
        UsedSecs.Text = Global.GetLang("距每日争夺战开始");
        txtJin.Text = Global.GetLang("金矿必获奖励:");
        txtMu.Text = Global.GetLang("木矿必获奖励:");
        txtShui.Text = Global.GetLang("水矿必获奖励:");
        txtHuo.Text = Global.GetLang("火矿必获奖励:");
        txtTu.Text = Global.GetLang("土矿必获奖励:");
        txtInfo.Text = string.Empty;
        PanelImage.Width = Panel.Width;
        PanelImage.Height = Panel.Height;
        // Re-renders at once so the reset labels appear without waiting for the first tick.
        PanelImage.Source = new ImageBrush(Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));
        TotalLeftSecs = Global.Data.roleData.PKPoint - Global.MinLeaveJailPKPoints;
        StartTicks = Global.GetCorrectLocalTime();
        StartTimer();
        // Requests fresh data; the reply is expected to come back through RefreshData.
        GameInstance.Game.SpriteGetLingDiMapInfoData();
    }

    public void Hide()
    {
        Visibility = false;
        StopTimer();
    }

    private void Timer_Tick(object sender, object e)
    {
        int leftSecs = 0;
        // A null record or a non-positive end time means no fight is running, so leftSecs stays 0.
        if (MyLingDiMapInfoData != null && MyLingDiMapInfoData.FightingEndTime > 0)
        {
            // Milliseconds left are clamped at 0 and divided by 1000, so 125,400 ms gives 125
            // seconds, shown as "02" minutes and "05" seconds.
            leftSecs = (int)(Math.Max(0L, MyLingDiMapInfoData.FightingEndTime - Global.GetCorrectLocalTime()) / 1000);
        }
        if (leftSecs > 0)
        {
            // The end time is treated as milliseconds and turned into DateTime ticks, counted from
            // DateTime's zero point, to format the clock time.
            UsedSecs.Text = StringUtil.substitute(Global.GetLang("至{0}结束 ({1}分{2}秒)"), new DateTime(MyLingDiMapInfoData.FightingEndTime * TimeSpan.TicksPerMillisecond).ToString("yyyy/MM/dd HH:mm:ss"), Global.FormatStr("{0:D2}", leftSecs / 60), Global.FormatStr("{0:D2}", leftSecs % 60));
            int passedSecs = 0;
            if (MyLingDiMapInfoData != null && MyLingDiMapInfoData.FightingStartTime > 0)
            {
                passedSecs = (int)(Math.Max(0L, Global.GetCorrectLocalTime() - MyLingDiMapInfoData.FightingStartTime) / 1000);
            }
            // When the start time is missing or not yet reached, txtInfo keeps its earlier text.
            if (passedSecs > 0)
            {
                txtInfo.Text = StringUtil.substitute(Global.GetLang("占领种族:{0}分{1}秒"), Global.FormatStr("{0:D2}", passedSecs / 60), Global.FormatStr("{0:D2}", passedSecs % 60));
            }
        }
        // Re-snapshots every tick; this is also how RefreshData's label changes become visible.
        PanelImage.Width = Panel.Width;
        PanelImage.Height = Panel.Height;
        PanelImage.Source = new ImageBrush(Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));
    }

    private void StopTimer()
    {
        if (Timer != null)
        {
            Timer.Tick = null;
            Timer.Stop();
            Timer = null;
        }
        // Also hides the panel, so Hide and any other caller of StopTimer both end up invisible.
        Visibility = false;
    }

    private void StartTimer()
    {
        // Tears down any existing timer first so repeated Show calls never leave two timers
        // ticking.
        if (Timer != null)
        {
            Timer.Tick = null;
            Timer.Stop();
            Timer = null;
        }
        Timer = new DispatcherTimer("Timer");
        Timer.Interval = TimeSpan.FromSeconds(1.0);
        Timer.Tick = Timer_Tick;
        Timer.Start();
    }

    /// <summary>
    /// Returns an empty string when the id is not a key, otherwise the stored name.
    /// </summary>
    private string GetBHName(Dictionary<int, string> dict, int npcID)
    {
        string ret = string.Empty;
        if (!dict.ContainsKey(npcID))
        {
            return string.Empty;
        }
        dict.TryGetValue(npcID, out ret);
        return ret;
    }

    public void RefreshData(LingDiMapInfoData lingDiMapInfoData)
    {
        MyLingDiMapInfoData = lingDiMapInfoData;
        if (lingDiMapInfoData != null && lingDiMapInfoData.BHNameDict != null)
        {
            List<string> list = new List<string>();
            // Names are taken in the dictionary's enumeration order, and the first five are
            // assigned to the five reward labels in turn.
            foreach (KeyValuePair<int, string> current in lingDiMapInfoData.BHNameDict)
            {
                list.Add(current.Value);
            }
            // With fewer than five names, the reward labels keep their current text.
            if (list.Count >= 5)
            {
                txtJin.Text = StringUtil.substitute(Global.GetLang("金矿必获奖励:{0}"), list[0]);
                txtMu.Text = StringUtil.substitute(Global.GetLang("木矿必获奖励:{0}"), list[1]);
                txtShui.Text = StringUtil.substitute(Global.GetLang("水矿必获奖励:{0}"), list[2]);
                txtHuo.Text = StringUtil.substitute(Global.GetLang("火矿必获奖励:{0}"), list[3]);
                txtTu.Text = StringUtil.substitute(Global.GetLang("土矿必获奖励:{0}"), list[4]);
            }
        }
        else
        {
            // Without data or a name dictionary, the labels fall back to their bare captions and
            // the occupation time is cleared.
            txtJin.Text = Global.GetLang("金矿必获奖励:");
            txtMu.Text = Global.GetLang("木矿必获奖励:");
            txtShui.Text = Global.GetLang("水矿必获奖励:");
            txtHuo.Text = Global.GetLang("火矿必获奖励:");
            txtTu.Text = Global.GetLang("土矿必获奖励:");
            txtInfo.Text = string.Empty;
        }
        int leftSecs = 0;
        if (MyLingDiMapInfoData != null && MyLingDiMapInfoData.FightingEndTime > 0)
        {
            leftSecs = (int)(Math.Max(0L, MyLingDiMapInfoData.FightingEndTime - Global.GetCorrectLocalTime()) / 1000);
        }
        // When no fight is running or it has already ended, the header shows the next scheduled
        // start instead. The tick also skips its countdown text in that case, so this header stays
        // in place.
        if (leftSecs <= 0)
        {
            UsedSecs.Text = StringUtil.substitute(Global.GetLang("下一场将于{0}开始"), Global.GetNextLingDiZhanDateTime());
            txtInfo.Text = string.Empty;
        }
    }
}
