using AldaRix.GameEngine.Logic;
using Server.Data;
using UnityEngine;
using Xunit;

/// <summary>The GM panel's actions and the handlers of OBVILIO, PlayData and EvbeMex PlayZone.cs.</summary>
public class PlayZoneDebugTests : GameTest
{
    [Fact]
    public void Gm_panel_buttons_do_what_their_fields_say()
    {
        EnterGame("gus", "Gus");
        OpenGmPanel();
        Input("type #17 60");
        Input("click 设置级别");
        WaitForCommand("517 1005:@legend Gus level 60 0");
        Input("type #28 1200");
        Input("type #29 2");
        Input("click GM发放道具");
        WaitForCommand("517 1005:@legend Gus additem 1200 2 0 0 0 0 0");
        Input("click 后退");
        Assert.Equal(500, Global.Data.roleData.PosX);
        Input("click 测试消息框");
        Assert.True(Shows("这是一条测试消息"));
        Assert.DoesNotContain("[设置级别]", UnityHost.Program.Screen());
    }

    [Fact]
    public void Results_dungeon_pass_and_task_jump_through_the_panel()
    {
        EnterGame("bob", "Bob");
        OpenGmPanel();
        Input("click 显示结算");
        Assert.Equal("嘤嘤哦元翁", Object.FindObjectOfType<LuolanchengzhanResultPart>().Result.BHName);
        Input("click 副本通关");
        Input("wait 3.1");
        Assert.True(Shows("总分1950"));
        OpenGmPanel();
        Input("type #20 1002");
        Input("click 直接跳到任务编号");
        Input("wait 0.6");
        WaitForCommand("142 1002:1001");
    }

    [Fact]
    public void Another_roles_exchange_request_agreed_opens_the_trade()
    {
        EnterGame();
        Server.Push(212, "1002:Bob:1:7");
        WaitFor("Bob请求与你交易");
        Input("click 确定");
        WaitForCommand("212 1001:1002:3:7");
        Assert.Equal(7, Global.Data.ExchangeID);
        WaitFor(() => Object.FindObjectOfType<PlayerTradingPart>() != null, "交易");
        Input("select PlayerTradingPart 1 -1");
        Assert.Null(Object.FindObjectOfType<PlayerTradingPart>());
    }

    [Fact]
    public void Dungeon_entry_answers_go_to_the_server()
    {
        EnterGame();
        Zone.ShowFuBenEnterDialog(9, 3);
        Input("click 进入");
        WaitForCommand("519 1001:9:3");
    }

    [Fact]
    public void The_emperors_choice_of_concubine_is_refused()
    {
        EnterGame();
        Server.Push(701, "1002:Bob:5");
        WaitFor("Bob选你为皇妃");
        Input("click 拒绝");
        WaitForCommand("520 1001:1002:Bob:5:0");
    }
}
