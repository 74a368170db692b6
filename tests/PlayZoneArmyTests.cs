using AldaRix.GameEngine.Logic;
using AldaRix.GameFramework.Logic;
using UnityEngine;
using Xunit;

/// <summary>The army, rebirth, award and recycle windows (PlayZone.ArmyHandlers.cs).</summary>
public class PlayZoneArmyTests : GameTest
{
    [Fact]
    public void Army_rebirth_blood_castle_award_and_the_rebirth_prompt()
    {
        EnterGame("gus", "Gus");
        Input("click 角色菜单");
        Input("click 军团");
        Input("select ArmyGroupCreatPart 10 0 Index=10");
        Input("select ArmyGroupPart 0 0 Index=12");
        // The army window's choice leaves the ShenQingLst line on the screen.
        Assert.True(Shows("ShenQingLst"));
        Input("click 角色菜单");
        Input("click 角色转生");
        Input("select RebirthFirstPart 0 0 Type=4");
        // Rebirth choice Type=4 closes the first rebirth window, and Type=1 in the main window
        // leads back to it and closes the main one.
        Assert.Null(Object.FindObjectOfType<RebirthFirstPart>());
        Input("select RebirthMainPart 1 0 Type=1");
        Assert.NotNull(Object.FindObjectOfType<RebirthFirstPart>());
        Assert.Null(Object.FindObjectOfType<RebirthMainPart>());
        OpenGmPanel();
        Input("click 血色城堡");
        Assert.True(Shows("成功") && Shows("积分 999") && Shows("经验 5252525") && Shows("最佳 猜的"));
        Input("select SelectablePart 1 0");
        // Choice 1 sends 505 and leaves the award window open; choice -1 then closes it.
        WaitForCommand("505 1005:0");
        Input("select SelectablePart -1 0");
        Assert.False(Shows("血色城堡奖励"));
        Input("click HintQueueIcon");
        Input("click ZhuanShengPrompting");
        Input("select ZhuanShengPromptPart 1 0");
        // Refusing the rebirth prompt sets the flag in the role's data and stores it as 1 in
        // PlayerPrefs, so it outlives the session.
        Assert.True(Global.Data.ZSPSetting.DontPromptingZhuanSheng);
        Assert.False(Shows("转生提示"));
        Assert.Equal(1, PlayerPrefs.GetInt("DontPromptingZhuanSheng"));
    }

    [Fact]
    public void The_bags_recycle_button_opens_the_recycle_that_recycles_all()
    {
        EnterGame();
        Input("click 系统菜单");
        Input("click 背包");
        Input("click Huishou");
        Input("select RecyclePart 1 0");
        // Recycle choice 1 swaps the recycle window for the pet recycle one; choice -1 recycles
        // everything with command 503 and closes it.
        Assert.True(Shows("回收宠物") && Object.FindObjectOfType<RecyclePart>() == null);
        Input("click Huishou");
        Input("select RecyclePart -1 0");
        WaitForCommand("503 1001:1");
        Assert.Null(Object.FindObjectOfType<RecyclePart>());
    }

    [Theory]
    [InlineData("军团任务", "ArmyGroupRenWuPart 0 0")]
    [InlineData("幸运抽奖", "XingyunChoujiangPart 1 0")]
    [InlineData("荣耀殿堂", "SelectablePart 0 0 Type=0")]
    [InlineData("跨服掠夺", "KuaFuPlunderPart 0 0 Type=0")]
    [InlineData("掠夺服务器", "KuaFuPlunderSeverListPart 0 0 Type=0")]
    [InlineData("掠夺竞标", "KuaFuPlunderBiddingPart 0 0 Type=0")]
    [InlineData("服务器信息", "KuaFuPlunderServerInFPart 0 0 Type=0")]
    [InlineData("视频预览", "ActivityCommonShiPinPreviewPart 13 0 Type=1")]
    [InlineData("规则", "SelectablePart 0 0")]
    [InlineData("觉醒商店", "SelectablePart 0 0")]
    [InlineData("选择出战", "SelectablePart 0 0")]
    [InlineData("掠夺次数", "SelectablePart 0 0 Type=0")]
    [InlineData("要塞", "FortressPart 0 0")]
    public void The_function_menu_opens_the_window_and_its_choice_closes_it(string title, string close)
    {
        // Each row names a function-menu title and the select line that closes its window; the
        // title must be a whole screen line after the click and gone after the choice.
        EnterGame();
        Input("click 功能菜单");
        Input("click " + title);
        Assert.True(Shows(title));
        Input("select " + close);
        Assert.False(Shows(title));
    }

