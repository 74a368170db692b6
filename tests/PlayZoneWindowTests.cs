/*
 * Covers windows reached from menus, NPCs and server pushes, checking which window each choice
 * opens next, what command it sends and that closing leaves nothing behind. Tests combine Input
 * steps, Server.Push for messages the server starts, WaitFor and WaitForCommand for results that
 * arrive later, and assertions over Screen, Server.Received and Unity objects. Some tests count
 * title lines, because a menu-bar label and the title of its open window read the same: in these
 * tests two lines appear while the window is open and one after it closes.
 */
using System.Linq;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using Server.Data;
using UnityEngine;
using Xunit;

public class PlayZoneWindowTests : GameTest
{
    [Fact]
    public void The_spirit_summon_opens_its_storage_whose_choice_opens_the_horse_storage()
    {
        EnterGame();
        Input("click 宝库");
        // The egg window's choice opens its storage, and -1 then closes that storage.
        Input("select ZaDanPart 0 1");
        Input("select ZaDanCangKuPart -1 0");
        Assert.False(Shows("砸蛋仓库"));
        Input("click 角色菜单");
        Input("click 角色精灵");
        Input("select jinglingSystemPart 1 0");
        Input("select JingLingZhaoHuanPart 2 0");
        // Choice 10 in the spirit storage opens the horse storage on top of it, so both titles
        // show.
        Input("select JingLingCangKuPart 10 0");
        Assert.True(Shows("坐骑仓库") && Shows("精灵仓库"));
        // Two closing choices are needed, one for each stacked storage window.
        Input("select JingLingCangKuPart -1 0");
        Input("select JingLingCangKuPart -1 0");
        Assert.False(Shows("坐骑仓库") || Shows("精灵仓库"));
    }

    [Fact]
    public void The_meditation_opens_the_recharge_or_closes()
    {
        EnterGame();
        Input("click 活动菜单");
        Input("click 功能");
        Input("select GongnengIconPart 0 0");
        Input("select MingXiangPart 1 0");
        // Choice 1 opens the recharge window while the meditation window stays open; choice 0 then
        // closes the meditation window.
        Assert.True(Shows("充值") && Shows("冥想"));
        Input("select MingXiangPart 0 0");
        Assert.False(Shows("冥想"));
    }

    [Fact]
    public void The_server_line_typed_is_changed_to_and_the_market_tabs_ask_for_their_lists()
    {
        EnterGame();
        Input("click 线路");
        Input("click 服务器线路");
        WaitForCommand("330 1001");
        // The type input fills the Line field before the choice, and the typed 3 ends up as the
        // last field of the command.
        Input("type Line 3");
        Input("select ChangeServerLinePart 0 1");
        WaitForCommand("331 1001:3");
        // Only the menu label is left, so the line window closed after the change.
        Assert.Single(Screen(), "| 线路");
        Input("click 快捷");
        Input("click 市场");
        Input("click 摆摊列表");
        // Each market tab sends its own list request; the first one ends with an empty field after
        // its last colon.
        WaitForCommand("340 1001:0:");
        Input("click 物品列表");
        WaitForCommand("341 1001:-1");
    }

    [Fact]
    public void The_servers_anti_addiction_window_closes_only_in_mode_0()
    {
        EnterGame();
        // In mode "0" the close button works, while after mode "1" the window stays open on the
        // same click.
        Server.Push(800, "0");
        WaitFor("防沉迷");
        Input("click CloseButton");
        Assert.False(Shows("防沉迷"));
        Server.Push(800, "1");
        WaitFor("防沉迷");
        Input("click CloseButton");
        Assert.True(Shows("防沉迷"));
    }

