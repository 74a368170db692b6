using System.Linq;
using AldaRix.GameFramework.Logic;
using Xunit;

/// <summary>The friends, forge, email, get-thing, family, bag and mall windows (PlayZone.FamilyHandlers.cs).</summary>
public class PlayZoneFamilyTests : GameTest
{
    [Fact]
    public void Friends_forge_and_bag()
    {
        EnterGame();
        Input("click 好友");
        Input("select FriendsPart 0 -10");
        Assert.Null(UnityEngine.Object.FindObjectOfType<FriendsPart>());
        Input("click 物品菜单");
        Input("click 合成");
        Input("select ForgePart 1 0");
        Input("click CloseButton");
        // Closing while the forge works leaves the window up with its wait message; the forge's
        // 125 command is already received without any wait.
        Assert.True(Shows("合成") && ShowsPart("锻冶中,请等待"));
        Assert.Contains("125 1001:3:1:1000:1:0:1:0:", Server.Received);
        Input("wait 1.2");
        // After 1.2 s of play the same close button removes the forge window.
        Input("click CloseButton");
        Assert.Null(UnityEngine.Object.FindObjectOfType<ForgePart>());
        Input("click 物品菜单");
        Input("click 追加");
        Input("click 物品菜单");
        Input("click 追加");
        // Opening the append window twice still gives one title line.
        Assert.Single(Screen(), "| 追加");
        Assert.False(ShowsPart("物品-1"));
        Input("click 快捷");
        Input("click 随身仓库");
        Input("select PortableBagPart -3 0");
        Assert.True(Shows("重生仓库") && !Shows("随身仓库"));
    }

    [Fact]
    public void A_goods_pack_for_the_role_is_taken_or_left()
    {
        EnterGame();
        Server.Push(703, "7");
        WaitFor("拾取");
        Input("select GetThingPart 0 0");
        // Choice 0 on the pushed pack 7 sends 513 with -1; choice 1 sends 512 with 0 and closes
        // the window.
        WaitForCommand("513 1001:7:-1");
        Input("select GetThingPart 1 0");
        WaitForCommand("512 1001:7:0");
        Assert.False(Shows("拾取"));
    }

    [Fact]
    public void The_family_window_leads_to_its_list_and_the_list_back_to_a_family()
    {
        EnterGame();
        Input("click 功能菜单");
        Input("click 家族");
        Input("select FamilyPart 0 0");
        Assert.True(Shows("家族列表") && !Shows("家族"));
        // Family-list choice 0 leads back to the family window, choice 1 to the army window.
        Input("select FamilyListPart 0 3");
        Assert.True(Shows("家族") && !Shows("家族列表"));
        Input("select FamilyPart 0 0");
        Input("select FamilyListPart 1 0");
        Assert.True(Shows("军团") && !Shows("家族列表"));
    }

    [Fact]
    public void A_request_to_join_the_family_is_agreed()
    {
        EnterGame();
        Server.Push(700, "1:3:龙腾:1002:Bob");
        WaitFor("Bob 龙腾");
        Input("select Family_Part_Request 0 1 Tag=Bob");
        WaitForCommand("514 1001:3:1002:Bob:0");
    }

    [Fact]
    public void The_function_menu_opens_the_star_exchange_and_the_treasury_prize_whose_escort_confirm_opens_the_treasury()
    {
        EnterGame();
        Input("click 功能菜单");
        Input("click 星运兑换");
        Input("select XingYunExchangePart 0 1");
        Assert.True(Shows("星运之兑换"));
        Input("click 功能菜单");
        Input("click 宝库大奖");
        Input("select SelectablePart 1 0");
        Assert.False(Shows("宝库大奖"));
        Input("click 确定");
        WaitForCommand("162 1001:0");
    }

    [Fact]
    public void The_email_shows_the_mails_the_server_holds_on_opening_and_refresh()
    {
        EnterGame();
        Input("click 邮件");
        WaitFor("系统: 欢迎来到奇迹大陆");
        Input("select EmailPart 1 0");
        // One 650 command comes from opening the mail and a second from the refresh, so the count
        // waits for exactly two.
        WaitFor(() => Server.Received.Count(l => l == "650 1001") == 2, "the refresh");
    }
}
