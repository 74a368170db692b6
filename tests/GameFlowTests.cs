using System.Linq;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameFramework.Logic;
using UnityEngine;
using Xunit;

public class GameFlowTests : GameTest
{
    [Fact]
    public void A_typed_user_id_reaches_the_main_screen_with_its_role()
    {
        EnterGame();
        string[] screen = Screen();
        Assert.Contains("| Alice", screen);
        Assert.Contains("| Lv.32", screen);
        Assert.Contains("| 勇者大陆", screen);
        Assert.DoesNotContain("| 账号登录", screen);
        // Once in game, the login scene's map object must be gone.
        Assert.Null(GameObject.Find("Login3DMap"));
    }

    [Fact]
    public void An_empty_user_id_is_refused_at_the_login_screen()
    {
        Login("");
        Assert.True(Shows("请输入账号"));
        Assert.True(Shows("账号登录"));
        // An empty id is refused before anything is sent.
        Assert.Empty(Server.Received);
    }

    [Fact]
    public void A_user_the_world_lacks_gets_the_server_refusal_and_the_login_screen_again()
    {
        Login("carol");
        WaitFor("账号 carol 不存在");
        WaitFor("账号登录");
        // The server's refusal sets the failure flag without showing the connection-failure
        // message.
        Assert.True(Super.ConnectToGameServerFailed);
        Assert.False(Shows("连接服务器失败"));
    }

    [Fact]
    public void Return_on_the_role_list_shows_the_login_screen_without_a_failure()
    {
        Login("alice");
        WaitFor("Alice");
        Input("click 返回");
        WaitFor("账号登录");
        Assert.False(Shows("连接服务器失败"));
    }

    [Fact]
    public void A_task_link_to_teleport_opens_the_teleport_box_and_confirmed_changes_the_map()
    {
        EnterGame("gus", "Gus");
        Input("click 我是新兵(马永)");
        WaitFor("是否传送到仙踪林？");
        Input("click 确定");
        WaitFor("仙踪林");
        Assert.Contains("1132 2:700:900:0:0", Server.Received);
        Assert.False(Shows("勇者大陆"));
    }

    [Fact]
    public void A_declined_teleport_sends_nothing()
    {
        EnterGame("gus", "Gus");
        Input("click 我是新兵(马永)");
        WaitFor("是否传送到仙踪林？");
        Input("click 取消");
        Input("wait 0.5");
        // Cancelling must send no 1132 at all.
        Assert.DoesNotContain(Server.Received, r => r.StartsWith("1132"));
        Assert.False(Shows("是否传送到仙踪林？"));
        Assert.True(Shows("勇者大陆"));
    }

    [Fact]
    public void The_teleport_ring_takes_a_vip_2_role_to_the_end_of_its_road()
    {
        EnterGame("gus", "Gus");
        GoToTaskNpc("王城", "王城守卫");
        // VIP 2 lets the ring send the map change straight to the road's end on map 14.
        Assert.Contains("1132 14:400:500:0:0", Server.Received);
    }

    [Fact]
    public void The_teleport_ring_is_refused_below_vip_2()
    {
        EnterGame();
        Input("click 传送戒指");
        Assert.True(Shows("VIP2级或更换传送戒指拥有该功能!"));
        Assert.DoesNotContain(Server.Received, r => r.StartsWith("1132"));
    }

    [Fact]
    public void The_jail_button_takes_the_role_to_the_jail_map()
    {
        EnterGame();
        Input("click 牢房");
        WaitFor(() => Global.Data.roleData.MapCode == 13, "the jail");
        Assert.Contains("190 1001", Server.Received);
    }

    [Fact]
    public void After_the_server_closes_the_link_a_request_is_not_sent_and_raises_nothing()
    {
        EnterGame();
        Server.Stop();
        // Half a second lets the client notice the closed link before the clicks.
        Input("wait 0.5");
        System.IO.TextWriter stderr = System.Console.Error;
        System.IO.StringWriter logged = new System.IO.StringWriter();
        // Anything written to stderr during the clicks fails the test; stderr is restored before
        // the assert so xunit's output isn't lost.
        System.Console.SetError(logged);
        Input("click 牢房");
        Input("wait 0.5");
        Input("click 牢房");
        System.Console.SetError(stderr);
        Assert.Equal("", logged.ToString());
    }

    [Fact]
    public void The_team_dungeon_notice_agreed_to_enters_the_dungeon()
    {
        EnterGame();
        Server.Push(519, "1:7");
        WaitFor("是否进入副本？");
        Input("click 进入");
        WaitFor(() => Global.Data.roleData.MapCode == 10, "the dungeon");
        Assert.Contains("519 1001:1:7", Server.Received);
    }

    [Fact]
    public void The_team_dungeon_choice_window_enters_the_dungeon()
    {
        EnterGame();
        Server.Push(519, "1:7:1");
        WaitFor("进入副本");
        Input("select FuBenSelectPart 0 0");
        WaitFor(() => Global.Data.roleData.MapCode == 10, "the dungeon");
    }

    [Fact]
    public void The_music_switch_stops_and_plays_the_map_music_and_saves_the_setting()
    {
        EnterGame();
        AudioSource music = Global.BackgroundSound.Source;
        Assert.True(music.isPlaying);

        Input("click 音乐");
        Assert.True(Global.Data.SysSetting.CloseGameMusic);
        Assert.False(music.isPlaying);
        // The setting is saved to PlayerPrefs as XML.
        Assert.Contains("<CloseGameMusic>true</CloseGameMusic>", PlayerPrefs.GetString("SysSetting"));

        Input("click 音乐");
        Assert.False(Global.Data.SysSetting.CloseGameMusic);
        Assert.True(music.isPlaying);
        // Music switched back on plays the map's clip again, not just resumes.
        Assert.Equal("1", music.clip.name);
    }
}

public class HostInputTests : GameTest
{
    [Fact]
    public void A_role_clicked_twice_enters_the_game_once()
    {
        Login("alice");
        WaitFor("Alice");
        Input("click Alice");
        // The second click, where the answer hasn't yet taken the list away.
        UnityHost.Program.Input("click Alice");
        WaitFor("音乐");
        Input("wait 0.5");
        // Both clicks together must send exactly one 104.
        Assert.Single(Server.Received, r => r.StartsWith("104 "));
        Assert.Single(Screen(), l => l == "| Alice");
    }
}

public class ServerDownTests : GameTest
{
    /// <summary>
    /// No server is started for these tests.
    /// </summary>
    public ServerDownTests() : base(false)
    {
    }

    [Fact]
    public void Without_the_server_the_role_manager_returns_to_the_login_screen()
    {
        Login("alice");
        Input("wait 0.2");
        Assert.True(Super.ConnectToGameServerFailed);
        Assert.True(Shows("账号登录"));
        Assert.True(Shows("连接服务器失败"));
        Assert.False(Shows("选择角色"));
    }
}
