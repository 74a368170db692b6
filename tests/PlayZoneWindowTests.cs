using System.Collections.Generic;
using System.Linq;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using Server.Data;
using UnityEngine;
using Xunit;

public class PlayZoneWindowTests : GameTest
{
    readonly List<DPSelectedItemEventArgs> called = new List<DPSelectedItemEventArgs>();

    void Called(object s, DPSelectedItemEventArgs e)
    {
        called.Add(e);
    }

    [Fact]
    public void The_storages_close_on_their_choice_or_close_button()
    {
        EnterGame();
        Zone.ShowZaDanCangKuWindow(false);
        Input("select ZaDanCangKuPart -1 0");
        Assert.False(Shows("砸蛋仓库"));
        Zone.ShowJingLingCangKuWindow(false, false, BaoGuoMode.horseCangKu);
        Input("select JingLingCangKuPart 5 0");
        Assert.True(Shows("精灵仓库"));
        Input("click CloseButton");
        Assert.False(Shows("精灵仓库"));
    }

    [Fact]
    public void The_meditation_opens_the_recharge_or_closes()
    {
        EnterGame();
        Zone.ShowMingXiangWindow();
        Input("select MingXiangPart 1 0");
        Assert.True(Shows("充值") && Shows("冥想"));
        Input("select MingXiangPart 0 0");
        Assert.False(Shows("冥想"));
    }

    [Fact]
    public void The_server_line_and_market_tabs_ask_for_their_lists_and_a_line_is_changed_to()
    {
        EnterGame();
        Zone.ShowChangeServerLineWin();
        Input("click 服务器线路");
        WaitForCommand("330 1001");
        Input("select ChangeServerLinePart 2 1");
        WaitForCommand("331 1001:1");
        Assert.False(Shows("线路"));
        Zone.ShowMarketWin();
        Input("click 摆摊列表");
        WaitForCommand("340 1001");
        Input("click 物品列表");
        WaitForCommand("341 1001");
    }

    [Fact]
    public void The_anti_addiction_window_closes_only_in_mode_0()
    {
        EnterGame();
        Zone.ShowFangChenWindow(1);
        Input("click CloseButton");
        Assert.True(Shows("防沉迷"));
        Zone.CloseFangChenWindow();
        Zone.ShowFangChenWindow(0);
        Input("click CloseButton");
        Assert.False(Shows("防沉迷"));
    }

    [Fact]
    public void The_npc_script_dialog_runs_the_script_on_ok_and_closes_either_way()
    {
        EnterGame();
        Zone.ShowNPCScriptDialog(102, 7, "要听听消息吗？");
        Input("click 取消");
        Assert.False(Shows("要听听消息吗？"));
        Zone.ShowNPCScriptDialog(102, 7, "要听听消息吗？");
        Input("click 确定");
        WaitForCommand("320 1001:102:7");
        Assert.False(Shows("要听听消息吗？"));
        Assert.Single(Server.Received.FindAll(r => r.StartsWith("320")));
    }

    [Fact]
    public void The_dungeon_hint_enters_the_dungeon_or_leaves_it_on_closing()
    {
        EnterGame();
        Zone.ShowFuBenTiShiPartWindow(9);
        Input("select FuBenTiShiPart 1 0");
        WaitForCommand("350 1001:9");
        Assert.False(Shows("副本提示"));
        Zone.ShowFuBenTiShiPartWindow(9);
        Input("click CloseButton");
        WaitForCommand("351 1001");
        Assert.False(Shows("副本提示"));
    }

    [Fact]
    public void The_npc_menu_opens_its_task_or_asks_to_take_the_npc_away()
    {
        EnterGame();
        Zone.ShowNPCMenu(new NPCData { NPCID = 102, ExtensionID = 55 }, 1000);
        Input("click 任务");
        Assert.True(Shows("初入江湖"));
        Zone.ShowNPCMenu(new NPCData { NPCID = 102, ExtensionID = 55 }, 1000);
        Input("click 删除");
        WaitForCommand("352 1001:55:1");
    }

