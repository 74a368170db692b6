/*
 * Several tests start from Server.Push, wait with WaitFor until the pushed window shows, answer it
 * with a select input and then wait for the command that answer sends. Others open a window by
 * clicking through a menu and check the title text or part type after a closing choice.
 */
using AldaRix.GameFramework.Logic;
using Xunit;

/// <summary>The bag, team, battle, pop-up menu, prayer and award windows (PlayZone.TeamHandlers.cs).</summary>
public class PlayZoneTeamTests : GameTest
{
    [Fact]
    public void Item_and_leader_menus_open_their_windows()
    {
        EnterGame();
        Input("click 物品菜单");
        Input("click 强化");
        // The upgrade entry must open its own window without also showing the inheritance title.
        Assert.True(Shows("强化") && !Shows("装备传承"));
        Input("click RoleName");
        Input("click 人物属性");
        Assert.True(Shows("属性"));
    }

    [Fact]
    public void A_team_invitation_agreed_leaves_the_list_and_closing_refuses_the_rest()
    {
        EnterGame();
        Server.Push(214, "4:1002:Bob");
        Server.Push(214, "4:1003:Dan");
        WaitFor("Dan");
        // The Tag= argument picks the row the choice applies to, here the first invitation pushed.
        Input("select Team_Part_Request 0 1 Tag=Bob");
        WaitForCommand("214 1001:7:1002:0");
        Assert.False(Shows("Bob"));
        // Closing must refuse the invitation that is left, and the next assertion checks that no
        // refusal went out for the agreed one and that the window is gone.
        Input("click CloseButton");
        WaitForCommand("214 1001:5:1003:0");
        Assert.True(!Server.Received.Contains("214 1001:5:1002:0") && !Shows("组队申请"));
    }

    [Fact]
    public void The_battle_and_arena_calls_are_joined_or_closed()
    {
        EnterGame();
        // An empty payload is enough to raise each call window; the battle choice sends a command,
        // while the arena choice only closes its window.
        Server.Push(509, "");
        WaitFor("战场");
        Input("select BattleHintPart 1 0");
        WaitForCommand("509 1001:4:0");
        Server.Push(510, "");
        WaitFor("竞技场");
        Input("select ArenaBattleHintPart 2 0");
        Assert.False(Shows("竞技场"));
    }

    [Fact]
    public void An_achievement_reached_fetches_its_award()
    {
        EnterGame();
        // The pushed "7" is shown as the achievement number, and the choice sends the same number
        // back.
        Server.Push(711, "7");
        WaitFor("成就 7");
        Input("select ChengJiuAwardPart 7 1");
        WaitForCommand("511 1001:7");
    }

    [Fact]
    public void The_role_window_opens_the_prayer_and_its_explanation()
    {
        EnterGame();
        Input("click 角色菜单");
        Input("click 角色属性");
        // The role window's choice "-2 17" opens the prayer window; in the prayer window choice 4
        // shows its explanation and -1 closes it.
        Input("select GamePayerRolePart -2 17");
        Input("select QiFuPart 4 0");
        Assert.True(Shows("祈福说明"));
        Input("select QiFuPart -1 0");
        Assert.False(Shows("祈福"));
    }

    [Fact]
    public void Recycling_exceptions_ranks_equip_upgrade_and_gift_icons_reach_their_handlers()
    {
        EnterGame();
        Input("click 快捷");
        Input("click 回收装备");
        Input("select YijianChushouPart 0 0");
        Assert.Null(UnityEngine.Object.FindObjectOfType<YijianChushouPart>());
        Input("click 异常");
        Input("select ViewExceptionPart 0 0");
        Assert.False(Shows("异常信息"));
        Input("click 排行");
        // Choosing 1002 in the ranking sends that number in the awaited command.
        Input("select SortListPart 1002 1");
        WaitForCommand("211 1001:1002");
        Input("click 物品菜单");
        Input("click 装备升级");
        Input("select EquipUpgradePart 0 1");
        Assert.False(Shows("装备升级"));
        Input("click 首充大礼");
        Input("click 激情回馈");
        Input("click 月度大转盘");
        Assert.True(UnityEngine.Object.FindObjectOfType<ShouChongDaLiPart>() != null && UnityEngine.Object.FindObjectOfType<JiqinHuikuiPart>() != null
            && UnityEngine.Object.FindObjectOfType<YueduDazhunpanPart>() != null);
    }

    [Fact]
    public void The_function_menu_opens_the_points_recycle_team_options_and_refining()
    {
        EnterGame();
        Input("click 功能菜单");
        Input("click 积分回收");
        Input("select JiFenHuiShouPart -1 0");
        Assert.False(Shows("积分回收"));
        Input("click 功能菜单");
        Input("click 组队设置");
        // GetThingOpt=1 goes along with the choice, and the awaited command has to carry the
        // expected option values.
        Input("select TeamOptionPart 1 0 GetThingOpt=1");
        WaitForCommand("214 1001:1:1:0");
        Input("click 功能菜单");
        Input("click 提炼");
        Input("click CloseButton");
        Assert.False(Shows("提炼"));
    }
}
