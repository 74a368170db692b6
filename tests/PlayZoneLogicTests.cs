using System.Linq;
using AldaRix.GameEngine.Logic;
using AldaRix.GameFramework.Logic;
using Server.Data;
using UnityEngine;
using Xunit;

/// <summary>The main screen's bottom bar, function and shortcut menus, shop, VIP, chat and GM panel (PlayZone.FunctionMenuHandlers.cs, PlayZone.BottomMenuHandlers.cs).</summary>
public class PlayZoneLogicTests : GameTest
{
    [Fact]
    public void The_bottom_bar_hides_and_shows_the_radar_and_roles_and_opens_its_windows()
    {
        EnterGame();
        Input("click 隐藏雷达");
        Assert.True(Shows("显示雷达") && !Shows("隐藏雷达"));
        Input("click 显示雷达");
        Assert.True(Shows("隐藏雷达"));
        Input("click 屏蔽");
        Assert.True(Shows("已屏蔽") && Global.Data.SysSetting.HideOtherRoles);
        Input("click 挂机");
        Assert.True(Zone.AutoPlaying);
        Input("click 排行");
        Assert.True(Shows("排行榜"));
    }

    [Fact]
    public void Function_and_shortcut_menus_and_team()
    {
        EnterGame("gus", "Gus");
        Input("click 功能菜单");
        Input("click 分享");
        Assert.True(Shows("分享"));
        Input("click 快捷");
        Input("click 一键回收");
        Assert.True(Shows("一键回收功能尚未开启，请等下个版本"));
        Input("select TeamGroupBox 0 10");
        Assert.True(Shows("组队"));
        Input("select TeamPart 0 1 Title=Bob");
        // Team choice with Title=Bob puts a whisper to Bob into the chat box and closes the team
        // window.
        Assert.True(ShowsPart("/w Bob") && Shows("Bob") && Object.FindObjectOfType<TeamPart>() == null);
    }

    [Fact]
    public void The_server_puts_the_role_into_meditation_and_either_choice_closes_its_box()
    {
        EnterGame();
        Server.Push(210, "1");
        Server.Push(210, "1");
        WaitFor("停止冥想");
        Input("wait 0.5");
        // The box is pushed twice, yet after half a second there is still one stop line, so a
        // repeated push does not stack boxes.
        Assert.Single(Screen(), "| 停止冥想");
        Input("click 停止冥想");
        WaitForCommand("210 1001:0");
        // Stopping sends 210 with 0 and resets MeditateState to 0.
        Assert.True(Global.Data.MeditateState == 0 && !Shows("冥想"));
        Server.Push(210, "1");
        WaitFor("继续冥想");
        Input("click 继续冥想");
        // The next push offers continuing instead, and that choice also closes the box.
        Assert.False(Shows("冥想"));
    }

    [Fact]
    public void Out_of_drugs_the_player_cancels_the_auto_fight_or_goes_back_to_town()
    {
        EnterGame();
        Input("click 挂机");
        Server.Push(702, "");
        WaitFor("取消挂机");
        Input("click 取消挂机");
        Assert.False(Zone.AutoPlaying);
        Assert.True(Shows("自动挂机取消,请尽快补充自动药品"));
        Server.Push(702, "");
        WaitFor("取消挂机");
        Input("click 回城");
        // Going back to town is seen by PosX reaching 1000.
        WaitFor(() => Global.Data.roleData.PosX == 1000, "the town");
        Server.Push(702, "");
        // Once town was chosen, a third push sends 191 again without the box, which makes two in
        // all.
        WaitFor(() => Server.Received.Count(l => l == "191 1001") == 2, "back again without asking");
        Assert.False(Shows("取消挂机"));
    }

