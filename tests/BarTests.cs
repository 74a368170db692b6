using System.Linq;
using AldaRix.GameEngine.Logic;
using AldaRix.GameFramework.Logic;
using UnityEngine;
using Xunit;

public class BarTests : GameTest
{
    /// <summary>The icon under the bar.</summary>
    static GameObject Icon(Transform bar)
    {
        if (bar.GetComponent<AldaRix.GameEngine.SilverLight.GIcon>() != null)
            return bar.gameObject;
        return Enumerable.Range(0, bar.childCount).Select(i => Icon(bar.GetChild(i))).FirstOrDefault(g => g != null);
    }

    [Fact]
    public void The_dungeon_box_counts_the_time_up_and_shows_monsters_limit_and_the_fastest_record()
    {
        EnterGame();
        Teleport(10);
        WaitFor("最快通关:Bob");
        Assert.True(Shows("还剩20个小怪"));
        Assert.True(Shows("还剩1个boss"));
        Assert.True(Shows("限时30小时"));
        Assert.True(Shows("通关时间:00:05:00"));
        Input("wait 3");
        Assert.True(ShowsPart("已历时00:0"));
        string before = Screen().First(l => l.Contains("已历时"));
        Input("wait 5");
        Assert.NotEqual(before, Screen().First(l => l.Contains("已历时")));

        Teleport(1);
        Assert.False(ShowsPart("已历时"));
    }

    [Fact]
    public void The_time_limit_bar_counts_the_buffer_down_in_minutes_and_stops_at_0()
    {
        EnterGame();
        Teleport(11);
        Input("wait 1");
        Assert.True(Shows("剩余时间 1分 39秒"));
        Input("wait 100");
        Assert.True(Shows("剩余时间 0分 0秒"));
        Input("wait 2");
        Assert.True(Shows("剩余时间 0分 0秒"));
    }

    [Fact]
    public void Above_an_hour_the_time_limit_bar_shows_hours()
    {
        EnterGame();
        Teleport(12);
        Input("wait 1");
        Assert.True(Shows("剩余时间 1时 0分 29秒"));
    }

    [Fact]
    public void A_jailed_role_sees_its_labour_time_count_down()
    {
        EnterGame("dan", "Dan");
        Input("wait 3");
        Assert.True(ShowsPart("劳役时间：[00分5"));
        Assert.True(Zone.GameLaoFangBar.Visibility);

        Teleport(1);
        Assert.False(Zone.GameLaoFangBar.Visibility);
    }

    [Fact]
    public void An_escorting_role_sees_the_escort_state_and_time()
    {
        EnterGame("eve", "Eve");
        Input("wait 2");
        Assert.True(ShowsPart("第1次押镖(未取货)"));
        Assert.True(ShowsPart("剩余时间：29:5"));
    }

    [Fact]
    public void The_city_bars_show_the_server_answer_and_their_timers()
    {
        EnterGame();
        Input("wait 1.5");
        Teleport(14);
        WaitFor("沙城城主：<龙腾>");
        Input("wait 2");
        Assert.True(ShowsPart("距离沙城战争结束还剩"));
        Assert.True(ShowsPart("王城争夺已经开始，剩余0小时"));

        Teleport(15);
        WaitFor("当前玩家帝王：Bob");
        Assert.True(ShowsPart("当前玩家所在的北海道政权：龙腾"));
        Assert.False(ShowsPart("沙城城主"));

        Teleport(17);
        WaitFor("金矿必获奖励:龙腾");
        Input("wait 2");
        Assert.True(ShowsPart("土矿必获奖励:狼牙"));
        Assert.True(ShowsPart("结束 (1"));

        Teleport(16);
        Input("wait 2");
        Assert.True(ShowsPart("灵地占领赛将在") || System.DateTime.Now.Hour == 23);
    }

    [Fact]
    public void The_battle_bar_shows_the_title_and_kill_counts()
    {
        EnterGame();
        Teleport(18);
        Input("wait 2");
        Assert.True(ShowsPart("联军阵营战"));
        Assert.True(ShowsPart("炎黄联军消灭0个敌人"));
    }

    [Fact]
    public void The_buffer_box_shows_a_small_buffer_until_it_runs_out()
    {
        EnterGame();
        Assert.Single(Zone.BufferBox.boxIcons);
        Assert.Equal(61, Zone.BufferBox.boxIcons[0].ItemIcon.ItemCode);
        Assert.True(Zone.BufferBox.Visibility);
        Input("wait 6");
        Assert.Empty(Zone.BufferBox.boxIcons);
        Assert.False(Zone.BufferBox.Visibility);
    }

    [Fact]
    public void The_leader_bar_hints_a_young_role_at_its_passive_skill_once_and_its_icon_selects()
    {
        EnterGame("bob", "Bob");
        Assert.True(Shows("点击查看技能"));
        int selected = 0;
        Zone.GameLeaderQuickBar.DPSelectedItem = (s, e) => selected = e.ID;
        Click(Icon(Zone.GameLeaderQuickBar.transform));
        Assert.Equal(1, selected);
        Assert.False(Shows("点击查看技能"));

        Zone.GameLeaderQuickBar.Show();
        Assert.False(Shows("点击查看技能"));
    }

    [Fact]
    public void The_kill_streak_shows_its_number_and_hides_when_its_progress_runs_out()
    {
        EnterGame();
        Zone.GameLianzhan.IntervalSecond = 2;
        Zone.GameLianzhan.Num = "5";
        Assert.True(Zone.GameLianzhan.Visibility);
        Input("wait 1");
        Assert.True(Zone.GameLianzhan.Visibility);
        Input("wait 3");
        Assert.False(Zone.GameLianzhan.Visibility);
    }

    [Fact]
    public void The_new_role_gift_counts_down_its_step_and_asks_the_server_for_the_gift()
    {
        EnterGame("bob", "Bob");
        Input("wait 2");
        Assert.True(ShowsPart("00:5"));
        Assert.True(ShowsPart("后可领取成长礼包"));
        Input("wait 59");
        Assert.True(Shows("成长礼包可以领取了"));
        Click(Icon(Zone.GameNewRoleGiftBox.transform));
        WaitFor("01:59后可领取成长礼包");
        Assert.Contains("490 0", Server.Received);
    }
}
