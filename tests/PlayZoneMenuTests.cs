/*
 * Drives the play zone's NPC dialogs and menus end to end through text input, then checks the
 * screen and the commands the test server receives. Each test calls EnterGame first. It then sends
 * "click" inputs by label and "select" inputs by part name with two numbers, and asserts on Shows,
 * Screen, Server.Received or Unity objects found in the scene. WaitForCommand blocks until the
 * expected command text arrives, so later steps see the state after that command.
 */
using System.Linq;
using System.Collections.Generic;
using AldaRix.GameEngine.Decoration;
using AldaRix.GameEngine.Logic;
using AldaRix.GameFramework.Logic;
using UnityEngine;
using Xunit;

public class PlayZoneMenuTests : GameTest
{
    [Fact]
    public void The_npcs_of_the_map_open_their_dialog_with_their_tasks_and_functions()
    {
        EnterGame();
        // Three names must show and the fourth must not, so the check would fail on a screen that
        // simply listed every NPC.
        Assert.True(Shows("村长") && Shows("镖师") && Shows("说书人"));
        Assert.False(Shows("捕头"));
        Input("click 村长");
        Assert.True(Shows("年轻人，有什么事？"));
        Assert.True(Shows("[可接]初入江湖"));
        Assert.True(Shows("合成"));
        Input("click 合成");
        // Choosing a function entry closes the dialog, so its greeting is gone while the function
        // window's title line stays.
        Assert.False(Shows("年轻人，有什么事？"));
        // Screen lines carry a "| " prefix and are compared whole, so this looks for a title line
        // and not for any text that contains the word.
        Assert.Contains("| 合成", Screen());

        Input("click 村长");
        Input("click [可接]初入江湖");
        Assert.True(Shows("初入江湖"));
        Input("click 村长");
        Input("click [可接]日常巡逻");
        // Each take link sends its own command, and the two task kinds leave different part types
        // in the scene, which FindObjectOfType checks.
        WaitForCommand("141 1001:102:3001");
        Assert.NotNull(Object.FindObjectOfType<RiChangTaskPart>());
        Input("click 村长");
        Input("click [可接]试炼任务");
        WaitForCommand("141 1001:102:3002");
        Assert.NotNull(Object.FindObjectOfType<TaskPart>());
    }

    [Fact]
    public void Npc_options_send_their_commands()
    {
        EnterGame();
        Input("click 镖师");
        Input("click 结束护送");
        WaitForCommand("160 1001");
        Input("click 镖师");
        Input("click 接取镖车");
        WaitForCommand("161 1001");
        Input("click 村长");
        // The two numbers after the part name choose the option: this pair ends in a server
        // command, while the pair below opens the shop window without any command being awaited.
        Input("select NPCDialogPart 1001 1000");
        WaitForCommand("142 1001:1001");
        Input("click 村长");
        Input("select NPCDialogPart 2 4");
        Assert.True(Shows("商店"));
    }

    [Fact]
    public void The_repair_is_refused_with_a_hint_when_nothing_needs_mending()
    {
        EnterGame();
        Input("click 村长");
        // The default account gets only this hint, while the account in the next test gets a
        // repair command from the same two clicks.
        Input("click 修理装备");
        Assert.True(ShowsPart("我允许你停止修理"));
    }

    [Fact]
    public void Worn_goods_are_mended_by_the_server()
    {
        // A different account is logged in here, so the same clicks that gave a hint above now
        // send a command to the server.
        EnterGame("fay", "Fay");
        Input("click 村长");
        Input("click 修理装备");
        WaitForCommand("170 1006:4001");
    }

    [Fact]
    public void The_script_npc_dialog_closes_on_its_choice()
    {
        EnterGame();
        Input("click 说书人");
        Assert.True(Shows("且听下回分解。"));
        Input("click 听书");
        Assert.False(Shows("且听下回分解。"));
    }

    [Fact]
    public void A_guide_choice_closes_the_windows()
    {
        EnterGame();
        Input("click 村长");
        Input("click 合成");
        Input("click 游戏宝典");
        Input("select SelectablePart 1330 0");
        Assert.True(Shows("帮助1330"));
        // Assert.Single with an expected value requires exactly one equal line, so the guide
        // window remains while the function window it came from is gone.
        Assert.Single(Screen(), "| 游戏宝典");
        Assert.DoesNotContain("| 合成", Screen());
        Input("click 新手指导");
        // This choice on the second guide window must leave exactly one line with its label.
        Input("select SelectablePart 7 -10");
        Assert.Single(Screen(), "| 新手指导");
    }

    [Fact]
    public void The_skip_window_destroys_the_decoration_shown()
    {
        EnterGame();
        OpenGmPanel();
        Input("click GetDecoration");
        Input("click 跳过");
        Input("select SelectablePart 0 0");
        // The skip window's choice must destroy the decoration object that the GM panel created,
        // and only one skip line may remain.
        Assert.Null(Object.FindObjectOfType<GDecoration>());
        Assert.Single(Screen(), "| 跳过");
    }

    [Fact]
    public void Each_tab_shows_its_part_and_asks_for_its_data()
    {
        EnterGame();
        Input("click 礼包4");
        Input("click 邀请奖励");
        WaitForCommand("311 1001");
        // The short wait gives a duplicate request time to arrive, so the Single check on Received
        // proves that the tab asked only once.
        Input("wait 0.2");
        Assert.Single(Server.Received, "311 1001");
        Input("click 个人");
        WaitForCommand("317 1001");
        Input("click 服务器公文");
        WaitForCommand("316 1001");
    }

    [Fact]
    public void The_task_managers_tab_lists_the_servers_tasks_to_take()
    {
        // This account's server data has tasks to take, and WaitFor covers the delay until the
        // list arrives.
        EnterGame("gus", "Gus");
        Input("click 任务管理");
        Input("click 可接任务");
        WaitFor("新手悬赏");
    }

    [Fact]
    public void The_task_managers_tab_lists_the_tasks_being_done()
    {
        EnterGame("bob", "Bob");
        Input("click 任务管理");
        Input("click 进行任务");
        Assert.True(Shows("清理野狼"));
    }
}