    [Fact]
    public void The_function_menu_opens_the_worship_and_vip_windows()
    {
        EnterGame();
        Input("click 功能菜单");
        Input("click 膜拜");
        Input("select NPCDialogMobaiPart 0 -10");
        Assert.Null(Object.FindObjectOfType<NPCDialogMobaiPart>());
        Input("click 功能菜单");
        Input("click VIP");
        Assert.NotNull(Object.FindObjectOfType<VIPPart>());
        Input("click CloseButton");
        Assert.Null(Object.FindObjectOfType<VIPPart>());
        Input("click 功能菜单");
        Input("click VIP");
        Input("select VIPPart 1 0");
        Assert.True(Shows("页 0") && Shows("生命药水"));
    }

    [Fact]
    public void Vip_recharge_and_shop_route_to_each_other_and_the_recharge_stays_unpaid()
    {
        EnterGame();
        Input("click VIP");
        Input("select MUVipPart 10 0");
        Assert.Null(Object.FindObjectOfType<MUVipPart>());
        Input("type Amount 50");
        Input("click 立即充值");
        Assert.True(Shows("充值未完成"));
        Input("select ChongZhiPart 1 0");
        // Recharge choice 1 goes back to the VIP window; VIP choice 2 opens the shop, whose choice
        // -1 closes it.
        Assert.True(Object.FindObjectOfType<MUVipPart>() != null && !Shows("充值"));
        Input("select MUVipPart 2 0");
        Assert.True(Shows("商店"));
        Input("select NPCSalePart -1 0");
        Assert.False(Shows("商店"));
    }

    [Fact]
    public void The_mall_closes_and_leads_to_the_recharge_and_the_yuanbao_activity()
    {
        EnterGame();
        Input("click 快捷");
        Input("click 商城");
        Input("select MallPart 2 0");
        Assert.True(Shows("活动中心") && Object.FindObjectOfType<MallPart>() == null);
        Input("click 快捷");
        Input("click 商城");
        Input("select MallPart 0 -10");
        Assert.Null(Object.FindObjectOfType<MallPart>());
        Input("click 快捷");
        Input("click 商城");
        Input("select MallPart 1 0");
        // Mall choices 2 and 1 open the activity center and the recharge and close the mall;
        // choice 0 with -10 just closes it.
        Assert.True(Shows("立即充值") && Object.FindObjectOfType<MallPart>() == null);
    }

    [Fact]
    public void Goods_used_in_the_bag_open_their_windows_and_the_dig_treasure_closes()
    {
        EnterGame();
        Input("click 系统菜单");
        Input("click 背包");
        Input("select ParcelPart 0 30");
        // The bag's select lines with 30 and 10 open the horse and the dig treasure windows.
        Assert.NotNull(Object.FindObjectOfType<HorsePart>());
        Input("select ParcelPart 0 10");
        Input("select DigTreasurePart 0 0");
        WaitFor("铁盔");
        Input("click CloseButton");
        // Closing while goods are listed keeps the window with the goods to fetch; choice 1 takes
        // them, and the next close removes it while the horse window stays open.
        Assert.True(Shows("生命药水") && ShowsPart("件物品可以领取"));
        Input("select DigTreasurePart 1 0");
        WaitFor(() => !Shows("铁盔"), "the goods taken");
        Input("click CloseButton");
        Assert.True(Object.FindObjectOfType<DigTreasurePart>() == null && Object.FindObjectOfType<HorsePart>() != null);
        Input("select ParcelPart 2101 20");
        Assert.True(Shows("技能 3"));
        Input("select ParcelPart 9999 20");
        // The bag select with 2101 shows skill 3, while 9999 shows -1 in its place.
        Assert.True(Shows("技能 -1") && !Shows("技能 3"));
        Input("select ParcelPart 1000 160");
        Input("select ParcelPart 1200 140");
        Input("select ParcelPart 0 250");
        Input("select ParcelPart 0 270");
        Assert.True(Shows("青铜剑") && Shows("铁盔") && Shows("页 1") && Shows("页 1000"));
    }

    [Fact]
    public void The_team_box_whispers_to_the_member_typed()
    {
        EnterGame();
        Input("click 快捷菜单");
        Input("click 聊天");
        Input("type TeamRoleName Bob");
        Input("select TeamGroupBox 0 0");
        Assert.True(Shows("/w Bob"));
    }

