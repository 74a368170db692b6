/*
 * Shows an in-scene status panel with elapsed time, time limit, monsters left, the fastest
 * recorded clear and a closing message. The text blocks are laid out on an off-screen Panel
 * canvas, and only PanelImage, a bitmap snapshot of that canvas, is added to Container, so each
 * text change shows up only after GetCanvasImage is called again. Show clears the labels and asks
 * the server for scene-start data. RefreshFuBenBeginInfo stores that data, starts a one-second
 * timer that redraws elapsed time, and then requests the history record that RefreshFuBenHistData
 * fills in.
 */
using AldaRix.GameEngine.SilverLight;

using UnityEngine;
using Random = UnityEngine.Random;
using System;

using Server.Data;
using Server.Tools;

    /// <summary>
    /// Panel holds all text and is never drawn directly; PanelImage is the only visible child.
    /// </summary>
    public class FuBenBar : UserControl
    {
        #region 构造函数
        public FuBenBar()
        {
           
            // The 184 height covers six 23-pixel rows (0 to 138) plus 46 pixels for the wrapped
            // Desc line.
            this.Panel.Width = 200;
            this.Panel.Height = 184;

            this.UsedSecs.TextColor = new AldaRix.GameEngine.SilverLight.SolidColorBrush(AldaRix.GameEngine.SilverLight.ColorSL.FromArgb(255, 0, 255, 0));
            this.UsedSecs.Text = AldaRix.GameEngine.Logic.Global.GetLang("本场景已经经过时间:00:00:00 估计通关时间:00:00:00");
            this.TotalSecs.TextColor = new AldaRix.GameEngine.SilverLight.SolidColorBrush(AldaRix.GameEngine.SilverLight.ColorSL.FromArgb(255, 0, 255, 0));
            this.TotalSecs.Text = AldaRix.GameEngine.Logic.Global.GetLang("场景限定通关时间：");

            this.NormalLeftNum.TextColor = new AldaRix.GameEngine.SilverLight.SolidColorBrush(AldaRix.GameEngine.SilverLight.ColorSL.FromArgb(255, 0, 255, 0));
            this.NormalLeftNum.Text = AldaRix.GameEngine.Logic.Global.GetLang("剩余小怪数:");
            this.BossLeftNum.TextColor = new AldaRix.GameEngine.SilverLight.SolidColorBrush(AldaRix.GameEngine.SilverLight.ColorSL.FromArgb(255, 0, 255, 0));
            this.BossLeftNum.Text = AldaRix.GameEngine.Logic.Global.GetLang("剩余BOSS数量；");
            this.HistRoleName.TextColor = new AldaRix.GameEngine.SilverLight.SolidColorBrush(AldaRix.GameEngine.SilverLight.ColorSL.FromArgb(255, 0, 255, 0));
            this.HistRoleName.Text = AldaRix.GameEngine.Logic.Global.GetLang("历史击杀该场景最快玩家:");

            this.HistUsedSecs.TextColor = new AldaRix.GameEngine.SilverLight.SolidColorBrush(AldaRix.GameEngine.SilverLight.ColorSL.FromArgb(255, 0, 255, 0));
            this.HistUsedSecs.Text = AldaRix.GameEngine.Logic.Global.GetLang("其耗时：00:00:00");
            this.Desc.TextColor = new AldaRix.GameEngine.SilverLight.SolidColorBrush(AldaRix.GameEngine.SilverLight.ColorSL.FromArgb(255, 0, 255, 0));
            // Desc is the only block that wraps; BodyWidth 200 matches the panel width so long
            // messages break inside the snapshot.
            this.Desc.TextFontWrapping = AldaRix.GameEngine.SilverLight.TextWrapping.Wrap;

            this.Desc.BodyWidth = 200;

            // Takes the first snapshot so the panel shows the default labels before any data
            // arrives.
            PanelImage.Width = Panel.Width;
            PanelImage.Height = Panel.Height;
            PanelImage.Source = new AldaRix.GameEngine.SilverLight.ImageBrush(AldaRix.GameFramework.Logic.Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Stacks the rows at 23-pixel steps (tops 0, 23, 46, 69, 92, 115), with Desc at 138. Every
        /// block is hit-test invisible, so the panel never captures mouse input.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.Panel.Children.Add(this.UsedSecs);
            this.UsedSecs.IsHitTestVisible = false;
            this.UsedSecs.Height = 23;
            AldaRix.GameEngine.SilverLight.Canvas.SetLeft(this.UsedSecs, 0);
            AldaRix.GameEngine.SilverLight.Canvas.SetTop(this.UsedSecs, 0);

            this.Panel.Children.Add(this.TotalSecs);
            this.TotalSecs.IsHitTestVisible = false;
            this.TotalSecs.Height = 23;
            AldaRix.GameEngine.SilverLight.Canvas.SetLeft(this.TotalSecs, 0);
            AldaRix.GameEngine.SilverLight.Canvas.SetTop(this.TotalSecs, 23);

            this.Panel.Children.Add(this.NormalLeftNum);
            this.NormalLeftNum.IsHitTestVisible = false;
            this.NormalLeftNum.Height = 23;
            AldaRix.GameEngine.SilverLight.Canvas.SetLeft(this.NormalLeftNum, 0);
            AldaRix.GameEngine.SilverLight.Canvas.SetTop(this.NormalLeftNum, 46);

            this.Panel.Children.Add(this.BossLeftNum);
            this.BossLeftNum.IsHitTestVisible = false;
            this.BossLeftNum.Height = 23;
            AldaRix.GameEngine.SilverLight.Canvas.SetLeft(this.BossLeftNum, 0);
            AldaRix.GameEngine.SilverLight.Canvas.SetTop(this.BossLeftNum, 69);

            this.Panel.Children.Add(this.HistRoleName);
            this.HistRoleName.IsHitTestVisible = false;
            this.HistRoleName.Height = 23;
            AldaRix.GameEngine.SilverLight.Canvas.SetLeft(this.HistRoleName, 0);
            AldaRix.GameEngine.SilverLight.Canvas.SetTop(this.HistRoleName, 92);

            this.Panel.Children.Add(this.HistUsedSecs);
            this.HistUsedSecs.IsHitTestVisible = false;
            this.HistUsedSecs.Height = 23;
            AldaRix.GameEngine.SilverLight.Canvas.SetLeft(this.HistUsedSecs, 0);
            AldaRix.GameEngine.SilverLight.Canvas.SetTop(this.HistUsedSecs, 115);

            this.Panel.Children.Add(this.Desc);
            this.Desc.IsHitTestVisible = false;
            AldaRix.GameEngine.SilverLight.Canvas.SetLeft(this.Desc, 0);
            AldaRix.GameEngine.SilverLight.Canvas.SetTop(this.Desc, 138);

            this.Container.Children.Add(this.PanelImage);
            this.PanelImage.Stretch = AldaRix.GameEngine.SilverLight.StretchSL.None;
            this.PanelImage.IsHitTestVisible = false;
            AldaRix.GameEngine.SilverLight.Canvas.SetLeft(this.PanelImage, 0);
            AldaRix.GameEngine.SilverLight.Canvas.SetTop(this.PanelImage, 0);
	    }
        #endregion

        /// <summary>
        /// Starts hidden; Show makes it visible.
        /// </summary>
        public void Init()
        {
            this.Visibility = false;
        }

        public void Show()
        {
            this.Visibility = true;
            // TotalSecs is not reset here, so it keeps whatever limit text the previous scene set
            // until RefreshFuBenBeginInfo replaces it.
            this.UsedSecs.Text = AldaRix.GameEngine.Logic.Global.GetLang("本场景已经经过时间:00:00:00 估计通关时间:00:00:00");
            this.NormalLeftNum.Text = AldaRix.GameEngine.Logic.Global.GetLang("剩余小怪数:");
            this.BossLeftNum.Text = AldaRix.GameEngine.Logic.Global.GetLang("剩余BOSS数量；");
            this.HistRoleName.Text = AldaRix.GameEngine.Logic.Global.GetLang("历史击杀该场景最快玩家:");
            this.HistUsedSecs.Text = AldaRix.GameEngine.Logic.Global.GetLang("其耗时：00:00:00");

            this.Desc.Text = "";
            PanelImage.Width = Panel.Width;
            PanelImage.Height = Panel.Height;
            PanelImage.Source = new AldaRix.GameEngine.SilverLight.ImageBrush(AldaRix.GameFramework.Logic.Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));

            // The reply is handled by RefreshFuBenBeginInfo, which starts the timer.
            AldaRix.GameEngine.Network.GameInstance.Game.SpriteGetFuBenBeginInfo();
        }
        public void Hide()
        {
            this.Visibility = false;
            // StopTimer also sets Visibility to false, so the panel stays hidden once the timer is
            // stopped.
            this.StopTimer();
        }

        void Timer_Tick(object sender, object e)
        {
            double ticks = 0;
            // EndTicks at or after StartTicks means the scene has ended, so elapsed time stays
            // frozen at EndTicks minus StartTicks. Otherwise the corrected local time is used, and
            // the count keeps rising.
            if (this.EndTicks >= this.StartTicks)
            {
                ticks = this.EndTicks;
            }
            else
            {
                ticks = AldaRix.GameEngine.Logic.Global.GetCorrectLocalTime();
            }

            // Ticks are in milliseconds; for example, a start of 1,000,000 and a current value of
            // 1,125,000 give 125 seconds, shown as 00:02:05.
            this.UsedSecs.Text = StringUtil.substitute(AldaRix.GameEngine.Logic.Global.GetLang("本场景已经经过时间:{0}"), FormatSecs((int)((ticks - this.StartTicks) / 1000)));

            // The snapshot is rebuilt every tick; without this the new elapsed text would never
            // appear.
            PanelImage.Width = Panel.Width;
            PanelImage.Height = Panel.Height;
            PanelImage.Source = new AldaRix.GameEngine.SilverLight.ImageBrush(AldaRix.GameFramework.Logic.Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));
        }

        private void StopTimer()
        {
            if (null != this.Timer)
            {
                // Clears the handler before stopping, so no further Timer_Tick call reaches this
                // panel after the timer is dropped.
                this.Timer.Tick = null;
                this.Timer.Stop();
                this.Timer = null;
            }

            this.Visibility = false;
        }

        private void StartTimer()
        {
            // Any running timer is dropped first, so repeated begin-info replies never leave two
            // timers ticking.
            if (null != this.Timer)
            {
                this.Timer.Tick = null;
                this.Timer.Stop();
                this.Timer = null;
            }

            this.Timer = new AldaRix.GameEngine.SilverLight.DispatcherTimer("DispatcherTimer_FuBenBar");
            this.Timer.Interval = TimeSpan.FromSeconds(1);
            this.Timer.Tick = new AldaRix.GameEngine.SilverLight.DispatcherTimerEventHandler(Timer_Tick);
            this.Timer.Start();
        }
        #region fubeninfo

        /// <summary>
        /// Server reply to the request sent by Show. It stores the counters, writes the labels,
        /// takes a new snapshot, restarts the timer, and then asks for the history record of this
        /// FuBenID.
        /// </summary>
        public void RefreshFuBenBeginInfo(int roleID, int fuBenID, double startTicks, double endTicks, int killedNormalNum, int totalNormalNum,
                                         int killedBossNum, int totalBossNum)
        {
            this.FuBenID = fuBenID;
            this.StartTicks = startTicks;
            this.EndTicks = endTicks;
            this.KilledNormalNum = killedNormalNum;
            this.TotalNormalNum = totalNormalNum;
            this.KilledBossNum = killedBossNum;
            this.TotalBossNum = totalBossNum;

            // Remaining counts are total minus killed; for example, 12 total with 5 killed shows
            // 7.
            this.NormalLeftNum.Text = StringUtil.substitute(AldaRix.GameEngine.Logic.Global.GetLang("剩余小怪数:{0}只"), this.TotalNormalNum - this.KilledNormalNum);
            this.BossLeftNum.Text = StringUtil.substitute(AldaRix.GameEngine.Logic.Global.GetLang("剩余BOSS数量；{0}个"), this.TotalBossNum - this.KilledBossNum);

            double limitMinutes = AldaRix.GameEngine.Logic.Global.GetCurrentFuBenMapLimitTimeMinutes();

            // Zero or a negative limit means no limit. Values of 3600 minutes or more match
            // neither branch and leave TotalSecs unchanged.
            if (limitMinutes <= 0)
            {
                this.TotalSecs.Text = StringUtil.substitute(AldaRix.GameEngine.Logic.Global.GetLang("场景无限定通关限制"));
            }
            else if(limitMinutes < 3600)
            {
                this.TotalSecs.Text = StringUtil.substitute(AldaRix.GameEngine.Logic.Global.GetLang("场景限定通关时间:{0}分钟"), limitMinutes);                
            }

            // An ended scene gets a closing line in Desc and may replace the displayed record with
            // the current player's time.
            if ((EndTicks >= StartTicks))
            {
                this.Desc.Text = AldaRix.GameEngine.Logic.Global.GetLang("挂售该场景的玩家：");
                // LastHistUsedSecs holds the value from the most recent RefreshFuBenHistData or
                // RefreshFuBenHistInfo call, and it starts at 0. The history request for this
                // scene is sent at the end of this method, after this comparison runs.
                if ((int)((this.EndTicks - this.StartTicks) / 1000) < LastHistUsedSecs)
                {
                    // RefreshFuBenHistInfo builds no snapshot of its own; the snapshot taken right
                    // after this block picks up its text.
                    RefreshFuBenHistInfo(AldaRix.GameEngine.Logic.Global.FormatRoleName(AldaRix.GameEngine.Logic.Global.Data.roleData), (int)((this.EndTicks - this.StartTicks) / 1000));
                }
            }
            PanelImage.Width = Panel.Width;
            PanelImage.Height = Panel.Height;
            PanelImage.Source = new AldaRix.GameEngine.SilverLight.ImageBrush(AldaRix.GameFramework.Logic.Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));

            StartTimer();

            // The answer arrives in RefreshFuBenHistData.
            AldaRix.GameEngine.Network.GameInstance.Game.SpriteGetFuBenHist(this.FuBenID);
        }

        /// <summary>
        /// Called as kills change. It refreshes the remaining counts, and once both kill counts
        /// reach their totals it writes the closing message.
        /// </summary>
        public void RefreshFuBenMonstersNum(int roleID, int killedNormalNum, int totalNormalNum, int killedBossNum, int totalBossNum)
        {
            this.KilledNormalNum = killedNormalNum;
            this.TotalNormalNum = totalNormalNum;
            this.KilledBossNum = killedBossNum;
            this.TotalBossNum = totalBossNum;

            this.NormalLeftNum.Text = StringUtil.substitute(AldaRix.GameEngine.Logic.Global.GetLang("剩余小怪数:{0}只"), this.TotalNormalNum - this.KilledNormalNum);
            this.BossLeftNum.Text = StringUtil.substitute(AldaRix.GameEngine.Logic.Global.GetLang("剩余BOSS数量；{0}个"), this.TotalBossNum - this.KilledBossNum);

            if (killedNormalNum >= totalNormalNum)
            {
                if (killedBossNum >= this.TotalBossNum)
                {
                    // The result of CanGetFuBenMapAwards decides whether Desc shows the reward
                    // message or the time-limit-exceeded message.
                    if (AldaRix.GameEngine.Logic.Global.CanGetFuBenMapAwards())
                    {
                        this.Desc.Text = AldaRix.GameEngine.Logic.Global.GetLang("恭喜您，场景通关,获得场景奖励！");
                    }
                    else
                    {
                        this.Desc.Text = AldaRix.GameEngine.Logic.Global.GetLang("由于该场景带有时间限制，您的时间已经超出，无法获得奖励！");
                    }
                }
            }
	    		
            PanelImage.Width = Panel.Width;
            PanelImage.Height = Panel.Height;
            PanelImage.Source = new AldaRix.GameEngine.SilverLight.ImageBrush(AldaRix.GameFramework.Logic.Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));
        }

        /// <summary>
        /// Splits seconds into hours, minutes and seconds, each padded to two digits; for example,
        /// 3725 gives 1, 2 and 5, shown as 01:02:05. Hours above 99 print with more digits.
        /// </summary>
        private string FormatSecs(int secs)
        {
            return StringUtil.substitute(AldaRix.GameEngine.Logic.Global.GetLang("{0}:{1}:{2}"), AldaRix.GameEngine.Logic.Global.FormatStr("{0:00}", secs / 3600),
                                                                                    AldaRix.GameEngine.Logic.Global.FormatStr("{0:00}", secs % 3600 / 60), 
                                                                                    AldaRix.GameEngine.Logic.Global.FormatStr("{0:00}", secs % 3600 % 60));
        }

        /// <summary>
        /// Shows the record from the server and stores its time, which RefreshFuBenBeginInfo
        /// compares with the current clear time.
        /// </summary>
        public void RefreshFuBenHistData(FuBenHistData fuBenHistData)
        {
            this.HistRoleName.Text = StringUtil.substitute(AldaRix.GameEngine.Logic.Global.GetLang("历史击杀该场景最快玩家:{0}"), fuBenHistData.RoleName);
            this.HistUsedSecs.Text = StringUtil.substitute(AldaRix.GameEngine.Logic.Global.GetLang("其耗时：{0}"), FormatSecs(fuBenHistData.UsedSecs));

            this.LastHistUsedSecs = fuBenHistData.UsedSecs;
            PanelImage.Width = Panel.Width;
            PanelImage.Height = Panel.Height;
            PanelImage.Source = new AldaRix.GameEngine.SilverLight.ImageBrush(AldaRix.GameFramework.Logic.Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));
    	}

        /// <summary>
        /// Updates the record labels and LastHistUsedSecs but takes no snapshot, so the caller must
        /// rebuild PanelImage for the change to appear.
        /// </summary>
        public void RefreshFuBenHistInfo(string roleName, int usedSecs)
        {
            this.HistRoleName.Text = StringUtil.substitute(AldaRix.GameEngine.Logic.Global.GetLang("历史击杀该场景最快玩家:{0}"), roleName);
            this.HistUsedSecs.Text = StringUtil.substitute(AldaRix.GameEngine.Logic.Global.GetLang("其耗时：{0}"), FormatSecs(usedSecs));

            this.LastHistUsedSecs = usedSecs;
        }

