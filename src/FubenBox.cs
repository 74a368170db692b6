/*
 * Drives a draggable panel that tracks a dungeon run: elapsed time, time limit, monsters and
 * bosses still alive, the fastest clear on record, a reward line and a clickable link. Show resets
 * the labels and asks the game for the run's start info, and RefreshFuBenBeginInfo stores the
 * start and end ticks and kill counts, fills the labels, restarts a one-second timer and asks for
 * the record. RefreshFuBenMonstersNum updates the counts as kills arrive. When everything is dead,
 * SetFubenBtn switches the link text using the dungeon ID it kept in LinkText.tabIndex. Hide stops
 * the timer.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.Drawing;
using AldaRix.GameEngine;
using Server.Data;
using ProtoBuf;
using Server.Tools;
using System.Xml.Linq;
using AldaRix.GameFramework;

/// <summary>
/// 副本界面
/// </summary>
public class FubenBox : UserControl
{
    /// <summary>
    /// Raised by a link click only when the stored dungeon ID is 1 to 19, always with ID 1. It is
    /// called without a null check, so a handler must be attached first. IDs 20 to 49, 0 and 50 or
    /// more raise nothing, and every click clears the hint decoration.
    /// </summary>
    public DPSelectedItemEventHandler DPSelectedItem;

    #region 变量定义
    /// <summary>
    /// Background mask drawn behind the list. It ignores hit testing so clicks reach the controls
    /// above it.
    /// </summary>
    private Canvas BakPanel = new Canvas();
    private Canvas ListPanel = new Canvas();
    /// <summary>
    /// Hides or shows only the background, scroll box and view. The title, drag handle and the
    /// switch itself stay visible.
    /// </summary>
    protected SwitchControl SwitchTaskBox;

    private Canvas view;
    private GScrollView box;

    private GTextBlockOutLine UsedSecs = new GTextBlockOutLine("", -1, -1, 0, -1, -1);
    private GTextBlockOutLine TotalSecs = new GTextBlockOutLine("", -1, -1, 0, -1, -1);
    private GTextBlockOutLine NormalLeftNum = new GTextBlockOutLine("", -1, -1, 0, -1, -1);
    private GTextBlockOutLine BossLeftNum = new GTextBlockOutLine("", -1, -1, 0, -1, -1);
    private GTextBlockOutLine HistRoleName = new GTextBlockOutLine("", -1, -1, 0, -1, -1);
    private GTextBlockOutLine HistUsedSecs = new GTextBlockOutLine("", -1, -1, 0, -1, -1);
    private GTextBlockOutLine Desc = new GTextBlockOutLine("", -1, -1, 0, -1, -1);
    private GTextBlockOutLine Exp = new GTextBlockOutLine("", -1, -1, 0, -1, -1);
    private HyperLinkText LinkText;

    /// <summary>
    /// Null whenever no timer is running. StartTimer and StopTimer both detach Tick before dropping
    /// it.
    /// </summary>
    private DispatcherTimer Timer = null;
    private int FuBenID = 0;
    /// <summary>
    /// Millisecond tick values, divided by 1000 to get seconds. EndTicks &gt;= StartTicks marks a
    /// finished run.
    /// </summary>
    private double StartTicks = 0;
    private double EndTicks = 0;
    private int KilledNormalNum = 0;
    private int TotalNormalNum = 0;
    private int KilledBossNum = 0;
    private int TotalBossNum = 0;
    /// <summary>
    /// Starts at 0, so until a record arrives no finished run can count as faster than the record.
    /// </summary>
    private int LastHistUsedSecs = 0;

    /// <summary>
    /// Drag bounds, rebuilt each time a drag starts so they follow the current window size.
    /// </summary>
    Rectangle rect = new Rectangle();
    #endregion

    /// <summary>
    /// 构造函数
    /// </summary>
    public FubenBox()
    {
        // The 182-high scroll view placed at top 10 fits inside this 201-high area.
        InitPartSize(216, 201);
    }

    /// <summary>
    /// 初始化组件
    /// </summary>
    protected override void InitializeComponent()
    {
        view = new Canvas();
        box = new GScrollView(216, 182, 0);
        box.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
        box.HorizontalAlignment = Layout.Left;
        box.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;

        box.Viewer = view;
        view.Add(ListPanel);

        Container.Children.Add(BakPanel);
        BakPanel.Visibility = true;
        BakPanel.IsHitTestVisible = false;
        Canvas.SetLeft(BakPanel, 0);
        Canvas.SetTop(BakPanel, 0);

        Container.Children.Add(box);
        Canvas.SetLeft(box, 5);
        Canvas.SetTop(box, 10);

        #region 操作部分
        GIcon titleText = U3DUtils.NEW<GIcon>();
        titleText.Width = 175;
        titleText.Height = 25;
        titleText.BodySource = new ImageBrush(Super.ConvertBitmapDataByGrid9(Global.GetLoginResImage("img_label_icon.png"), 175, 25, 6, 2));
        titleText.NewSource = null;
        titleText.Text = Global.GetLang("副本进度");
        titleText.TextColor = new SolidColorBrush(0xA1E7DC);
        Canvas.SetLeft(titleText, 24);
        Canvas.SetTop(titleText, -25);
        Container.Children.Add(titleText);

        GIcon dragImg = U3DUtils.NEW<GIcon>();
        dragImg.Width = 25;
        dragImg.Height = 25;
        dragImg.BodySource = new ImageBrush(Super.ConvertBitmapDataByGrid9(Global.GetLoginResImage("main_chat_input_no_1.png"), 25, 25, 3, 2));
        dragImg.NewSource = new ImageBrush(Super.ConvertBitmapDataByGrid9(Global.GetLoginResImage("main_chat_input_no_2.png"), 25, 25, 3, 2));
        Canvas.SetLeft(dragImg, 0);
        Canvas.SetTop(dragImg, -25);
        Container.Children.Add(dragImg);
        dragImg.addEventListener(MouseEvent.MOUSE_DOWN, startDragWindow);
        dragImg.addEventListener(MouseEvent.MOUSE_UP, stopDragWindow);
        dragImg.addEventListener(MouseEvent.MOUSE_MOVE, onMouseMove);

        //DP按钮
        SwitchTaskBox = U3DUtils.NEW<SwitchControl>();
        SwitchTaskBox.ImgStrShowNormal = "SwitchBtnShowNormal.png";
        SwitchTaskBox.ImgStrShowHover = "SwitchBtnShowHover.png";
        SwitchTaskBox.ImgStrHideNormal = "SwitchBtnHideNormal.png";
        SwitchTaskBox.ImgStrHideHover = "SwitchBtnHideHover.png";
        SwitchTaskBox.SwitchWidth = 25;
        SwitchTaskBox.SwitchHeight = 25;
        SwitchTaskBox.Init();
        SwitchTaskBox.SwitchType(false);
        SwitchTaskBox.SetSwitchTip(Global.GetLang("任务DP界面开关"), Global.GetLang("任务DP界面开关"));
        Canvas.SetLeft(SwitchTaskBox, 197);
        Canvas.SetTop(SwitchTaskBox, -25);
        Canvas.SetZIndex(SwitchTaskBox, 4);
        Container.Children.Add(SwitchTaskBox);

        SwitchTaskBox.SwitchNotify = delegate(object s, EventArgs e)
        {
            if (SwitchTaskBox.ShowControl)
            {
                BakPanel.Visibility = true;
                box.Visibility = true;
                view.Visibility = true;
            }
            else
            {
                BakPanel.Visibility = false;
                view.Visibility = false;
                box.Visibility = false;
            }
        };
        #endregion

        ListPanel.Children.Add(UsedSecs);
        UsedSecs.TextColor = new SolidColorBrush(0x00FF00);
        UsedSecs.IsHitTestVisible = false;
        UsedSecs.Height = 23;
        Canvas.SetLeft(UsedSecs, 0);
        Canvas.SetTop(UsedSecs, 0);

        ListPanel.Children.Add(TotalSecs);
        TotalSecs.TextColor = new SolidColorBrush(0x00FF00);
        TotalSecs.IsHitTestVisible = false;
        TotalSecs.Height = 23;
        Canvas.SetLeft(TotalSecs, 0);
        Canvas.SetTop(TotalSecs, 20);

        ListPanel.Children.Add(NormalLeftNum);
        NormalLeftNum.TextColor = new SolidColorBrush(0x00FF00);
        NormalLeftNum.IsHitTestVisible = false;
        NormalLeftNum.Height = 23;
        Canvas.SetLeft(NormalLeftNum, 0);
        Canvas.SetTop(NormalLeftNum, 40);

        ListPanel.Children.Add(BossLeftNum);
        BossLeftNum.TextColor = new SolidColorBrush(0x00FF00);
        BossLeftNum.IsHitTestVisible = false;
        BossLeftNum.Height = 23;
        Canvas.SetLeft(BossLeftNum, 0);
        Canvas.SetTop(BossLeftNum, 60);

        ListPanel.Children.Add(HistRoleName);
        HistRoleName.TextColor = new SolidColorBrush(0x00FF00);
        HistRoleName.IsHitTestVisible = false;
        HistRoleName.Height = 23;
        Canvas.SetLeft(HistRoleName, 0);
        Canvas.SetTop(HistRoleName, 80);

        ListPanel.Children.Add(HistUsedSecs);
        HistUsedSecs.TextColor = new SolidColorBrush(0x00FF00);
        HistUsedSecs.IsHitTestVisible = false;
        HistUsedSecs.Height = 23;
        Canvas.SetLeft(HistUsedSecs, 0);
        Canvas.SetTop(HistUsedSecs, 100);

        ListPanel.Children.Add(Exp);
        Exp.TextColor = new SolidColorBrush(0x00FF00);
        Exp.IsHitTestVisible = false;
        Canvas.SetLeft(Exp, 0);
        Canvas.SetTop(Exp, 120);

        LinkText = U3DUtils.NEW<HyperLinkText>();
        ListPanel.Children.Add(LinkText);
        Canvas.SetLeft(LinkText, 0);
        Canvas.SetTop(LinkText, 150);
        TextFormat tf = new TextFormat();
        tf.font = HSTextField.fontName;
        tf.color = 0xFFFF37;
        tf.size = 14;
        tf.underline = true;
        tf.bold = true;
        LinkText.TxtFormat = tf;
        LinkText.MouseLeftButtonUp = delegate(object s, EventArgs e)
        {
            int fuBenID = LinkText.tabIndex;
            if (fuBenID >= 20 && fuBenID < 50)
            {
            }
            else if (fuBenID < 20 && fuBenID > 0)
            {
                DPSelectedItem(this, new DPSelectedItemEventArgs() { ID=1 });
            }
            ClearHintDecoration();
        };
    }

    /// <summary>
    /// 初始化大小
    /// </summary>
    /// <param name="width"></param>
    /// <param name="height"></param>
    public void InitPartSize(int width, int height)
    {
        this.Width = width;
        this.Height = height;
        Container.Width = width;
        Container.Height = height;
        // The list is kept narrower than the 216 scroll view.
        ListPanel.Width = 180;
        ListPanel.Height = height;

        BakPanel.Width = width;
        BakPanel.Height = height;
        BakPanel.Visibility = true;
        BakPanel.Background = new ImageBrush(Global.GetGameResImage("main_mask.png"));
    }

    /// <summary>
    /// 初始化组件
    /// </summary>
    public void Init()
    {
        // Only hides the panel; Show makes it visible again.
        Visibility = false;
    }

    /// <summary>
    /// 开始拖动
    /// </summary>
    /// <param name="e"></param>
    private void startDragWindow(MouseEvent e)
    {
        // A control with no parent is not on screen, so there is nothing to drag.
        if (parent == null)
        {
            return;
        }

        // With a 1280×720 window and this 216×201 panel, the range passed is 1280-216-10 = 1054 by
        // 720-201 = 519.
        rect = new Rectangle(0, 
            0, 
            (int)(Global.GlobalMainWindow.ActualWidth-this.Width-10), 
            (int)(Global.GlobalMainWindow.ActualHeight-(this.Height)));
        startDrag(false, rect);
    }

    /// <summary>
    /// 停止拖动
    /// </summary>
    /// <param name="e"></param>
    private void stopDragWindow(MouseEvent e)
    {
        stopDrag();
    }

    /// <summary>
    /// 移动
    /// </summary>
    /// <param name="e"></param>
    private void onMouseMove(MouseEvent e)
    {
        // Ends the drag if the button was released outside the handle and its MOUSE_UP was never
        // seen.
        if (e.buttonDown == false)
            stopDrag();
    }

    /// <summary>
    /// 计时器触发
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Timer_Tick(object sender, object e)
    {
        // A finished run freezes the clock at EndTicks; otherwise the current corrected time is
        // used. For example, a start of 1,000,000 and a now of 1,125,000 give 125 s, shown as
        // 00:02:05.
        double ticks = 0;
        if (EndTicks >= StartTicks)
        {
            ticks = EndTicks;
        }
        else
        {
            ticks = Global.GetCorrectLocalTime();
        }

        UsedSecs.Text = StringUtil.substitute(Global.GetLang("已历时[0]"), FormatSecs((int)((ticks - StartTicks) / 1000)));
    }

    /// <summary>
    /// 开启计时器
    /// </summary>
    private void StartTimer()
    {
        // Drops any running timer first so two timers never write the label at once.
        if (Timer != null)
        {
            Timer.Tick = null;
            Timer.Stop();
            Timer = null;
        }

        Timer = new DispatcherTimer("FubenBox_DispatcherTimer");
        Timer.Interval = TimeSpan.FromSeconds(1);
        Timer.Tick = Timer_Tick;
        Timer.Start();
    }

    /// <summary>
    /// 关闭计时器
    /// </summary>
    private void StopTimer()
    {
        if (Timer != null)
        {
            Timer.Tick = null;
            Timer.Stop();
            Timer = null;
        }

        // Stopping the timer also hides the panel, so Hide and StopTimer leave it in the same
        // state.
        Visibility = false;
    }

    /// <summary>
    /// 显示
    /// </summary>
    public void Show()
    {
        this.Visibility = true;
        // The labels keep their unfilled templates until the refresh methods supply values.
        UsedSecs.Text = Global.GetLang("已历时[0]");
        NormalLeftNum.Text = Global.GetLang("还剩[0]个小怪");
        BossLeftNum.Text = Global.GetLang("还剩[0]个boss");
        HistRoleName.Text = Global.GetLang("最快通关:[0]");
        HistUsedSecs.Text = Global.GetLang("通关时间:[0]");

        // Emptying Exp lets SetExp fill it again for this showing.
        Exp.Text = "";

        // Asks the game for the current run's start info.
        GameInstance.Game.SpriteGetFuBenBeginInfo();
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public void Hide()
    {
        this.Visibility = false;
        ClearHintDecoration();
        StopTimer();
    }

    public void SetExp(int fuBenID)
    {
        // Fills the line at most once per Show, because any non-empty text blocks a reload.
        if (Exp.Text != "")
        {
            return;
        }

        XElement xmlEle = Global.GetGameResXml("FuBenData.xml");
        if (xmlEle == null)
        {
            return;
        }

        List<XElement> fuBenXmlList = Global.GetXElementList(xmlEle, "FuBen");
        if (fuBenXmlList == null)
        {
            return;
        }

        int ID = 0;
        // The loop does not stop at the first match, so if several FuBen entries share the ID the
        // last one wins. The DayCity attribute supplies the number shown.
        for (int n = 0; n < fuBenXmlList.Count; n++)
        {
            ID = Global.GetXElementAttributeInt(fuBenXmlList[n], "ID");
            if (ID == fuBenID)
            {
                Exp.Text = StringUtil.substitute(Global.GetLang("参与通关可获得[0]挑战点"), Global.GetXElementAttributeInt(fuBenXmlList[n], "DayCity"));
            }
        }
    }

    /// <summary>
    /// 设置副本按钮
    /// </summary>
    /// <param name="fuBenID"></param>
    /// <param name="flag"></param>
    public void SetFubenBtn(int fuBenID = -1, int flag = 0)
    {
        // -1 keeps the ID stored earlier in tabIndex, which the flag branch reads. With flag 1,
        // IDs 20 to 49 (say 35) get the jump text, anything below 20 (including 0) gets the reward
        // text, and 50 or more gets the view-list text.
        if (fuBenID != -1)
        {
            LinkText.Tag = fuBenID;
            LinkText.tabIndex = fuBenID;
            if (fuBenID >= 20 && fuBenID < 50)
            {
                SetExp(LinkText.tabIndex);
            }
        }

        if (flag > 0)
        {
            fuBenID = LinkText.tabIndex;
            if (fuBenID >= 20 && fuBenID < 50)
            {
                LinkText.HtmlText = (Global.GetLang("点击使用副本跳转功能"));
                InitHintDecoration(50007, new Point(58, 165));
            }
            else if (fuBenID < 20)
            {
                LinkText.HtmlText = Global.GetLang("点击通关卡列表领取奖励");
                InitHintDecoration(50007, new Point(58, 165));
            }
            else
            {
                LinkText.HtmlText = Global.GetLang("查看通关卡列表");
                InitHintDecoration(50007, new Point(58, 165));
            }
        }
        else
        {
            // Only Tag is reset here. tabIndex keeps the ID, so a later SetFubenBtn(-1, 1) still
            // picks the right text.
            LinkText.Tag = 0;
            LinkText.HtmlText = (Global.GetLang("查看通关卡列表"));
        }

        TextFormat tf = new TextFormat();
        tf.font = HSTextField.fontName;
        tf.color = 0xFFFF37;
        tf.size = 14;
        tf.underline = true;
        tf.bold = true;
        LinkText.TxtFormat = tf;

        LinkText.Visibility = true;
    }

    /// <summary>
    /// 刷新副本开始时的信息
    /// </summary>
    /// <param name="roleID"></param>
    /// <param name="fuBenID"></param>
    /// <param name="killedNormalNum"></param>
    /// <param name="totalNormalNum"></param>
    /// <param name="killedBossNum"></param>
    /// <param name="totalBossNum"></param>
    public void RefreshFuBenBeginInfo(int roleID, int fuBenID, double startTicks, double endTicks, int killedNormalNum, int totalNormalNum, int killedBossNum, int totalBossNum)
    {
        FuBenID = fuBenID;
        StartTicks = startTicks;
        EndTicks = endTicks;
        KilledNormalNum = killedNormalNum;
        TotalNormalNum = totalNormalNum;
        KilledBossNum = killedBossNum;
        TotalBossNum = totalBossNum;

        // Remaining count is total minus killed; for example 10 total and 7 killed shows 3.
        NormalLeftNum.Text = StringUtil.substitute(Global.GetLang("还剩[0]个小怪"), TotalNormalNum - KilledNormalNum);
        BossLeftNum.Text = StringUtil.substitute(Global.GetLang("还剩[0]个boss"), TotalBossNum - KilledBossNum);

        double limitMinutes = Global.GetCurrentFuBenMapLimitTimeMinutes();
        // Zero or below means no limit. Below 3600 it is shown in minutes. At 3600 or more it is
        // shown in whole hours, e.g. 7200 becomes 120.
        if (limitMinutes <= 0)
        {
            TotalSecs.Text = StringUtil.substitute(Global.GetLang("无时间限制"));
        }
        else if (limitMinutes < 3600)
        {
            TotalSecs.Text = StringUtil.substitute(Global.GetLang("限时[0]分钟"), limitMinutes);
        }
        else
        {
            TotalSecs.Text = StringUtil.substitute(Global.GetLang("限时[0]小时"), (int)(limitMinutes / 60));
        }

        // A finished run faster than the known record shows the player's own name and time. For
        // example, a 250 s run beats a 300 s record.
        if (EndTicks >= StartTicks)
        {
            if ((int)((EndTicks - StartTicks) / 1000) < LastHistUsedSecs)
            {
                RefreshFuBenHistInfo(Global.FormatRoleName(Global.Data.roleData), (int)((EndTicks - StartTicks) / 1000));
            }
        }

        // The link switches to its finished text only when both remaining counts are zero or
        // below.
        if ((TotalNormalNum - KilledNormalNum) <= 0 && (TotalBossNum - KilledBossNum) <= 0)
        {
            SetFubenBtn(fuBenID, 1);
        }
        else
        {
            SetFubenBtn(fuBenID, 0);
        }

        // Restarts the clock on every refresh so it follows the new start and end ticks.
        StartTimer();

        // The record reply arrives after the comparison above, so that check uses the record from
        // an earlier request.
        GameInstance.Game.SpriteGetFuBenHist(FuBenID);
    }
    /// <summary>
    /// 更新副本怪物
    /// </summary>
    /// <param name="roleID"></param>
    /// <param name="killedNormalNum"></param>
    /// <param name="totalNormalNum"></param>
    /// <param name="killedBossNum"></param>
    /// <param name="totalBossNum"></param>
    public void RefreshFuBenMonstersNum(int roleID, int killedNormalNum, int totalNormalNum, int killedBossNum, int totalBossNum)
    {
        KilledNormalNum = killedNormalNum;
        TotalNormalNum = totalNormalNum;
        KilledBossNum = killedBossNum;
        TotalBossNum = totalBossNum;
        NormalLeftNum.Text = StringUtil.substitute(Global.GetLang("还剩[0]个小怪"), TotalNormalNum - KilledNormalNum);
        BossLeftNum.Text = StringUtil.substitute(Global.GetLang("还剩[0]个boss"), TotalBossNum - KilledBossNum);

        // When all are killed, the ID already stored by SetFubenBtn drives the link text.
        if (killedNormalNum >= totalNormalNum && killedBossNum >= TotalBossNum)
        {
            if (Global.CanGetFuBenMapAwards())
            {
            }
            SetFubenBtn(-1, 1);
        }
    }

    public void RefreshStoryCopyMapFuBenMonstersInfo(int nInfo)
    {
        // Values other than 1, 2 or 3 change nothing. Only 3 also switches the link.
        if (nInfo == 1)
        {
            NormalLeftNum.Text = StringUtil.substitute(Global.GetLang("本副本传说画卷已领取"));
        }
        else if (nInfo == 2)
        {
            NormalLeftNum.Text = StringUtil.substitute(Global.GetLang("本副本传说画卷未领取"));
        }
        else if (nInfo == 3)
        {
            NormalLeftNum.Text = StringUtil.substitute(Global.GetLang("传说画卷领取完成"));
            SetFubenBtn(-1, 1);
        }
    }

    /// <summary>
    /// 格式化秒
    /// </summary>
    /// <param name="secs"></param>
    /// <returns></returns>
    private string FormatSecs(int secs)
    {
        // Hours are not wrapped: 3725 gives 1, 2 and 5, shown as 01:02:05, and 360000 gives
        // 100:00:00.
        return StringUtil.substitute(Global.GetLang("[0]:[1]:[2]"),
            Global.FormatStr("00", secs / 3600),
            Global.FormatStr("00", secs % 3600 / 60),
            Global.FormatStr("00", secs % 3600 % 60)
            );
    }

    /// <summary>
    /// 刷新副本史信息
    /// </summary>
    /// <param name="fuBenHistData"></param>
    public void RefreshFuBenHistData(FuBenHistData fuBenHistData)
    {
        HistRoleName.Text = StringUtil.substitute(Global.GetLang("最快通关:[0]"), fuBenHistData.RoleName);
        HistUsedSecs.Text = StringUtil.substitute(Global.GetLang("通关时间:[0]"), FormatSecs(fuBenHistData.UsedSecs));
        // Stores the record time that later finished runs are compared against.
        LastHistUsedSecs = fuBenHistData.UsedSecs;
    }

    /// <summary>
    /// 刷新副本通关信息
    /// </summary>
    /// <param name="roleName"></param>
    /// <param name="usedSecs"></param>
    public void RefreshFuBenHistInfo(string roleName, int usedSecs)
    {
        // Used for a local run that beat the record; it updates the same fields as the record
        // reply.
        HistRoleName.Text = StringUtil.substitute(Global.GetLang("最快通关:[0]"), roleName);
        HistUsedSecs.Text = StringUtil.substitute(Global.GetLang("通关时间:[0]"), FormatSecs(usedSecs));
        LastHistUsedSecs = usedSecs;
    }
}
