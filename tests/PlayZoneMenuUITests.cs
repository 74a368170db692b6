/*
 * Checks the play zone's menu bars, switches and single-purpose windows with the same input script
 * as the other play-zone tests. Menu clicks a menu and then one of its entries. Most tests then
 * look for the part type that each entry should create, or for its absence after a choice. One
 * test pushes a server message between two rounds of menu use, to show that the activity windows
 * opened depend on what the server has announced.
 */
using System.Collections.Generic;
using AldaRix.GameEngine.Logic;
using AldaRix.GameFramework.Logic;
using UnityEngine;
using Xunit;

public class PlayZoneMenuUITests : GameTest
{
    /// <summary>
    /// Clicks the menu label first and the entry label second, in the order a user would.
    /// </summary>
    static void Menu(string menu, string entry)
    {
        Input("click " + menu);
        Input("click " + entry);
    }

    [Fact]
    public void The_switches_show_and_hide_the_buffers_and_the_icons()
    {
        EnterGame();
        Input("click [-] 收起状态");
        // Collapsing the states hides the buffer box itself, read through Zone, not only a label.
        Assert.False(Zone.BufferBox.Visibility);
        Input("click [+] 展开状态");
        Assert.True(Zone.BufferBox.Visibility);
        Input("click [-] 收起图标");
        Assert.False(Shows("每日好礼"));
        Input("click [+] 展开所有图标");
        Assert.True(Shows("每日好礼"));
        // After collapsing, the info switch shows its expand label, and that label is what the
        // check reads.
        Input("click [-] 收起信息");
        Assert.True(Shows("[+] 展开信息"));
    }

    [Fact]
    public void The_daily_and_treasure_books_close_on_a_choice()
    {
        EnterGame();
        Input("click 每日必做");
        // Each pair after the part name is a closing choice, so afterwards no part of that type is
        // left in the scene.
        Input("select MeiRiBiZuoPart 42 0");
        Assert.Null(Object.FindObjectOfType<MeiRiBiZuoPart>());
        Input("click 宝典");
        Input("select BaodianPart 43 -10");
        Assert.Null(Object.FindObjectOfType<BaodianPart>());
    }

    [Fact]
    public void Refining_closes_on_its_close_choice_only()
    {
        EnterGame();
        Input("click 炼制");
        // Choice "3 1" must leave the window open while "3 0" closes it, so the outcome depends on
        // the second number as well as the first.
        Input("select LianzhiPart 3 1");
        Assert.NotNull(Object.FindObjectOfType<LianzhiPart>());
        Input("select LianzhiPart 3 0");
        Assert.Null(Object.FindObjectOfType<LianzhiPart>());
    }

    [Fact]
    public void The_function_preview_closes_on_its_close_choice()
    {
        EnterGame();
        Input("click 功能预告");
        // Unlike refining, here "9 0" keeps the part and "9 1" closes it.
        Input("select MaskPart 9 0");
        Assert.NotNull(Object.FindObjectOfType<MaskPart>());
        Input("select MaskPart 9 1");
        Assert.Null(Object.FindObjectOfType<MaskPart>());
    }

    [Fact]
    public void The_system_menu_opens_attributes_bag_retreat_and_activity_pages_once()
    {
        EnterGame();
        Menu("系统菜单", "人物属性");
        Menu("系统菜单", "角色信息");
        // Two entries lead to the same attribute window, and Single checks that the second entry
        // did not open another copy.
        Assert.Single(Object.FindObjectsOfType<LeaderAttributePart>());
        Menu("系统菜单", "背包");
        Menu("系统菜单", "闭关");
        Menu("系统菜单", "特权活动");
        Assert.NotNull(Object.FindObjectOfType<ParcelPart>());
        Assert.NotNull(Object.FindObjectOfType<BiGuanPart>());
        Assert.NotNull(Object.FindObjectOfType<GiftBagsPart>());
    }

