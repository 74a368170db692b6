using AldaRix.GameFramework.Logic;
using Xunit;

/// <summary>The bag, team, battle, pop-up menu, prayer and award windows (J2ME PlayZone.cs).</summary>
public class PlayZoneTeamTests : GameTest
{
    [Fact]
    public void Menus_team_requests_battle_prayer_and_awards()
    {
        EnterGame();
        Input("click 物品菜单");
        Input("click 强化");
        Assert.True(Shows("强化") && !Shows("装备传承"));
        Input("click RoleName");
        Input("click 人物属性");
        Assert.True(Shows("属性"));
        Zone.ShowFormatedRoleMenu("Bob");
        Input("click 加为好友");
        WaitForCommand("213 1001:-1:Bob:0");
        Zone.ShowTeamRequestWindow(new TeamUIItem { OtherRoleID = 1002, TeamCmd = 4 });
        Input("click CloseButton");
        WaitForCommand("214 1001:5:1002:0");
        Assert.False(Shows("组队申请"));
        Zone.ShowBattleHintWindow();
        Input("select BattleHintPart 1 0");
        WaitForCommand("509 1001:4:0");
        Zone.ShowChengJiuAwardWindow();
        Choose<ChengJiuAwardPart>(new DPSelectedItemEventArgs { IDType = 1, ID = 7 });
        WaitForCommand("511 1001:7");
        Zone.ShowQiFuWindow(false);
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
}