    [Fact]
    public void The_npc_script_option_asks_first_and_runs_the_script_on_ok()
    {
        EnterGame();
        Input("click 村长");
        Input("click 打听消息");
        Input("click 取消");
        Assert.False(Shows("打听消息"));
        Input("click 村长");
        Input("click 打听消息");
        // Cancel closes the confirmation without a command; OK sends the script command and closes
        // the dialog.
        Input("click 确定");
        WaitForCommand("320 1001:102:1");
        Assert.False(Shows("打听消息"));
        // Exactly one script command was received, so the cancelled attempt sent nothing.
        Assert.Single(Server.Received.FindAll(r => r.StartsWith("320")));
    }

    [Fact]
    public void The_dungeon_list_shows_the_dungeons_and_its_hint_enters_or_closes_sending_nothing()
    {
        EnterGame();
        Input("click 村长");
        Input("click 剧情副本");
        // The list line includes the reward text for dungeon 1.
        Assert.True(Shows("副本 1 参与通关可获得10挑战点"));
        Input("select RepetitionPart 9 0");
        Input("select FuBenTiShiPart 1 0");
        // The hint's choice 1 enters dungeon 9, the one picked in the list.
        WaitForCommand("350 1001:9");
        Assert.False(Shows("副本提示"));
        // Both ways of closing the hint, the close button and choice 0, run through the same
        // steps.
        foreach (string close in new[] { "click CloseButton", "select FuBenTiShiPart 0 0" })
        {
            Input("click 村长");
            Input("click 剧情副本");
            Input("select RepetitionPart 9 0");
            Input(close);
            Assert.False(Shows("副本提示"));
        }
        // The wait gives any late command time to arrive before counting: only the one enter
        // command from above may be present, none starting with 351, and the map name still shows.
        Input("wait 0.5");
        Assert.Single(Server.Received, r => r.StartsWith("350"));
        Assert.DoesNotContain(Server.Received, r => r.StartsWith("351"));
        Assert.True(Shows("勇者大陆"));
    }

    [Fact]
    public void The_npcs_materials_sale_and_groceries_open_their_shops()
    {
        EnterGame();
        Input("click 村长");
        Input("click 只出售材料");
        // While the shop is open a second line equal to the NPC's name is on screen, so two lines
        // are expected.
        Assert.Equal(2, Screen().Count(l => l == "| 村长"));
        Assert.True(Shows("商店") && Shows("材料出售"));
        Input("click CloseButton");
        Input("click 村长");
        Input("click 杂货");
        Assert.True(Shows("出售 31"));
    }

    [Fact]
    public void The_wedding_takes_the_date_chosen_and_closing_calls_back()
    {
        EnterGame("gus", "Gus");
        Input("click 角色菜单");
        Input("click 爱情");
        Input("select MarryLoveTockenPart 3 0");
        // EquipIDs carries three numbers that the window shows joined by dashes, with the
        // single-digit number padded to two digits.
        Input("select HunYanPart 2 0 EquipIDs=2027,5,20");
        Assert.True(Shows("2027-05-20"));
        // Choice 1 closes the banquet window and also the love token window it was opened from.
        Input("select HunYanPart 1 0");
        Assert.False(Shows("婚宴"));
        Assert.False(Shows("爱情信物"));
    }

    [Fact]
    public void The_number_keyboard_and_goods_windows_close_on_their_choice()
    {
        EnterGame();
        Input("click 数字键盘");
        // After each choice only the menu label line is left, so the window itself closed.
        Input("select NumberKeyboardPart 25 1");
        Assert.Single(Screen(), "| 数字键盘");
        Input("click 可用物品");
        Input("select AvailableGoodsPart 1 0");
        Assert.Single(Screen(), "| 可用物品");
    }

    [Fact]
    public void The_langhun_result_of_the_gm_panel_closes_on_its_choice()
    {
        EnterGame();
        OpenGmPanel();
        // The settle button in the GM panel shows the result window directly.
        Input("click 结算");
        Assert.True(Shows("狼魂领域结果"));
        Input("select LangHunLingYuResultPart 1 0");
        Assert.False(Shows("狼魂领域结果"));
    }

