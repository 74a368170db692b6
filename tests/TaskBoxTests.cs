/*
 * Checks the task tracker and its mini form: which task lines show for accounts with and without
 * task data, the take page, the expand switch, dragging and folding. Lines are read from Screen
 * through Shows and ShowsPart, and server traffic through Server.Received. Dragging is driven by
 * sending UI events directly to a handle object.
 */
using System.Linq;
using AldaRix.GameEngine.SilverLight;
using UnityEngine;
using Xunit;

public class TaskBoxTests : GameTest
{
    /// <summary>
    /// Sends a named UI event with its argument directly to the target through UICamera, without
    /// pointer input.
    /// </summary>
    static void Notify(GameObject target, string message, object arg)
    {
        UICamera.Notify(target, message, arg);
    }

    [Fact]
    public void A_role_without_task_data_is_shown_the_waiting_main_task_the_chain_tasks_and_the_hints()
    {
        EnterGame("gus", "Gus");
        string[] expected =
        {
            "[主线]初入江湖", "接取：勇者大陆 村长", "[新兵]讨伐二(炊事兵)(点击传送)", "今日次数：0/10", "[国运]讨伐三(自制土炸药)(点击传送)",
            "[清匪]讨伐四(土匪的走狗)(点击传送)", "[烽火]讨伐斩除达人(直接报名)", "[烽火战场]跳过重重阻挠(直接报名)", "[夺宝]讨伐五(陆路先锋)(点击传送)",
            "[矿洞先锋]去矿洞击毙熊熊(直接报名)", "[古墓迷窟]抓捕逃犯(直接报名)", "逃犯被困在迷窟(冰心)", "[战斗皇族]堡伞保卫战(直接报名)",
        };
        // Each line is checked separately and passed as the failure message, so a failure names
        // the missing line.
        foreach (string line in expected)
            Assert.True(Shows(line), line);
    }

    [Fact]
    public void A_role_with_tasks_sees_its_task_with_its_target_progress()
    {
        EnterGame("bob", "Bob");
        Assert.True(Shows("[主线]清理野狼"));
        Assert.True(Shows("仙踪林 击杀：野狼:(3/10)"));
        Assert.False(Shows("[主线]初入江湖"));
    }

    [Fact]
    public void The_accessible_tasks_page_lists_the_tasks_within_the_role_level_with_their_source_npc()
    {
        EnterGame("gus", "Gus");
        Input("click 指定");
        WaitFor("[悬赏]捕头悬赏");
        Assert.True(Shows("接取：仙踪林 捕头"));
        Assert.True(Shows("[悬赏]无名悬赏"));
        // Two reward tasks show and a third does not, and the main task line is hidden while this
        // page is open.
        Assert.False(Shows("[悬赏]新手悬赏"));
        Assert.False(Shows("[主线]初入江湖"));
        Assert.Contains("140 1005", Server.Received);

        Input("click 自动");
        Assert.True(Shows("[主线]初入江湖"));
    }

    [Fact]
    public void A_take_link_asks_its_source_npc_for_the_task_and_the_tracker_shows_it_with_its_navigation_hint()
    {
        EnterGame("gus", "Gus");
        Input("click 指定");
        WaitFor("[悬赏]捕头悬赏");
        Input("click 接取：仙踪林 捕头");
        WaitFor(() => !ShowsPart("接取：仙踪林 捕头"), "the list without the task taken");
        Assert.True(ShowsPart("接受任务：捕头悬赏"));
        // Taking a task must send this exact command text to the server.
        Assert.Contains("141 1005:2130706535:2002", Server.Received);
        Input("click 自动");
        Assert.True(Shows("[悬赏]捕头悬赏"));
        Assert.True(Shows("点击任务目标前往"));

        Input("click 指定");
        // Opening the page again must ask the server again, so two requests are counted; after the
        // wait the taken task is no longer listed.
        WaitFor(() => Server.Received.Count(r => r == "140 1005") == 2, "the list asked again");
        Input("wait 0.5");
        Assert.False(Shows("[悬赏]捕头悬赏"));
    }

    [Fact]
    public void The_switch_hides_and_shows_the_list()
    {
        EnterGame("bob", "Bob");
        Input("click [-] 收起指定任务");
        Assert.False(Shows("[主线]清理野狼"));
        Input("click [+] 展开指定任务");
        Assert.True(Shows("[主线]清理野狼"));
    }

    [Fact]
    public void Dragging_keeps_the_tracker_inside_the_main_window()
    {
        EnterGame("bob", "Bob");
        // The drag handle is the last child of the container that carries a GIcon.
        GameObject handle = Enumerable.Range(0, Zone.GameTaskBox.Container.transform.childCount)
            .Select(i => Zone.GameTaskBox.Container.transform.GetChild(i).gameObject)
            .Where(g => g.GetComponent<GIcon>() != null).Last();
        // The handle is pressed, dragged far down and to the right, then released, and the box
        // stops at the window's edge.
        Notify(handle, "OnPress", true);
        Notify(handle, "OnDrag", new Vector2(5000, -5000));
        Notify(handle, "OnPress", false);
        // The expected values subtract the box's size from the window's: 1280-216-10 = 1054 for
        // left and 720-201 = 519 for top.
        Assert.Equal(1280 - 216 - 10, Canvas.GetLeft(Zone.GameTaskBox));
        Assert.Equal(720 - 201, Canvas.GetTop(Zone.GameTaskBox));

        // A drag after the release moves nothing, so left stays at 1054.
        Notify(handle, "OnDrag", new Vector2(-5000, 0));
        Assert.Equal(1280 - 216 - 10, Canvas.GetLeft(Zone.GameTaskBox));
    }

    [Fact]
    public void An_escorting_role_sees_the_escort_task_first()
    {
        EnterGame("eve", "Eve");
        string[] lines = Screen();
        // IndexOf compares whole lines including the "| " prefix, and the escort line must come
        // before the main task line.
        int escort = System.Array.IndexOf(lines, "| [运镖]1(点击交付)");
        Assert.True(escort >= 0);
        Assert.True(escort < System.Array.IndexOf(lines, "| [主线]初入江湖"));
        Assert.True(Shows("镖车提取: 勇者大陆 镖师"));
    }

    [Fact]
    public void The_mini_task_box_folds_its_body_to_the_scene_width_and_its_text_unfolds_the_tracker()
    {
        EnterGame("bob", "Bob");
        TaskBoxMini mini = Zone.GameTaskBoxMini;
        Input("select TaskBox 0 0");
        // The switch is looked up only after this choice on the tracker.
        Transform icon = GameObject.Find("TaskBoxMiniSwitch").transform;
        Input("click TaskBoxMiniSwitch");
        Assert.False(mini.BodyVisible);
        // Folding hides the body and puts the switch at x 0; unfolding shows the body again with
        // the switch at x 180.
        Assert.Equal(0, icon.localPosition.x);
        Input("click TaskBoxMiniSwitch");
        Assert.True(mini.BodyVisible);
        Assert.Equal(180, icon.localPosition.x);

        // Clicking the mini text hides the mini box and shows the full tracker.
        Input("click TaskBoxMiniText");
        Assert.False(mini.Visibility);
        Assert.True(Zone.GameTaskBox.Visibility);
    }
}
