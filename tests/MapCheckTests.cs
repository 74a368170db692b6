using Xunit;

/// <summary>The checks the handlers make on maps 20-26, each seen by ivy's role that starts on that map.</summary>
public class MapCheckTests : GameTest
{
    [Theory]
    [InlineData("LangHun", "click 主菜单", "click 地图", "该地图不允许操作")]
    [InlineData("ZhuanSheng", "click 主菜单", "click 地图", "转生")]
    [InlineData("KuaFu", "click 活动菜单", "click 嗜血祭坛", "该地图不允许操作")]
    [InlineData("AKaLun", "click 快捷菜单", "click 快速战斗", "该地图不允许操作")]
    [InlineData("JingJi", "click 快捷菜单", "click 行囊", "该地图不允许操作")]
    [InlineData("DongYing", "wait 0", "select TeamGroupBox 0 10", "势力争霸进行中，无法操作")]
    [InlineData("XiYing", "click 角色菜单", "click 角色神兵", "该地图不允许操作！")]
    public void A_role_on_the_map_meets_its_check(string role, string first, string then, string shown)
    {
        EnterGame("ivy", role);
        // The message must be absent first, so it is the two inputs that bring it up.
        Assert.False(Shows(shown));
        Input(first);
        Input(then);
        Assert.True(Shows(shown));
    }
}
