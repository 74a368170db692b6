/*
 * Uses the GM panel, opened through OpenGmPanel with the settings that allow it, to set levels,
 * give goods, show result windows and jump tasks, and answers server-pushed requests from other
 * roles. GM actions go out as 517 commands whose text is built from the role's name and the typed
 * #-numbered fields. The panel is opened again before each of its actions.
 */
using AldaRix.GameEngine.Logic;
using Server.Data;
using UnityEngine;
using Xunit;

/// <summary>The GM panel's actions and the handlers of PlayZone.DebugTests.cs, DebugTools.cs and DebugFilters.cs.</summary>
public class PlayZoneDebugTests : GameTest
{
    [Fact]
    public void Gm_panel_buttons_do_what_their_fields_say()
    {
        EnterGame("gus", "Gus");
        OpenGmPanel();
        Input("type #17 60");
        Input("click 设置级别");
        // Level 60, typed in field #17, is sent as a legend command naming the role Gus.
        WaitForCommand("517 1005:@legend Gus level 60 0");
        Input("type #28 1200");
        Input("type #29 2");
        Input("click GM发放道具");
        // Fields #28 and #29 become the two numbers after additem, followed by zeros.
        WaitForCommand("517 1005:@legend Gus additem 1200 2 0 0 0 0 0");
        Input("click 后退");
        // The back button moves the role to PosX 500.
        Assert.Equal(500, Global.Data.roleData.PosX);
        Input("click 测试消息框");
        Assert.True(Shows("这是一条测试消息"));
        Input("click 取消");
        Assert.False(Shows("这是一条测试消息"));
        Assert.DoesNotContain("[设置级别]", UnityHost.Program.Screen());
    }

    [Fact]
    public void Results_dungeon_pass_and_task_jump_through_the_panel()
    {
        EnterGame("bob", "Bob");
        OpenGmPanel();
        Input("click 显示结算");
        Assert.True(Shows("嘤嘤哦元翁"));
        Input("click 副本通关");
        Input("wait 3.1");
        // Checked after 3.1 s of play, the pass result holds the fixed scores, gold and item.
        Assert.True(Shows("总分1950") && Shows("击杀得分1750/1750") && Shows("金币600000") && Shows("物品2003"));
        Input("select FuBenPassPart 0 0");
        Assert.False(Shows("总分1950"));
        OpenGmPanel();
        Input("click 恶魔广场");
        Assert.True(Shows("失败") && Shows("排名 999"));
        OpenGmPanel();
        Input("click 天庭寻宝");
        Assert.True(Shows("排名 1") && Shows("最后一击 ddd"));
        OpenGmPanel();
        Input("type #20 1002");
        Input("click 直接跳到任务编号");
        Input("wait 0.6");
        WaitForCommand("142 1002:1001");
        OpenGmPanel();
        Input("type #36 0");
        Input("type #37 青铜");
        Input("click 查找物品");
        // Searching with #37 set to 青铜 lists the matching goods in brackets on the raw screen.
        Assert.Contains("[青铜剑]", UnityHost.Program.Screen());
    }

    [Fact]
    public void Another_roles_exchange_request_agreed_opens_the_trade()
    {
        EnterGame();
        Server.Push(212, "1002:Bob:1:7");
        WaitFor("Bob请求与你交易");
        Input("click 确定");
        // Agreeing answers with the role's own number, Bob's 1002, 3, and the exchange number 7
        // from the push, which is also stored as ExchangeID.
        WaitForCommand("212 1001:1002:3:7");
        Assert.Equal(7, Global.Data.ExchangeID);
        WaitFor(() => Object.FindObjectOfType<PlayerTradingPart>() != null, "交易");
        Input("select PlayerTradingPart 1 -1");
        Assert.Null(Object.FindObjectOfType<PlayerTradingPart>());
    }

    [Fact]
    public void The_leagues_call_entered_goes_to_the_server()
    {
        EnterGame();
        Server.Push(504, "");
        WaitFor("进入");
        Input("click 进入");
        WaitForCommand("504 1001:0");
        Assert.False(Shows("战盟联赛"));
    }

    [Fact]
    public void The_emperors_choice_of_concubine_is_refused()
    {
        EnterGame();
        Server.Push(701, "1002:Bob:5");
        WaitFor("Bob选你为皇妃");
        Input("click 拒绝");
        // Refusing echoes the pushed fields with a trailing 0.
        WaitForCommand("520 1001:1002:Bob:5:0");
    }

    [Fact]
    public void The_wizard_panel_shows_an_achievement_and_the_power_of_worn_goods_and_emblems_are_set_by_level()
    {
        EnterGame();
        OpenGmPanel();
        Input("click 成就面板");
        Assert.True(Shows("name x100"));
        Input("click 智慧面板");
        Assert.True(ShowsPart("战力提升"));
        Input("type #25 1");
        Input("type #26 1");
        Input("type #27 300");
        Input("click 设置徽记");
        WaitForCommand("517 1001:@huiji 0 2 300");
    }

    [Fact]
    public void The_help_hint_shows_over_the_screen_until_clicked()
    {
        EnterGame();
        OpenGmPanel();
        Input("type #14 5");
        Input("click ShowHint");
        // The number in field #14 picks which help hint shows; clicking the hint removes it.
        Assert.True(Shows("帮助5"));
        Input("click 帮助5");
        Assert.False(Shows("帮助5"));
    }
}