#endregion

        #region 界面变量与控件
        /// <summary>
        /// Off-screen layout canvas; its children are drawn only by the GetCanvasImage snapshots.
        /// </summary>
        AldaRix.GameEngine.SilverLight.Canvas Panel = new AldaRix.GameEngine.SilverLight.Canvas();
        GTextBlockOutLine UsedSecs = new GTextBlockOutLine(string.Empty);
        GTextBlockOutLine TotalSecs = new GTextBlockOutLine(string.Empty);
        GTextBlockOutLine NormalLeftNum = new GTextBlockOutLine(string.Empty);
        GTextBlockOutLine BossLeftNum = new GTextBlockOutLine(string.Empty);
        GTextBlockOutLine HistRoleName = new GTextBlockOutLine(string.Empty);
        GTextBlockOutLine HistUsedSecs = new GTextBlockOutLine(string.Empty);
        GTextBlockOutLine Desc = new GTextBlockOutLine(string.Empty);
        /// <summary>
        /// The only element added to Container. Its Source is replaced after each text change, and
        /// Stretch None keeps the 200 by 184 snapshot at its natural size.
        /// </summary>
        AldaRix.GameEngine.SilverLight.Image PanelImage = new AldaRix.GameEngine.SilverLight.Image();
        #endregion

        #region 界面变量与控件

        /// <summary>
        /// Null whenever no update loop is running; StartTimer and StopTimer are the only places
        /// that create or release it.
        /// </summary>
        AldaRix.GameEngine.SilverLight.DispatcherTimer Timer = null;

        private int FuBenID = 0;
        /// <summary>
        /// Millisecond values from the server. Timer_Tick divides their difference by 1000, and
        /// EndTicks at or after StartTicks marks an ended scene.
        /// </summary>
        private double StartTicks = 0;
        private double EndTicks = 0;
        private int KilledNormalNum = 0;
        private int TotalNormalNum = 0;
        private int KilledBossNum = 0;
        private int TotalBossNum = 0;
        /// <summary>
        /// Fastest recorded clear in seconds; it stays 0 until a history record is shown.
        /// </summary>
        private int LastHistUsedSecs = 0;
        #endregion
    }