    [Fact]
    public void The_role_windows_arena_closes_on_its_choice()
    {
        EnterGame();
        Input("click 角色菜单");
        Input("click 角色属性");
        // The pair "-2 12" on the role window opens the ladder arena part, whose choice 0 closes
        // it.
        Input("select GamePayerRolePart -2 12");
        Input("select TianTiArenaPart 0 0");
        Assert.False(Shows("天梯竞赛"));
    }

    [Fact]
    public void The_diamond_windows_close_with_the_fluorescent_diamonds()
    {
        EnterGame();
        Input("click 角色菜单");
        Input("click 荧石");
        // Choice 101 opens the upgrade window over the stone window, so two close clicks are
        // needed.
        Input("select DiamondUplevelPart 101 0");
        Assert.True(Shows("萤石") && Shows("宝石升级"));
        Input("click CloseButton");
        Input("click CloseButton");
        Assert.False(Shows("萤石") || Shows("宝石升级"));
        Input("click 角色菜单");
        Input("click 角色属性");
        Input("select GamePayerRolePart -2 14");
        // After choice 3 in the dig animation, one close click must leave neither the stone title
        // nor the dig title on screen.
        Input("select DiamondDigAnimationPart 3 0");
        Input("click CloseButton");
        Assert.False(Shows("萤石") || Shows("宝石挖掘"));
    }

    [Fact]
    public void The_servers_reload_message_reloads_the_game_only_from_its_button()
    {
        EnterGame();
        Server.Push(801, "需要重新加载");
        WaitFor("需要重新加载");
        // Closing the message keeps the session: after the wait the role's name still shows, so no
        // reload started.
        Input("click CloseButton");
        Assert.False(Shows("需要重新加载"));
        Input("wait 0.5");
        Assert.True(Shows("Alice"));
        Server.Push(801, "需要重新加载");
        WaitFor("需要重新加载");
        // Only the reload button returns to the login screen, and the role's name disappears.
        Input("click 重新加载");
        WaitFor("账号登录");
        Assert.False(Shows("Alice"));
    }

    [Fact]
    public void The_revive_window_of_the_roles_death_opens_the_mall_or_closes()
    {
        EnterGame();
        Server.Push(802, "");
        WaitFor("复活");
        // Choice 3 opens the mall, and choice 10 closes the revive window.
        Input("select FuhuoPart 3 0");
        Assert.True(Shows("商城"));
        Input("select FuhuoPart 10 0");
        Assert.False(Shows("复活"));
    }

    [Fact]
    public void The_guard_statues_close_button_closes_the_atlas_too()
    {
        EnterGame();
        Input("click 角色菜单");
        Input("click 角色图鉴");
        OpenGuardStatue();
        // With the statue window opened from the atlas, one close click must remove both titles.
        Input("click CloseButton");
        Assert.False(Shows("战斥堂"));
        Assert.False(Shows("图鉴"));
    }

    [Fact]
    public void The_menu_bars_windows_close_on_their_choice()
    {
        EnterGame();
        Input("click 他人摊位");
        Assert.Equal(2, Screen().Count(l => l == "| 他人摊位"));
        Input("select OtherStallPart 0 0");
        Assert.Single(Screen(), "| 他人摊位");
        Input("click 广告");
        // Type=-10 goes along with the choice, and afterwards only the label line remains.
        Input("select AdendaView 0 0 Type=-10");
        Assert.Single(Screen(), "| 广告");
        Input("click 物品包");
        Input("select GoodsPackViewPart 0 0");
        Assert.False(Shows("背包"));
        Input("click 任务追踪");
        Assert.Equal(2, Screen().Count(l => l == "| 任务追踪"));
        Input("click CloseButton");
        Assert.Single(Screen(), "| 任务追踪");
    }