    [Fact]
    public void Chat_emotions_and_a_private_chat_go_into_the_chat_box()
    {
        EnterGame();
        Input("click 快捷菜单");
        Input("click 聊天");
        Input("select ChatBox 1 0");
        Input("select ChatEmotionContainerPart 1 0 Data=:)");
        Assert.True(Shows(":)"));
        Input("select ChatEmotionContainerPart 3 0 Title=Bob");
        // The emotion picked with Data=:) goes into the chat box; choice 3 with Title=Bob starts a
        // whisper and closes the emotion window.
        Assert.True(ShowsPart("/w Bob") && !Shows("表情"));
    }

    [Fact]
    public void The_chat_box_channel_menu_sets_the_channel_the_bag_links_goods_and_its_role_menu_asks_for_a_friend()
    {
        EnterGame();
        Input("click 快捷菜单");
        Input("click 聊天");
        Input("click ChatChannel");
        Input("click 世界");
        Assert.True(Shows("世界"));
        Input("click 快捷");
        Assert.False(Shows("物品链接"));
        Input("click 系统菜单");
        Input("click 背包");
        Input("select ParcelPart 8 0 Title=青铜剑 Level=3");
        // The bag's choice with Title and Level links the goods into the chat box as [name level].
        Assert.True(Shows("[青铜剑 3]"));
        Input("select ChatBox 1 0");
        Input("select ChatEmotionContainerPart 3 0 Title=Bob");
        Input("click PrivateChatRole");
        Input("click 加为好友");
        // The private-chat role menu's friend request goes out as 213 with -1 and Bob's name.
        WaitForCommand("213 1001:-1:Bob:0");
    }

    [Fact]
    public void The_top_list_shows_another_roles_attributes_and_its_choices_go_to_the_server()
    {
        EnterGame();
        Input("click 角色菜单");
        Input("click 角色排行");
        Input("select TopListPart 1 1002");
        WaitForCommand("211 1001:1002");
        WaitFor("等级 5");
        Input("select OtherAttributePart 3 0 Type=0 Tag=Bob");
        WaitForCommand("213 1001:-1:Bob:0");
        Input("select OtherAttributePart 5 0 Tag=Bob GetThingOpt=1");
        WaitForCommand("214 1001:1:1:0");
        WaitForCommand("215 1001:Bob:1");
    }

    [Fact]
    public void Another_roles_name_and_reborn_attributes_lead_to_a_private_chat()
    {
        EnterGame();
        Input("click 角色菜单");
        Input("click 角色排行");
        Input("select TopListPart 1 1002");
        WaitFor("等级 5");
        Input("click OtherRoleName");
        Input("click 私聊");
        Assert.True(ShowsPart("/w Bob"));
        Input("click OtherRebornAttribute");
        Input("select OtherRebornAttributePart 2 0");
        // Reborn attribute choice 2 starts a whisper to Bob and closes the other role's window.
        Assert.True(ShowsPart("/w Bob") && !Shows("等级 5"));
    }

    [Fact]
    public void Ride_pet_tip_and_the_gm_panel_where_the_settings_allow_it()
    {
        EnterGame();
        Input("click 坐骑猎取");
        Input("select RidePetLieQuPart 0 0 Type=2 Data=坐骑");
        // The hunt's prize appears twice as a whole line; the tip click leaves one.
        Assert.Equal(2, Screen().Count(l => l == "| 坐骑 x1"));
        Input("click Tip");
        Assert.Single(Screen(), "| 坐骑 x1");
        OpenGmPanel();
        // With the settings allowing it, 分享 opens the GM panel instead of the share window.
        Assert.False(Shows("分享"));
        Input("click 落岚城主信息");
        WaitForCommand("181 1001");
        Input("type #0 2");
        Input("click 瞬移");
        // The teleport to the map number typed in #0 sets MapCode to 2.
        Assert.Equal(2, Global.Data.roleData.MapCode);
    }
}