    [Fact]
    public void Using_goods_is_sent_when_confirmed()
    {
        EnterGame();
        Zone.ShowGoodsModifyBox(new GoodsData { Id = 3, GoodsID = 1200, GCount = 1 });
        Input("click 确定");
        WaitForCommand("125 1001:5:3:1200:0:0:1:0:");
        Assert.False(Shows("确定使用该物品？"));
    }

    [Fact]
    public void The_wedding_takes_the_date_chosen_and_closing_calls_back()
    {
        EnterGame("gus", "Gus");
        Input("click 角色菜单");
        Input("click 爱情");
        Input("select MarryLoveTockenPart 3 0");
        Input("select HunYanPart 2 0 EquipIDs=2027,5,20");
        Assert.True(Shows("2027-05-20"));
        Input("select HunYanPart 1 0");
        Assert.False(Shows("婚宴"));
        Assert.False(Shows("爱情信物"));
    }

    [Fact]
    public void The_number_keyboard_puts_the_number_into_the_label_and_closes()
    {
        EnterGame();
        UILabel label = new GameObject("Amount").AddComponent<UILabel>();
        Zone.ShowNumberKeyboardPart(label, Called);
        Input("select NumberKeyboardPart 25 1");
        Assert.Equal("25", label.text);
        Assert.Equal(25, called.Single().ID);
        Assert.False(Shows("数字键盘"));
    }

    [Fact]
    public void The_war_results_show_their_data()
    {
        EnterGame();
        LuoLanChengZhanResultInfo luoLan = new LuoLanChengZhanResultInfo();
        Zone.ShowLuolanchengzhanResultWindow(luoLan);
        Assert.Same(luoLan, Object.FindObjectOfType<LuolanchengzhanResultPart>().Result);
        LangHunLingYuAwardsData langHun = new LangHunLingYuAwardsData();
        Zone.ShowLangHunLingYuResultWindow(langHun);
        Assert.Same(langHun, Object.FindObjectOfType<LangHunLingYuResultPart>().Awards);
    }

    [Fact]
    public void The_arena_and_goods_windows_give_their_choice_and_close()
    {
        EnterGame();
        Zone.ShowTianTiJingSaiWindow();
        Input("select TianTiArenaPart 0 0");
        Assert.False(Shows("天梯竞赛"));
        Zone.ShowAvailableGoodsWindow(Called);
        Choose<AvailableGoodsPart>(new DPSelectedItemEventArgs { ID = 1, Data = "goods" });
        Assert.Equal(1000, called.Single().ID);
        Assert.Equal("goods", called.Single().Data);
        Assert.False(Shows("可用物品"));
    }

    [Fact]
    public void The_diamond_windows_call_back_and_close()
    {
        EnterGame();
        Zone.ShowFluorescentDiamondWindow(FluorescentOpenTypes.DiamondInlay);
        Zone.ShowDiamondUplevelWindow(Called);
        Input("select DiamondUplevelPart 101 0");
        Input("select DiamondUplevelPart 0 0");
        Assert.False(Shows("宝石升级"));
        Zone.ShowDiamondDigAnimationWindow(Called);
        Input("select DiamondDigAnimationPart 3 0");
        Assert.Equal(new[] { 101, 3 }, called.Select(c => c.ID));
        Input("click CloseButton");
        Assert.False(Shows("宝石挖掘") || Shows("萤石"));
    }

    [Fact]
    public void The_reload_message_reloads_the_game_from_its_start()
    {
        EnterGame();
        Zone.ShowReLoadMessageBox("需要重新加载");
        Input("click 重新加载");
        WaitFor("账号登录");
        Assert.False(Shows("Alice"));
    }

    [Fact]
    public void The_low_power_window_gives_its_choice()
    {
        EnterGame();
        Zone.ShowLowPowerWindow(Called);
        Input("select LowPowerPart 4 0");
        Assert.Equal(4, called.Single().ID);
    }
}