    [Fact]
    public void The_main_menu_switches_the_ui_opens_pk_and_vip()
    {
        EnterGame();
        Menu("主菜单", "地图");
        // The first map switch shows no error text and the second one does, so repeating the entry
        // gives a different result.
        Assert.False(Shows("错误"));
        Menu("主菜单", "地图");
        Assert.True(Shows("错误"));
        Menu("主菜单", "PK模式");
        Assert.NotNull(Object.FindObjectOfType<PVPMenuPart>());
        Menu("主菜单", "MU");
        Assert.NotNull(Object.FindObjectOfType<MUVipPart>());
    }

    [Fact]
    public void The_quick_menu_opens_its_windows()
    {
        EnterGame();
        Menu("快捷菜单", "聊天");
        Menu("快捷菜单", "互动");
        Menu("快捷菜单", "行囊");
        Menu("快捷菜单", "特权");
        Assert.NotNull(Object.FindObjectOfType<ChatBox>());
        Assert.NotNull(Object.FindObjectOfType<InteractionPart>());
        Assert.NotNull(Object.FindObjectOfType<GamePayerRolePart>());
        Assert.NotNull(Object.FindObjectOfType<ArmyTeQuanpart>());
        Menu("快捷菜单", "快速战斗");
        // The fast-battle entry opens no window; it turns on auto play, which is read from Zone.
        Assert.True(Zone.AutoPlaying);
    }

    [Fact]
    public void The_activity_menu_opens_its_activities()
    {
        EnterGame();
        Menu("活动菜单", "命相");
        Menu("活动菜单", "竞技场");
        Menu("活动菜单", "登录有礼");
        Menu("活动菜单", "首充");
        Assert.NotNull(Object.FindObjectOfType<MingXiangPart>());
        Assert.NotNull(Object.FindObjectOfType<ArenaPart>());
        // The login gift entry is checked by its page text instead of by a part type.
        Assert.True(Shows("页 0"));
        Assert.NotNull(Object.FindObjectOfType<ChongZhiPart>());
    }

    [Fact]
    public void The_open_activities_the_server_tells_merge_the_activity_windows_or_not()
    {
        EnterGame();
        // The wait lets the server's first pushes arrive before the menus are used, which is when
        // the merged windows open.
        Input("wait 0.2");
        Menu("活动菜单", "开服");
        Menu("活动菜单", "节日活动");
        Assert.NotNull(Object.FindObjectOfType<QiRiKuanghaunMergedActivityPart>());
        Assert.NotNull(Object.FindObjectOfType<MergedActivityPart>());
        // After this push the same two entries open the separate activity windows instead of the
        // merged ones.
        Server.Push(540, "5:104");
        Input("wait 0.2");
        Menu("活动菜单", "开服");
        Menu("活动菜单", "节日活动");
        Assert.NotNull(Object.FindObjectOfType<ServerActivePart>());
        Assert.NotNull(Object.FindObjectOfType<JieRihuodongPart>());
    }

    [Fact]
    public void A_role_menu_entry_opens_its_window_or_says_why_not()
    {
        EnterGame("bob", "Bob");
        Input("click 角色菜单");
        // For this account, entry 27 is refused with a level hint, while entry 0 opens a child
        // window.
        Input("select NPCDialogPart 27 0");
        Assert.True(ShowsPart("30级开放"));
        Input("click 角色菜单");
        Input("select NPCDialogPart 0 0");
        Assert.NotNull(Object.FindObjectOfType<AldaRix.GameEngine.SilverLight.GChildWindow>());
    }

    [Fact]
    public void The_climbing_tower_opens_the_rebirth_boss_or_goes_on()
    {
        EnterGame();
        Menu("爬塔", "转生BOSS");
        Assert.NotNull(Object.FindObjectOfType<RebirthBossPart>());
        Menu("爬塔", "下一个试炼");
        // The next-trial entry sends a command instead of opening a window.
        WaitForCommand("370 1001");
    }
}
