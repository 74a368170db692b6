/*
 * A countdown panel showing the current map name and the time left in red and green outlined text.
 * StartTimer first calls RefreshLeftSecs, which picks a buffer record by map and seeds LeftSecs
 * from it. It then replaces any running timer with a one-second DispatcherTimer. Each tick lowers
 * both LeftSecs and the bound buffer's BufferVal, raises DPSelectedItem, and redraws the text. The
 * timer is torn down when the count reaches zero, and StopTimer tears it down and hides the panel.
 */
using System;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using Server.Data;
using Server.Tools;

public class TimeLimitBar : UserControl
{
    private Canvas Panel = new Canvas();
    private GTextBlockOutLine BarName = new GTextBlockOutLine(string.Empty, -1, -1, 0, -1, -1);
    private GTextBlockOutLine TextLine1 = new GTextBlockOutLine(string.Empty, -1, -1, 0, -1, -1);
    /// <summary>
    /// Seconds still to show; Timer_Tick counts it down and RefreshLeftSecs reseeds it.
    /// </summary>
    private double LeftSecs;
    private DispatcherTimer Timer;
    /// <summary>
    /// Buffer record decremented in step with LeftSecs; null when the map matched neither buffer,
    /// so ticks then touch only LeftSecs.
    /// </summary>
    private BufferData BindBufferData;
    public DPSelectedItemEventHandler DPSelectedItem;

    public TimeLimitBar()
    {
        this.Panel.Width = 400.0;
        this.Panel.Height = 211.0;
        this.BarName.TextColor = new SolidColorBrush(0xFFFF0000U);
        this.BarName.TextSize = FontSizeMgr.BattleBarNameFontSize;
        this.BarName.Text = string.Empty;
        this.TextLine1.TextColor = new SolidColorBrush(0xFF008000U);
        this.TextLine1.TextSize = HSTextField.defaultFontSize;
        this.TextLine1.Text = Global.GetLang(string.Empty);
    }

    protected override void InitializeComponent()
    {
        this.Container.Children.Add(this.Panel);
        this.Panel.Children.Add(this.BarName);
        this.BarName.IsHitTestVisible = false;
        this.BarName.Height = 23.0;
        Canvas.SetLeft(BarName, 0);
        Canvas.SetTop(BarName, 3);
        this.Panel.Children.Add(this.TextLine1);
        this.TextLine1.IsHitTestVisible = false;
        this.TextLine1.Height = 23.0;
        Canvas.SetLeft(TextLine1, 0);
        Canvas.SetTop(TextLine1, 25);
    }

    public void Init()
    {
        this.Visibility = false;
    }

    private void Timer_Tick(object sender, object e)
    {
        --this.LeftSecs;
        if (this.BindBufferData != null)
        {
            // Keeps the shared buffer value counting down alongside the display, and listeners
            // receive this same object in the event args.
            --this.BindBufferData.BufferVal;
            if (this.DPSelectedItem != null)
            {
                DPSelectedItemEventArgs selectedItemEventArgs = new DPSelectedItemEventArgs();
                selectedItemEventArgs.IDType = 1;
                selectedItemEventArgs.MyBufferData = this.BindBufferData;
                this.DPSelectedItem(this, selectedItemEventArgs);
            }
        }
        if (this.LeftSecs <= 0.0)
        {
            // The handler is detached before stopping, so no further tick runs; the text below is
            // still refreshed once at zero.
            this.Timer.Tick = null;
            this.Timer.Stop();
            this.Timer = null;
            this.LeftSecs = 0.0;
        }
        this.BarName.Text = Global.GetCurrentMapName();
        // Below one hour only minutes and seconds show, e.g. 125 gives 2 and 5.
        if (LeftSecs < 3600.0)
        {
            string format = Global.GetLang(Global.GetLang("剩余时间") + " {0}" + GameConstants.TIMESNODE_STRING_MIN + " {1}" +
                               GameConstants.TIMESNODE_STRING_SEC);
            this.TextLine1.Text = StringUtil.substitute(format, (int)(this.LeftSecs / 60.0), (int)(this.LeftSecs % 60.0));
        }
        else
        {
            // For 3725, the hour count is 1 and 125 seconds remain, shown as 2 minutes 5 seconds.
            double hourLeftSecs = this.LeftSecs%3600.0;
            string format = Global.GetLang(Global.GetLang("剩余时间") + " {0}" + GameConstants.TIMESNODE_STRING_HOUR + " {1}" + GameConstants.TIMESNODE_STRING_MIN + " {2}" + GameConstants.TIMESNODE_STRING_SEC);
            this.TextLine1.Text = StringUtil.substitute(format, (int)(this.LeftSecs / 3600.0), (int)(hourLeftSecs / 60.0), (int)(hourLeftSecs % 60.0));
        }
    }

    public void StopTimer()
    {
        if (this.Timer != null)
        {
            this.Timer.Tick = null;
            this.Timer.Stop();
            this.Timer = null;
        }
        this.Visibility = false;
    }

    public void RefreshLeftSecs(int mapCode = -1)
    {
        BufferData bufferData = null;
        // -1 means decide by the map the player is currently in rather than by a given code.
        if (mapCode == -1)
        {
            if (Global.IsInMingJieMap())
                bufferData = Global.GetBufferDataByID(35);
            else if (Global.IsInGuMuMap())
                bufferData = Global.GetBufferDataByID(34);
        }
        else if (Global.IsMingJieMap(mapCode))
            bufferData = Global.GetBufferDataByID(35);
        else if (Global.IsGuMuMap(mapCode))
            bufferData = Global.GetBufferDataByID(34);
        this.BindBufferData = bufferData;
        // With no matching buffer, LeftSecs keeps its previous value.
        if (bufferData == null)
            return;
        if (bufferData.BufferID == 35)
            this.LeftSecs = Math.Max(0L, bufferData.BufferVal);
        else if (bufferData.BufferID != 34)
            return;
        else
            this.LeftSecs = Math.Max(0L, bufferData.BufferVal + bufferData.BufferSecs);
    }

    public void StartTimer(int mapCode = -1)
    {
        this.RefreshLeftSecs(mapCode);
        if (this.Timer != null)
        {
            this.Timer.Tick = null;
            this.Timer.Stop();
            this.Timer = null;
        }
        // A fresh timer is created on every start, so repeated calls never stack tick handlers.
        this.Timer = new DispatcherTimer("剩余时间");
        this.Timer.Interval = TimeSpan.FromSeconds(1.0);
        this.Timer.Tick = new DispatcherTimerEventHandler(this.Timer_Tick);
        this.Timer.Start();
        this.Visibility = true;
    }
}