    [Fact]
    public void The_camps_window_leads_to_the_secret_cave_and_its_fight()
    {
        EnterGame();
        Input("click 功能菜单");
        Input("click 势力");
        Input("select ShiLiSelectPart 2 0 Type=2");
        // Choice 2 replaces the camp window with the secret cave; the whole-line match tells 势力
        // apart from 势力秘洞.
        Assert.True(Shows("势力秘洞") && !Shows("势力"));
        Input("select ShiLiMiDongMainPart 1 0 Type=2");
        Assert.True(Shows("秘洞奖励"));
        Input("select ShiLiMiDongMainPart 2 0 Type=2");
        Input("select ShiLiMiDongChoseFightPart 0 0 Type=2");
        Assert.False(Shows("秘洞出战") || Shows("势力秘洞"));
    }

    [Fact]
    public void The_angel_temple_opens_its_encouragement()
    {
        EnterGame();
        Input("click 功能菜单");
        Input("click 天使神殿");
        Assert.True(Shows("天使神殿鼓舞"));
    }

    [Fact]
    public void The_cross_server_countdown_enters_the_illusion()
    {
        EnterGame();
        Server.Push(704, "");
        WaitFor("跨服倒计时");
        Input("select KuafuDaojishiPart 1 0");
        // Choice 1 sends 508 with 1 and keeps the box; choice 0 sends 508 with 0 and closes it.
        WaitForCommand("508 1001:1");
        Input("select KuafuDaojishiPart 0 0");
        WaitForCommand("508 1001:0");
        Assert.False(Shows("跨服倒计时"));
    }

    [Theory]
    [InlineData(705, "比赛结果", "CompetitionResultPart 0 0 Type=0")]
    [InlineData(706, "掠夺奖励", "KuaFuPlunderAwardPart 0 0 Type=0")]
    [InlineData(709, "要塞精灵奖励", "YaoSaiJingLingBattleAwardsPart 0 0")]
    public void The_servers_result_shows_and_its_choice_closes_it(int cmd, string title, string close)
    {
        // Each row pairs a pushed command with the window title it opens and the choice that
        // closes it.
        EnterGame();
        Server.Push(cmd, "");
        WaitFor(title);
        Input("select " + close);
        Assert.False(Shows(title));
    }

    [Fact]
    public void The_lucky_draws_award_is_fetched()
    {
        EnterGame();
        Server.Push(708, "");
        WaitFor("抽奖奖励");
        Input("select XingyunChoujiangAwardPart 1 0");
        WaitForCommand("502 1001");
    }

    [Fact]
    public void The_towers_pass_goes_on_to_the_next_trial()
    {
        EnterGame();
        Server.Push(707, "");
        WaitFor("通关");
        // Choice 201 asks the server for the next floor with command 370 and closes the pass
        // window.
        Input("select PataPassPart 201 0");
        WaitForCommand("370 1001");
        Assert.False(Shows("通关"));
    }

    [Fact]
    public void The_meditation_award_is_fetched_or_leads_to_the_meditation()
    {
        EnterGame();
        Server.Push(507, "");
        WaitFor("冥想奖励");
        Input("select MingXiangAwardBar 1 0");
        WaitForCommand("507 1001:0");
        // Choice 1 fetches the meditation award; choice 2 swaps the award window for the
        // meditation one.
        Input("select MingXiangAwardBar 2 0");
        Assert.True(Shows("冥想") && !Shows("冥想奖励"));
    }

    [Fact]
    public void A_god_stone_got_leads_to_the_god_stones()
    {
        EnterGame();
        Server.Push(710, "");
        WaitFor("获得神石");
        Input("select GetShenShiPart 22 0");
        Assert.True(Shows("神石") && !Shows("获得神石"));
    }
}