    [Fact]
    public void The_menu_bar_opens_the_scripts_panel_and_the_settings_quit_once_confirmed()
    {
        EnterGame();
        Input("click 打开面板");
        // The panel button sends a script command with fixed numbers.
        WaitForCommand("320 1001:1000000:10");
        OpenSettings();
        // Choice 105 in the settings asks for confirmation first, and Application.isQuitting stays
        // false until OK is clicked.
        Input("select SystemSettingPart 105 0");
        Assert.True(Shows("是否退出游戏？") && !Application.isQuitting);
        Input("click 确定");
        Assert.True(Application.isQuitting);
    }

    [Fact]
    public void Window_choices_lead_to_other_windows()
    {
        EnterGame();
        Input("click 觉醒升级");
        // Each choice must open the window whose title is checked next; for the friend and mount
        // windows a Type= value goes along with the select.
        Input("select YuanSuJueXingUpLevelPart 2 0");
        Assert.True(Shows("元素觉醒"));
        Input("click 好友附魔");
        Input("select FriendFuMoPart 0 0 Type=1");
        Assert.True(Shows("炼炉"));
        Input("click 坐骑猎取");
        // On the mount hunt window "0 3" with Type=3 opens the mall, while "1 0" with Type=1 opens
        // the mount storage.
        Input("select RidePetLieQuPart 0 3 Type=3");
        Assert.True(Shows("商城"));
        Input("select RidePetLieQuPart 1 0 Type=1");
        Assert.True(Shows("坐骑仓库"));
    }

    [Fact]
    public void The_reconnection_reloads_the_game()
    {
        EnterGame();
        Input("click 断线重连");
        // Choice 1 in the reconnection window returns to the login screen, just as the reload
        // message does.
        Input("select ReconnectionPart 1 0");
        WaitFor("账号登录");
        Assert.False(Shows("Alice"));
    }

    [Fact]
    public void The_servers_results_close_on_their_choice()
    {
        EnterGame();
        Server.Push(803, "");
        WaitFor("竞技场结果");
        Input("select ArenaResultPart 1 0");
        Assert.False(Shows("竞技场结果"));
        Server.Push(804, "");
        WaitFor("战盟联赛结果");
        Input("select ZhanMengLianSaiCompetitionResultPart 1 0");
        Assert.False(Shows("战盟联赛结果"));
    }

    [Fact]
    public void Goods_the_server_gives_are_used_when_confirmed()
    {
        EnterGame();
        // The pushed "3:1200:1" reappears inside the use command sent after OK; the command's
        // other fields are fixed.
        Server.Push(805, "3:1200:1");
        WaitFor("确定使用该物品？");
        Input("click 确定");
        WaitForCommand("125 1001:5:3:1200:0:0:1:0:");
        Assert.False(Shows("确定使用该物品？"));
    }

    [Fact]
    public void An_npc_the_server_puts_in_the_scene_opens_its_task_or_is_taken_away()
    {
        EnterGame();
        // The push adds a second NPC under this name, so its line count goes from one to two and
        // back to one after deletion.
        Server.Push(806, "102:55:1000");
        WaitFor(() => Screen().Count(l => l == "| 村长") == 2, "村长");
        Input("click NPC55");
        Input("click 任务");
        Assert.True(Shows("初入江湖"));
        Input("click NPC55");
        Input("click 删除");
        // Deleting sends a command with 55, and the test then waits until the extra line is gone.
        WaitForCommand("352 1001:55:1");
        WaitFor(() => Screen().Count(l => l == "| 村长") == 1, "the NPC taken away");
    }

    [Fact]
    public void Gathering_the_ore_sends_the_gathering_and_then_talks()
    {
        EnterGame();
        Input("click 矿石");
        // The first select on the bar sends the gathering command, the second shows the gathered
        // message, the third sends the follow-up command, and -1 closes the bar.
        Input("select CaiJiBar 0 1");
        WaitForCommand("360 1001:110");
        Input("select CaiJiBar 1 1");
        Assert.True(Shows("矿石已采集。"));
        Input("select CaiJiBar 1 1");
        WaitForCommand("361 1001:110");
        Input("select CaiJiBar 0 -1");
        Assert.False(Shows("采集"));
    }
}
