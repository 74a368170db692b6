using System.Linq;
using AldaRix.GameEngine.Logic;
using AldaRix.GameFramework.Logic;
using UnityEngine;
using Xunit;

public class BarTests : GameTest
{
    [Fact]
    public void The_dungeon_box_counts_the_time_up_and_shows_monsters_limit_and_the_fastest_record()
    {
        EnterGame();
        EnterDungeon();
        // The stopwatch starts right after the dungeon map is reached, so real time bounds the
        // elapsed time the box shows.
        System.Diagnostics.Stopwatch inDungeon = System.Diagnostics.Stopwatch.StartNew();
        WaitFor("最快通关:Bob");
        Assert.True(Shows("还剩20个小怪"));
        Assert.True(Shows("还剩1个boss"));
        Assert.True(Shows("限时30分钟"));
        Assert.True(Shows("通关时间:00:05:00"));
        // The time shown counts the real seconds since the entry and never steps back, across the time sync (200).
        double shown = 0;
        // The flag is read before the wait, so the loop runs one more round after the 200 arrives
        // and checks at least one reading taken after the sync.
        bool synced;
        do
        {
            synced = Server.Received.Exists(r => r.StartsWith("200 "));
            Input("wait 2");
            string used = Screen().First(l => l.Contains("已历时"));
            // "已历时" is three characters, so +3 skips the label and the rest parses as a TimeSpan,
            // e.g. "00:00:04" gives 4 s.
            double seconds = System.TimeSpan.Parse(used.Substring(used.IndexOf("已历时") + 3)).TotalSeconds;
            // The lower bound is the last reading (never back) or 2 s behind real time, whichever
            // is higher; the upper bound is 1 s ahead. E.g. at 10.3 s real with 9 shown before,
            // the reading must lie in [9, 11.3].
            Assert.InRange(seconds, System.Math.Max(shown, inDungeon.Elapsed.TotalSeconds - 2), inDungeon.Elapsed.TotalSeconds + 1);
            shown = seconds;
        } while (!synced);

        Input("click 离开副本");
        WaitFor(() => Global.Data.roleData.MapCode == 1, "the map left from");
        Assert.False(ShowsPart("已历时"));
        // Leaving the dungeon must send this command.
        Assert.Contains("351 1001", Server.Received);
    }

    [Fact]
    public void The_dungeon_box_list_link_opens_the_dungeon_window_and_the_game_plays_on()
    {
        EnterGame();
        EnterDungeon();
        WaitFor("查看通关卡列表");
        Input("click 查看通关卡列表");
        Assert.True(Shows("副本"));
        Input("click 音乐");
        Assert.True(Global.Data.SysSetting.CloseGameMusic);
    }

    [Fact]
    public void The_mini_task_box_dungeon_icon_unfolds_no_dungeon_box_off_a_dungeon_map()
    {
        EnterGame();
        Input("click 任务");
        Input("click TaskBoxMiniFuBen");
        Assert.False(ShowsPart("副本进度"));
    }

    [Fact]
    public void The_time_limit_bar_counts_the_buffer_down_in_minutes_and_stops_at_0()
    {
        EnterGame();
        NextTrialFloor(11);
        // One second lets the bar refresh first; 1分39秒 is 99 s.
        Input("wait 1");
        Assert.True(Shows("剩余时间 1分 39秒"));
        // 100 s runs past the end; the further 2 s check the count stays at 0 and never goes below
        // it.
        Input("wait 100");
        Assert.True(Shows("剩余时间 0分 0秒"));
        Input("wait 2");
        Assert.True(Shows("剩余时间 0分 0秒"));
    }

    [Fact]
    public void Above_an_hour_the_time_limit_bar_shows_hours()
    {
        EnterGame();
        NextTrialFloor(11);
        NextTrialFloor(12);
        Input("wait 1");
        // 1时 0分 29秒 is 3629 s, so hours appear once the count passes 3600.
        Assert.True(Shows("剩余时间 1时 0分 29秒"));
    }

    [Fact]
    public void A_jailed_role_sees_its_labour_time_count_down()
    {
        EnterGame("dan", "Dan");
        Input("wait 3");
        // Only the prefix "00分5" is checked, so the exact second may vary with frame timing.
        Assert.True(ShowsPart("劳役时间：[00分5"));
        Assert.True(Zone.GameLaoFangBar.Visibility);

        // This push moves the role to map 1; off the jail map the bar must hide.
        Server.Push(1132, "1003:1:100:200");
        WaitFor(() => Global.Data.roleData.MapCode == 1, "the map");
        Assert.False(Zone.GameLaoFangBar.Visibility);
    }

