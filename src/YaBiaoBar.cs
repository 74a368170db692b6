/*
 * A status bar for the role's escort (YaBiao) run. It draws a status line and a countdown on an
 * off-screen canvas, copies that canvas into an image, and puts a clickable icon beside the text.
 * Init must run once before Show, because Show sets properties on the icon that Init creates. Show
 * reads the role's escort data and picks one of three states: timed out, not yet set out, or under
 * way. Only the not-yet-set-out state starts a one-second timer. That timer updates the countdown,
 * and when time runs out or the escort state turns positive it hides the bar and raises
 * DPSelectedItem with ID 2.
 */
#region 使用的命名空间

using System;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameEngine.Logic;
using AldaRix.GameFramework.Logic;
using System.Xml.Linq;
using Server.Data;
using Server.Tools;
#endregion

/// <summary>
/// <para>文 件 名：YaBiaoBar.cs</para>
/// <para>功能描述：押镖提示栏</para>
/// <para>数据表：无</para>
/// <para>初始年份：2015年8月27日</para>
/// <para>当前版本：</para>
/// </summary>
public class YaBiaoBar : UserControl
{
    #region 私有变量区
    /// <summary>
    /// Panel is never added to Container. Its text blocks only appear through the bitmap that
    /// Super.GetCanvasImage makes of it, so any text change shows only after PanelImage is rendered
    /// again.
    /// </summary>
    private Canvas Panel = new Canvas();

    private GIcon ButtonIcon = null; //图标

    /// <summary>
    /// StartTimer creates the timer and StopTimer clears it, so at most one timer is live at a
    /// time.
    /// </summary>
    private DispatcherTimer Timer = null; //定时器
    private GTextBlockOutLine YaBiaoHint = new GTextBlockOutLine(string.Empty); //押镖状态
    private GTextBlockOutLine UsedTime = new GTextBlockOutLine(string.Empty); //用时
    private Image PanelImage = new Image();
    #endregion 私有变量区

