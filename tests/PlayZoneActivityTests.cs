using AldaRix.GameEngine.Logic;
using AldaRix.GameFramework.Logic;
using UnityEngine;
using Xunit;

/// <summary>The main screen's activity icons, settings, stall, marriage and relic windows (PlayZone.ActivityIcons.cs, PlayZone.ActivityHandlers.cs).</summary>
public class PlayZoneActivityTests : GameTest
{
    [Fact]
    public void Activity_icons_open_their_window_once_and_hide_where_it_says()
    {
        EnterGame();
        Input("click 节日");
        Input("click 节日");
        // The icon is clicked twice above, yet exactly one title line must exist, so a second
        // click does not open a second window.
        Assert.Single(Screen(), "| 节日活动");
        Input("select JieriHuodongPart 0 0");
        // The window's choice hides the icon as well: no screen line equals the icon's label
        // afterwards.
        Assert.False(Shows("节日"));
    }

    [Fact]
    public void The_gift_bag_icons_open_the_gift_bags_on_their_page()
    {
        EnterGame();
        Input("click 礼包4");
        // Each gift-bag icon sends its own command number; X closes the first window before the
        // second icon is tried.
        WaitForCommand("314 1001");
        Input("click X");
        Input("click 礼包5");
        WaitForCommand("315 1001");
    }

    [Fact]
    public void The_first_world_shows_the_map_again_on_its_choice()
    {
        EnterGame("gus", "Gus");
        Input("click 仙境");
        // While the first-world window is up, the map's NPC line is absent; its choice brings it
        // back.
        Assert.False(Shows("村长"));
        Input("select FirstWorldPart 0 0");
        Assert.True(Shows("村长"));
    }

    [Fact]
    public void The_ring_is_refused_on_the_other_camps_map()
    {
        EnterGame("ivy", "DongYing");
        Input("click 传送戒指");
        Assert.True(Shows("处于副本地图或者战场状态不允许使用传送戒指"));
    }

    [Fact]
    public void System_settings_set_their_fields_pair_the_hidings_save_and_reload()
    {
        EnterGame();
        OpenSettings();
        Input("click Setting201");
        // Each Setting button flips one SysSetting field, so the music flag turns true and the
        // team auto-accept flag turns false.
        Assert.True(Global.Data.SysSetting.CloseGameMusic);
        Input("click Setting203");
        Assert.False(Global.Data.SysSetting.AutoAcceptTeamApply);
        Input("click Setting207");
        Assert.True(Shows("隐藏"));
        Input("click Setting305");
        // Settings 305 and 306 exclude each other: 305 sets the status hiding and clears the
        // ChiBang hiding, and 306 sets the ChiBang hiding and clears both the status hiding and
        // HideOtherRoles.
        Assert.True(Global.Data.SysSetting.HideOtherRolesStatus && !Global.Data.SysSetting.HideOtherRolesChiBangStatus);
        Input("click Setting306");
        Assert.True(!Global.Data.SysSetting.HideOtherRoles && Global.Data.SysSetting.HideOtherRolesChiBangStatus && !Global.Data.SysSetting.HideOtherRolesStatus);
        Input("select SystemSettingPart 106 0");
        Assert.False(Shows("[x] 关闭音乐"));
        // Choice 106 closes the window and stores SysSetting as XML under the PlayerPrefs key
        // SysSetting, where the music flag set above must read true.
        Assert.Contains("<CloseGameMusic>true</CloseGameMusic>", PlayerPrefs.GetString("SysSetting"));
        OpenSettings();
        Input("select SystemSettingPart 101 0");
        WaitFor("账号登录");
    }

    [Fact]
    public void The_love_token_opens_the_wedding_whose_date_is_picked_and_the_love_dungeon()
    {
        EnterGame("gus", "Gus");
        Input("click 角色菜单");
        Input("click 爱情");
        Input("select MarryLoveTockenPart 3 0");
        Input("click SelectDate");
        Input("type Date 2027-5-20");
        Input("select SelectDatePart 1 0");
        // The typed date 2027-5-20 is shown padded as 2027-05-20, and picking it leaves only one
        // date title line.
        Assert.Single(Screen(), "| 选择日期");
        Assert.True(Shows("2027-05-20"));
        Input("select MarryLoveTockenPart 4 0");
        Assert.False(Shows("爱情信物"));
        Assert.True(Shows("爱情副本"));
        Input("click 活动菜单");
        Input("click 竞技场");
        Input("select ArenaPart 0 0");
        Assert.False(Shows("竞技场"));
        Assert.True(Shows("排行榜"));
    }

    [Fact]
    public void Exchange_invite_and_result_windows_close_on_their_choice_and_becoming_stronger_leads_the_guide()
    {
        EnterGame();
        Input("click 交易所");
        Input("select JiaoYiSuoPart -1 0");
        Assert.Single(Screen(), "| 交易所");
        Input("click 邀请");
        Input("select InvitePart 2 0");
        Assert.True(Shows("截图已分享"));
        Assert.Single(Screen(), "| 邀请");
        OpenGmPanel();
        Input("click 显示结算");
        Input("select LuolanchengzhanResultPart 1 0");
        Assert.False(Shows("落岚城战结果"));
        Input("click 我要变强");
        Input("select BianQiangPart 1536 0");
        Assert.Single(Screen(), "| 我要变强");
    }

    [Fact]
    public void The_stall_starts_with_its_name_and_time_and_relic_windows_send_their_choices()
    {
        EnterGame("gus", "Gus");
        Input("click 摆摊");
        Input("select StallPart 2 0");
        Input("type OutLineHours 3");
        Input("select StallOutLineSetPart 2 0");
        // The stall name is the role's name followed by 的摊位; Gus's commands carry 1005 where
        // alice's carry 1001.
        WaitForCommand("342 1005:Gus的摊位:1");
        Assert.True(Shows("3小时"));
        Assert.False(Shows("离线摆摊"));
        Input("select StallPart 0 0");
        Assert.False(Shows("Gus的摊位"));
        Input("click 摆摊");
        Input("select StallPart 2 0");
        Input("select StallOutLineSetPart 2 0");
        // Opened again without typing OutLineHours, the stall shows 0 hours rather than the 3
        // typed before.
        Assert.True(Shows("0小时"));
        Input("select StallPart 0 0");
        Input("click 活动菜单");
        Input("click 节日活动");
        Input("select MergedActivityPart 8 0");
        Input("select EveryDayHuodongPart 1 0");
        WaitForCommand("501 1005:0");
        OpenGuardStatue();
        Input("click 可用战斥列表");
        Input("select AvailableSoulGuardPart 1 0 Data=守护战斥");
        WaitForCommand("125 1005:1:1:3001:1:0:1:0:");
        Assert.False(Shows("可用战斥"));
    }
}
