using AldaRix.GameEngine.Logic;
using AldaRix.GameFramework.Logic;
using UnityEngine;
using Xunit;

/// <summary>The army, rebirth, award and recycle windows (WoW_Scripts PlayZone.cs).</summary>
public class PlayZoneArmyTests : GameTest
{
    [Fact]
    public void Army_rebirth_awards_recycle_and_the_rebirth_prompt()
    {
        EnterGame("gus", "Gus");
        Input("click 角色菜单");
        Input("click 军团");
        Choose<ArmyGroupCreatPart>(new DPSelectedItemEventArgs { Index = 10, ID = 10 });
        Choose<ArmyGroupPart>(new DPSelectedItemEventArgs { Index = 12 });
        Assert.Equal(ArmyGropListPart.ArmyGroupListType.ShenQingLst, Object.FindObjectOfType<ArmyGropListPart>().ListType);
        Input("click 角色菜单");
        Input("click 角色转生");
        Choose<RebirthFirstPart>(new DPSelectedItemEventArgs { Type = 4 });
        Assert.Null(Object.FindObjectOfType<RebirthFirstPart>());
        Choose<RebirthMainPart>(new DPSelectedItemEventArgs { Type = 1, ID = (int)RebirthType.RebirthJinJie });
        Assert.NotNull(Object.FindObjectOfType<RebirthFirstPart>());
        Assert.Null(Object.FindObjectOfType<RebirthMainPart>());
        Zone.ShowXingyunChoujiangAwardWindow();
        Input("select XingyunChoujiangAwardPart 1 0");
        WaitForCommand("502 1005");
        Zone.ShowBloodCastleEndPart(true, 999, 5252525, 30000, "999", "Bob");
        Input("select SelectablePart 1 0");
        WaitForCommand("505 1005:0");
        Input("select SelectablePart -1 0");
        Assert.False(Shows("血色城堡奖励"));
        Zone.ProcessParcelEvent();
        Zone.ShowRecyclePart();
        Input("select RecyclePart -1 0");
        WaitForCommand("503 1005:1");
        Assert.False(Shows("回收"));
        Input("click HintQueueIcon");
        Input("click ZhuanShengPrompting");
        Input("select ZhuanShengPromptPart 1 0");
        Assert.True(Global.Data.ZSPSetting.DontPromptingZhuanSheng);
        Assert.False(Shows("转生提示"));
        Assert.Equal(1, PlayerPrefs.GetInt("DontPromptingZhuanSheng"));
    }
}