    [Fact]
    public void An_escorting_role_sees_the_escort_state_and_time()
    {
        EnterGame("eve", "Eve");
        Input("wait 2");
        Assert.True(ShowsPart("第1次押镖(未取货)"));
        // Only the prefix "29:5" is checked, leaving the seconds free.
        Assert.True(ShowsPart("剩余时间：29:5"));
    }

    [Fact]
    public void The_escort_picked_up_at_its_npc_shows_so_and_ended_there_goes()
    {
        EnterGame("eve", "Eve");
        Input("click 镖师");
        Input("click 结束护送");
        Input("wait 0.5");
        // Ending before the pickup leaves the escort and its bar in place.
        Assert.True(Zone.GameYaBiaoBar.Visibility);
        Input("click 镖师");
        Input("click 接取镖车");
        WaitFor("第1次押镖(已取货)");
        Input("click 镖师");
        Input("click 结束护送");
        WaitFor(() => !Zone.GameYaBiaoBar.Visibility, "the escort's end");
        Assert.False(ShowsPart("[运镖]"));
    }

    [Fact]
    public void An_escort_that_runs_out_shows_it_ran_out_with_its_way_back_to_the_escort_npc()
    {
        EnterGame("fay", "Fay");
        Assert.True(ShowsPart("第1次押镖(未取货)"));
        Input("wait 6");
        Assert.True(ShowsPart("第1次押镖(已超时)"));
        Input("click YaBiaoBar/GIcon");
        Assert.True(Shows("自动寻路前往勇者大陆 镖师"));
    }

    [Fact]
    public void The_city_wars_end_counts_down_across_a_leave_and_return()
    {
        EnterGame("gus", "Gus");
        GoToTaskNpc("王城", "王城守卫");
        WaitFor("距离沙城战争结束还剩");
        // The seconds left are read on the city map before leaving.
        int left = CityWarLeft();
        Server.Push(1132, "1005:1:600:600");
        WaitFor(() => Global.Data.roleData.MapCode == 1, "the map left");
        Input("wait 3");
        Server.Push(1132, "1005:14:400:500");
        WaitFor(() => Global.Data.roleData.MapCode == 14, "the city");
        Input("wait 1");
        // 3 s + 1 s of waits pass while away and back, plus the frames of the two WaitFor calls,
        // so the count must have dropped by 3 to 6 s. Time spent off the city map still counts.
        Assert.InRange(CityWarLeft(), left - 6, left - 3);
    }

    static int CityWarLeft()
    {
        // E.g. "…还剩12分30秒" splits into ["…还", "12", "30", ""], giving 12 * 60 + 30 = 750.
        string[] left = Screen().First(l => l.Contains("距离沙城战争结束还剩")).Split('剩', '分', '秒');
        return int.Parse(left[1]) * 60 + int.Parse(left[2]);
    }

