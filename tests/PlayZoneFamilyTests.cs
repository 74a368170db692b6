using AldaRix.GameFramework.Logic;
using Xunit;

/// <summary>The friends, forge, email, get-thing, family, bag and mall windows (SilverlightApp1 PlayZone.cs).</summary>
public class PlayZoneFamilyTests : GameTest
{
    [Fact]
    public void Friends_forge_email_goods_pack_family_bag_and_mall()
    {
        EnterGame();
        Input("click 好友");
        Input("select FriendsPart 0 -10");
        Assert.Null(UnityEngine.Object.FindObjectOfType<FriendsPart>());
        Input("click 物品菜单");
        Input("click 合成");
        UnityEngine.Object.FindObjectOfType<ForgePart>().Forging = true;
        Input("click CloseButton");
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<ForgePart>());
        UnityEngine.Object.FindObjectOfType<ForgePart>().Forging = false;
        Input("click CloseButton");
        Assert.Null(UnityEngine.Object.FindObjectOfType<ForgePart>());
        Zone.ShowGetThingWindow(7);
        Input("select GetThingPart 0 0");
        WaitForCommand("513 1001:7:-1");
        Input("select GetThingPart 1 0");
        WaitForCommand("512 1001:7:0");
        Assert.False(Shows("拾取"));
        Zone.ShowFamilyWindow(0, false);
        Input("select FamilyPart 0 0");
        Assert.False(Shows("家族"));
        Input("select FamilyListPart 1 0");
        Assert.True(Shows("军团") && !Shows("家族列表"));
        Zone.ShowFamilyRequestWindow();
        Choose<Family_Part_Request>(new DPSelectedItemEventArgs { IDType = 1, Tag = new BangHuiUIItem { BangHuiCmd = 1, BHID = 3, OtherRoleID = 1002, OtherRoleName = "Bob" } });
        WaitForCommand("514 1001:3:1002:Bob:0");
        Zone.ShowPortableBagWindow(false, false);
        Input("select PortableBagPart -3 0");
        Assert.True(Shows("重生仓库") && !Shows("随身仓库"));
        Zone.ShowMallDialog();
        Input("select MallDialogPart 1 0");
        Assert.True(Shows("充值") && !Shows("商城"));
    }

    [Fact]
    public void The_email_refresh_shows_the_mails_the_server_holds()
    {
        EnterGame();
        Input("click 邮件");
        Assert.False(ShowsPart("欢迎来到奇迹大陆"));
        Input("select EmailPart 1 0");
        WaitFor("系统: 欢迎来到奇迹大陆");
    }
}