    public YaBiaoBar()
    {
        // The snapshot is taken at Panel's size, so the hint text, at the same 210 width, fits
        // inside the captured area.
        Panel.Width = 210;
        Panel.Height = 58;

        YaBiaoHint.TextColor = new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0));
        YaBiaoHint.TextWidth = 210;

        UsedTime.TextColor = new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0));
        // The countdown line starts hidden; Show makes it visible only in the not-yet-set-out
        // state.
        UsedTime.Visibility = false;
    }

    /// <summary>
    /// 初始化场景
    /// </summary>
    protected override void InitializeComponent()
    {
        Panel.Children.Add(YaBiaoHint);
        YaBiaoHint.IsHitTestVisible = false;
        Canvas.SetLeft(YaBiaoHint, 0);
        Canvas.SetTop(YaBiaoHint, 0);

        Panel.Children.Add(UsedTime);
        UsedTime.IsHitTestVisible = false;
        Canvas.SetLeft(UsedTime, 0);
        Canvas.SetTop(UsedTime, 18);

        this.Container.Children.Add(PanelImage);
        PanelImage.Stretch = StretchSL.None;
        PanelImage.IsHitTestVisible = false;
        Canvas.SetLeft(PanelImage, 0);
        Canvas.SetTop(PanelImage, 0);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        // The bar stays hidden after Init until Show is called.
        Visibility = false;

        #region 按钮

        ButtonIcon = U3DUtils.NEW<GIcon>();
        ButtonIcon.Width = 36;
        ButtonIcon.Height = 36;
        ButtonIcon.MouseLeftButtonDown = (c, e) =>
        {

        };
        ButtonIcon.MouseLeftButtonUp = (c, e) =>
        {
#region 点击按钮进行操作
            // Clicks do nothing when the role has no escort data.
            if (AldaRix.GameEngine.Logic.Global.Data.roleData.MyYaBiaoData != null)
            {
                // Show sets Tag in each of its branches: 1 for not yet set out, 0 for timed out or
                // under way. The unboxing cast needs Show to have run first and to have found the
                // escort XML node.
                if ((int)ButtonIcon.Tag == 1)//完成押镖
                {
                    // A completion request is raised only when TouBao is zero or below.
                    // Subscribers receive ID 1 for it.
                    if (DPSelectedItem != null && (AldaRix.GameEngine.Logic.Global.Data.roleData.MyYaBiaoData.TouBao <= 0))
                    {
                        DPSelectedItem(this, new DPSelectedItemEventArgs() { ID = 1, IDType = 0 }); //完成押镖
                    }
                }
                else//重连
                {
                    //找到押镖NPC的xml节点
                    XElement xmlYaBiao = AldaRix.GameEngine.Logic.Global.GetYaBiaoXmlNodeByID(AldaRix.GameEngine.Logic.Global.Data.roleData.MyYaBiaoData.YaBiaoID);
                    if (null != xmlYaBiao)
                    {
                        // The NPC id comes from the escort XML node. Its map code comes from the
                        // NPC config, passed through GetNPCOrMonsterMapCodeByID before pathing
                        // starts.
                        int nNPCID = AldaRix.GameEngine.Logic.Global.GetXElementAttributeInt(xmlYaBiao, GameConst.ATTR_TASK_NPCID);
                        NPCInfoVO npcInfo = ConfigNPCs.GetNPCVOByID(nNPCID);
                        int mapCode = Global.GetNPCOrMonsterMapCodeByID(npcInfo.MapCode);

                        Super.AutoFindRoad(mapCode, 3, nNPCID, 1/*NPC跳转是1*/);
                    }
                }
            }
#endregion
        };
        this.Container.Children.Add(ButtonIcon);
        ButtonIcon.Visibility = false;
        #endregion 按钮

        // The bitmap is taken after the children were added in InitializeComponent, so it contains
        // the empty text blocks.
        PanelImage.Width = Panel.Width;
        PanelImage.Height = Panel.Height;
        PanelImage.Source = new ImageBrush(Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));
    }

    /// <summary>
    /// 隐藏
    /// </summary>
    public void Hide()
    {
        // StopTimer also sets Visibility to false, so Hide hides the bar even when no timer is
        // running.
        StopTimer();
    }

    /// <summary>
    /// 显示
    /// </summary>
    public void Show()
    {
        Visibility = true;

        #region 结束押镖
        RoleData roleData = AldaRix.GameEngine.Logic.Global.Data.roleData;
        // Show assumes MyYaBiaoData is not null. If no XML node is found, the text and icon stay
        // as they were, but the image is still rendered again.
        XElement xmlYaBiao = AldaRix.GameEngine.Logic.Global.GetYaBiaoXmlNodeByID(roleData.MyYaBiaoData.YaBiaoID);
        if (null != xmlYaBiao)
        {
            string YaBiaoStr = String.Empty;
            string yabiaoName = AldaRix.GameEngine.Logic.Global.GetXElementAttributeStr(xmlYaBiao, "name");
            // Elapsed time is the corrected local clock minus StartTime. Per the seconds
            // conversion in Timer_Tick, both values are in milliseconds.
            if (AldaRix.GameEngine.Logic.Global.GetCorrectLocalTime() - AldaRix.GameEngine.Logic.Global.Data.roleData.MyYaBiaoData.StartTime
                >= AldaRix.GameEngine.Logic.Global.MaxYaBiaoTicks)
            {
                YaBiaoStr = Global.GetLang("已超时");
                YaBiaoHint.TextColor = new SolidColorBrush(ColorSL.FromArgb(255, 255, 0, 0));

                ButtonIcon.BodySource = new ImageBrush(Global.GetGameResImage("1076016-1"));
                ButtonIcon.NewSource = new ImageBrush(Global.GetGameResImage("1076016-1"));
                ButtonIcon.Tip = StringUtil.substitute(Global.GetLang("重新接取押镖任务"), yabiaoName);

                UsedTime.Visibility = false;
                ButtonIcon.Visibility = true;
                ButtonIcon.Tag = 0;
            }
            else
            {
                // A State of zero or below means the escort has not yet set out. TakeGoods then
                // chooses between the two status texts.
                int State = AldaRix.GameEngine.Logic.Global.Data.roleData.MyYaBiaoData.State;
                if (State <= 0)
                {
                    if (AldaRix.GameEngine.Logic.Global.Data.roleData.MyYaBiaoData.TakeGoods <= 0)
                    {
                        YaBiaoStr = Global.GetLang("未取货");
                    }
                    else
                    {
                        YaBiaoStr = Global.GetLang("已取货");
                    }
                    YaBiaoHint.TextColor = new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0));

                    ButtonIcon.Visibility = false;
                    ButtonIcon.Tag = 1;
                    // Only this branch starts the countdown; the other branches leave any running
                    // timer untouched.
                    UsedTime.Visibility = true;

                    //开启押镖用时定时器
                    StartTimer();
                }
                else
                {
                    YaBiaoStr = Global.GetLang("押送中");
                    YaBiaoHint.TextColor = new SolidColorBrush(ColorSL.FromArgb(255, 255, 0, 0));

                    ButtonIcon.BodySource = new ImageBrush(Global.GetGameResImage("1076016-1"));
                    ButtonIcon.NewSource = new ImageBrush(Global.GetGameResImage("1076016-1"));
                    ButtonIcon.Tip = StringUtil.substitute(Global.GetLang("请驾送镖车到{0}处"), yabiaoName);
                    UsedTime.Visibility = false;
                    ButtonIcon.Visibility = true;
                    ButtonIcon.Tag = 0;
                }
            }
            YaBiaoHint.Text = StringUtil.substitute(Global.GetLang("第{0}次押镖({1})"), yabiaoName, YaBiaoStr);
            // The icon is placed 10 px right of the hint's measured width and 12 px above its top,
            // so it moves with the length of the text.
            Canvas.SetLeft(ButtonIcon, Canvas.GetLeft(YaBiaoHint) + YaBiaoHint.RealSize.Width + 10);
            Canvas.SetTop(ButtonIcon, Canvas.GetTop(YaBiaoHint) - 12);
        }
        #endregion 结束押镖

        PanelImage.Width = Panel.Width;
        PanelImage.Height = Panel.Height;
        PanelImage.Source = new ImageBrush(Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));
    }

    /// <summary>
    /// 押镖定时器更新
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Timer_Tick(object sender, object e)
    {
        double Time = Global.GetCorrectLocalTime() - Global.Data.roleData.MyYaBiaoData.StartTime;
        // These two checks match Show's timed-out and under-way branches. Once either holds, the
        // countdown stops and subscribers receive ID 2.
        if (Time >= Global.MaxYaBiaoTicks)
        {
            Hide();
            if (null != DPSelectedItem)
            {
                DPSelectedItem(this, new DPSelectedItemEventArgs() { ID = 2, IDType = 0 });
            }
            return;
        }

        if (Global.Data.roleData.MyYaBiaoData.State > 0)
        {
            Hide();
            if (null != DPSelectedItem)
            {
                DPSelectedItem(this, new DPSelectedItemEventArgs() { ID = 2, IDType = 0 });
            }
            return;
        }

        // The remaining time is clamped at zero and converted to seconds. For example, 474500
        // remaining becomes 474.5, which is then split into Time / 60 and Time % 60 for the
        // minutes and seconds fields.
        Time = Math.Max(0, Global.MaxYaBiaoTicks - Time);
        Time /= 1000; //转化为秒

        UsedTime.Text = StringUtil.substitute(Global.GetLang("剩余时间：{0}:{1}"), Global.FormatStr("{0:D2}", Time / 60), Global.FormatStr("{0:D2}", Time % 60));

        PanelImage.Width = Panel.Width;
        PanelImage.Height = Panel.Height;
        PanelImage.Source = new ImageBrush(Super.GetCanvasImage(Panel, PanelImage.Width, PanelImage.Height));
    }

    /// <summary>
    /// 停止定时器
    /// </summary>
    private void StopTimer()
    {
        if (Timer != null)
        {
            // Setting Tick to null before Stop detaches the handler, so a stopped timer cannot
            // call Timer_Tick again.
            Timer.Tick = null;
            Timer.Stop();
            Timer = null;
        }
        Visibility = false;
    }

    /// <summary>
    /// 启动定时器
    /// </summary>
    private void StartTimer()
    {
        // Any existing timer is dropped first, so repeated calls to Show never stack timers.
        if (Timer != null)
        {
            Timer.Tick = null;
            Timer.Stop();
            Timer = null;
        }

        Timer = new DispatcherTimer("Timer_Restore");
        // The one-second interval matches the seconds resolution of the countdown text.
        Timer.Interval = TimeSpan.FromSeconds(1);
        Timer.Tick = Timer_Tick;
        Timer.Start();
    }

    /// <summary>
    /// Subscribers receive ID 1 from an icon click and ID 2 from the timer, with IDType always 0.
    /// </summary>
    public DPSelectedItemEventHandler DPSelectedItem;
}