    [Fact]
    public void The_city_bars_show_the_server_answer_and_their_timers()
    {
        EnterGame("gus", "Gus");
        GoToTaskNpc("王城", "王城守卫");
        WaitFor("沙城城主：<龙腾>");
        Input("wait 2");
        Assert.True(ShowsPart("距离沙城战争结束还剩"));
        Assert.True(ShowsPart("王城争夺已经开始，剩余0小时"));
        // The war over, the server names the next one, in an hour: the bar counts down to it.
        Server.Push(480, "0:0:1002:Bob:7:龙腾:" + System.DateTime.Now.AddHours(1).ToString("yyyy-MM-dd HH:mm:ss"));
        // A few milliseconds pass after the push, so the bar already reads 59 minutes, not 60.
        WaitFor("王城争夺将在0小时59分钟");

        GoToTaskNpc("皇城", "皇城守卫");
        WaitFor("当前玩家帝王：Bob");
        Assert.True(ShowsPart("当前玩家所在的北海道政权：龙腾"));
        Input("wait 2");
        string privilege = Screen().First(l => l.Contains("我持有皇城之主特权还剩余"));
        int privilegeLeft = int.Parse(System.Text.RegularExpressions.Regex.Match(privilege, "还剩余(\\d+)秒").Groups[1].Value);
        // Only a count between 7200 and 9000 s passes.
        Assert.InRange(privilegeLeft, 7200, 9000);
        // The same seconds must also appear as two-digit minutes and seconds, e.g. 7265 gives
        // "121分05秒".
        Assert.Contains(string.Format("传送，剩余{0:D2}分{1:D2}秒", privilegeLeft / 60, privilegeLeft % 60), privilege);
        Assert.False(ShowsPart("沙城城主"));

        GoToTaskNpc("领地", "领地使者");
        WaitFor("金矿必获奖励:龙腾");
        Input("wait 2");
        Assert.True(ShowsPart("土矿必获奖励:狼牙"));
        Assert.True(ShowsPart("结束 (1"));
        string war = Screen().First(l => l.Contains("结束 ("));
        // The 19 characters after '至' are the end time; the invariant culture keeps the parse
        // independent of the machine's locale.
        System.DateTime end = System.DateTime.ParseExact(war.Substring(war.IndexOf('至') + 1, 19), "yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        // "结束 (" is four characters, so +4 starts at the minutes.
        string[] warLeft = war.Substring(war.IndexOf("结束 (") + 4).Split('分', '秒');
        // The end time minus now must match the shown minutes and seconds within 2 s.
        Assert.InRange((end - System.DateTime.Now).TotalSeconds, int.Parse(warLeft[0]) * 60 + int.Parse(warLeft[1]) - 2, int.Parse(warLeft[0]) * 60 + int.Parse(warLeft[1]) + 2);

        GoToTaskNpc("皇陵", "皇陵守陵人");
        Input("wait 2");
        // The hint is expected only before 23:59, so the check follows the wall clock.
        Assert.Equal(System.DateTime.Now.TimeOfDay < new System.TimeSpan(23, 59, 0), ShowsPart("灵地占领赛将在"));
    }

    [Fact]
    public void The_battle_bar_shows_the_title_and_the_kill_counts_and_streak_the_server_pushes()
    {
        EnterGame("gus", "Gus");
        GoToTaskNpc("战场", "战场使者");
        Input("wait 2");
        Assert.True(ShowsPart("联军阵营战"));
        Assert.True(ShowsPart("炎黄联军消灭0个敌人"));
        Assert.True(ShowsPart("已战斗19分5"));
        Assert.False(Zone.GameLianzhan.Visibility);

        // After this push the bar must read 3 kills and a streak of 5.
        Server.Push(530, "3:1:2:5:2");
        WaitFor("炎黄联军消灭3个敌人");
        Assert.True(ShowsPart("隋消灭1个三级士兵"));
        Assert.Equal("5", Zone.GameLianzhan.Num);
        Assert.True(Zone.GameLianzhan.Visibility);
        // The streak digits' left positions, in child order, must be exactly these.
        Assert.Equal(new[] { 33.0, 123, 60 }, Enumerable.Range(0, Zone.GameLianzhan.Container.transform.childCount)
            .Select(i => AldaRix.GameEngine.SilverLight.Canvas.GetLeft(Zone.GameLianzhan.Container.transform.GetChild(i).GetComponent<AldaRix.GameEngine.SilverLight.Bitmap>())));
        // The streak display hides again within 4 s.
        Input("wait 4");
        Assert.False(Zone.GameLianzhan.Visibility);
    }

    [Fact]
    public void The_buffer_box_shows_a_small_buffer_until_it_runs_out()
    {
        EnterGame();
        Assert.Single(Zone.BufferBox.boxIcons);
        // Alice starts with a single buffer, of item code 61, that runs out within 6 s.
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
        Input("click LeaderQuickBar/GIcon");
        Assert.True(Shows("技能"));
        // The icon click also clears the hint, and it stays gone.
        Assert.False(Shows("点击查看技能"));
    }

    [Fact]
    public void The_new_role_gift_counts_down_its_step_and_asks_the_server_for_the_gift()
    {
        EnterGame("bob", "Bob");
        Input("wait 2");
        Assert.True(ShowsPart("00:5"));
        Assert.True(ShowsPart("后可领取成长礼包"));
        Input("wait 59");
        // 2 + 59 s covers the first step's count of about a minute; WaitFor absorbs frame timing.
        WaitFor("成长礼包可以领取了");
        Input("click NewRoleGiftBox/GIcon");
        // Fetching the gift sends "490 0" and restarts the count at the next step.
        WaitFor("01:59后可领取成长礼包");
        Assert.Contains("490 0", Server.Received);
    }
}
