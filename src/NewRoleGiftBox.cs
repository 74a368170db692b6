/*
 * Shows a gift box for the role's next growth step, with a countdown label beneath it. InitBox
 * builds the box icon and the label, and must run first because the other methods use both.
 * ProcessNewStep reads the next step's wait time from roleinit.xml and shows or hides the widget.
 * ProcessStepTime, called repeatedly, updates the countdown against the role's StepTime. When the
 * wait runs out, the icon is enabled with the open-box image and DPSelectedItem fires; clicking
 * the enabled icon sends the step gift request.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameEngine.SilverLight;
using Server.Data;
using Server.Tools;
using AldaRix.GameEngine.Logic;
using System.Xml.Linq;
using AldaRix.GameEngine.Network;
using AldaRix.GameFramework.Logic;

public class NewRoleGiftBox : UserControl
{
    public NewRoleGiftBox() : base()
    {

    }
    protected override void InitializeComponent()
    {

    }
    /// <summary>
    /// Sends the same request as a click, but only while the icon is enabled; unlike a click, it
    /// leaves the icon enabled and its image unchanged.
    /// </summary>
    public void GetGift()
    {
        if (GiftIcon.EnableIcon == false)
        {
            return;
        }
        GameInstance.Game.SpriteGeNewStepGift(Global.Data.roleData.NewStep);
    }
    GIcon GiftIcon;
    GTextBlockOutLine GiftTimeHint;
    public void InitBox()
    {
        heziGuan = new ImageBrush(Global.GetGameResImage("UiX/NewRole/hezi_guan.png"));
        heziKai = new ImageBrush(Global.GetGameResImage("UiX/NewRole/hezi_kai.png"));

        GIcon icon = U3DUtils.NEW<GIcon>();
        icon.Width = 48;
        icon.Height = 48;
        icon.BodySource = heziGuan;
        icon.DisableBodySource = heziGuan;
        icon.TipType = 4;
        icon.Tip = "成长系统,开启后说可以获得奖励";
        Container.Children.Add(icon);
        GiftIcon = icon;

        GiftIcon.MouseLeftButtonDown = delegate(object sender, MouseEvent e)
        {
        };
        // The icon is disabled and set to the closed image before the request goes out, so later
        // clicks return early at the EnableIcon check.
        GiftIcon.MouseLeftButtonUp = delegate(object s, MouseEvent e)
        {
            if (((GIcon)s).EnableIcon == false)
            {
                return;
            }
            ((GIcon)s).EnableIcon = false;
            ((GIcon)s).BodySource = heziGuan;
            GameInstance.Game.SpriteGeNewStepGift(Global.Data.roleData.NewStep);
        };
        GiftTimeHint = new GTextBlockOutLine(String.Empty, -1, -1, 0, -1, -1);
        GiftTimeHint.width = 100;
        GiftTimeHint.TextColor = new AldaRix.GameEngine.SilverLight.SolidColorBrush(AldaRix.GameEngine.SilverLight.ColorSL.FromArgb(255, 0, 255, 0));
        GiftTimeHint.IsHitTestVisible = false;
        Canvas.SetLeft(GiftTimeHint, 0);
        Canvas.SetTop(GiftTimeHint, 50);
        Container.Children.Add(GiftTimeHint);
    }
    /// <summary>
    /// -1 means the NewStep entries have not been counted yet; once counted, the value is cached
    /// and reused.
    /// </summary>
    int totalStepNum = -1;
    /// <summary>
    /// Wait for the next step, in seconds; zero or less stops ProcessStepTime from doing anything.
    /// </summary>
    int ThisStepTime;
    double LastStepTimeTicks = 0;
    public DPSelectedItemEventHandler DPSelectedItem;
    /// <summary>
    /// Resets the icon to disabled, then looks up the NewStep element whose id is the role's
    /// NewStep plus one. For example, with 5 entries, NewStep 2 reads id "3", while NewStep 5 hides
    /// the widget and returns false.
    /// </summary>
    public bool ProcessNewStep()
    {
        GiftIcon.HintDecoType = -1;
        GiftIcon.EnableIcon = false;
        //获取玩家数据
        RoleData role = Global.Data.roleData;
        int step = role.NewStep;
        //获取配置
        XElement roleInitXml = Global.GetIsolateResXml("roleinit.xml");
        if (null == roleInitXml)
        {
            Visibility = false;
            return false;
        }
        if (totalStepNum == -1)
        {
            List<XElement> xmlList = Global.GetXElementList(roleInitXml, "NewStep");
            totalStepNum = xmlList.Count;
        }

        if (step + 1 > totalStepNum)
        {
            Visibility = false;
            return false;
        }
        XElement xe = Global.GetXElement(roleInitXml, "NewStep", "id", "" + (step + 1));
        if (null == xe)
        {
            Visibility = false;
            return false;
        }
        // LastTime is in minutes and is clamped at 0, then converted to seconds, so 3 becomes 180.
        ThisStepTime = Global.GMax(Global.GetXElementAttributeInt(xe, "LastTime"), 0);
        ThisStepTime = ThisStepTime * 60;
        Visibility = true;
        GiftTimeHint.TextColor = new AldaRix.GameEngine.SilverLight.SolidColorBrush(AldaRix.GameEngine.SilverLight.ColorSL.FromArgb(255, 0, 255, 0));
        // Resetting colorIndex makes the flashing start on green.
        colorIndex = 0;
        return true;
    }
    AldaRix.GameEngine.SilverLight.ImageBrush heziKai;
    AldaRix.GameEngine.SilverLight.ImageBrush heziGuan;
    int colorIndex = 0;
    public void ProcessStepTime()
    {
        if (Visibility == false)
        {
            return;
        }
        if (ThisStepTime <= 0)
        {
            return;
        }
        double nowTicks = Global.GetCorrectLocalTime();
        // Times are in milliseconds, so the countdown updates at most once per second.
        if (nowTicks - LastStepTimeTicks < 1000)
        {
            return;
        }
        LastStepTimeTicks = nowTicks;
        //时间过长需要取整数再计算
        int secs = (int)((nowTicks - Global.Data.roleData.StepTime) / 1000);
        if (secs >= ThisStepTime)
        {
            //先发消息
            if (GiftIcon.EnableIcon == false)
            {
                GiftIcon.HintDecoType = 4;
                GiftIcon.EnableIcon = true;
                GiftIcon.BodySource = heziKai;
                GiftTimeHint.Text = StringUtil.substitute(Global.GetLang("Global_0136"));
                if (DPSelectedItem != null)
                {
                    DPSelectedItem.Invoke(this, new DPSelectedItemEventArgs { ID = 1, IDType = 1, Tag = "NewRole_PassWaiting_First" });
                }
            }
            else
            {
                //闪烁效果
                if (colorIndex % 2 == 0)
                {
                    GiftTimeHint.TextColor = new AldaRix.GameEngine.SilverLight.SolidColorBrush(AldaRix.GameEngine.SilverLight.ColorSL.FromArgb(255, 0, 255, 0));
                }
                else
                {
                    GiftTimeHint.TextColor = new AldaRix.GameEngine.SilverLight.SolidColorBrush(AldaRix.GameEngine.SilverLight.ColorSL.FromArgb(255, 255, 0, 0));
                }
                colorIndex++;
                //等待gc 消息
            }
            return;
        }
        // Remaining seconds, split into minutes and seconds: with 180 and 65 elapsed, 115 shows as
        // 1 and 55.
        secs = ThisStepTime - secs;
        if (secs >= 0)
        {
            GiftTimeHint.Text = StringUtil.substitute(Global.GetLang("Global_0060"), Global.FormatStr("MM:SS", secs / 60), Global.FormatStr("MM:SS", secs % 60));
        }
    }

}
