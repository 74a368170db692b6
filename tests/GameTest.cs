using System;
using System.IO;
using System.Linq;
using System.Reflection;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameFramework.Logic;
using UnityEngine;
using Xunit;

/// <summary>
/// A test of the game from the start (example/UnityHost's scene), with the game server stand-in listening,
/// driven by the host's input lines.
/// </summary>
public abstract class GameTest : EngineTest, IDisposable
{
    /// <summary>
    /// Each test builds its own server on the default port; tests run one at a time and Dispose
    /// stops it, so the port is free again.
    /// </summary>
    protected readonly GameServer.Server Server = new GameServer.Server(
        Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "World.xml"), GameServer.Server.DefaultPort);

    private readonly bool serverRunning;

    protected GameTest(bool serverRunning = true)
    {
        this.serverRunning = serverRunning;
        Global.Data = new GData();
        GameInstance.CreateNewTCPGame();
        // A zeroed array of the same length clears any "don't show again" choice left by a
        // previous test.
        Super.MessageBoxIsHint = new int[Super.MessageBoxIsHint.Length];
        // The skill hint flag is static; reset here so each test sees the hint again.
        typeof(LeaderQuickBar).GetField("ShowHintSkillNavi", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        // The engine's time starts again with each test: the game's clock starts with it, as at the program's start.
        typeof(Global).GetField("StartLocalTime", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, System.DateTime.Now.Ticks / System.TimeSpan.TicksPerMillisecond);
        if (serverRunning)
            Server.Start();
        StartScene();
    }

    private Action restoreSettings;

    public void Dispose()
    {
        // The GM settings are put back before the link closes, so later tests see them off.
        if (restoreSettings != null)
            restoreSettings();
        GameInstance.Game.Disconnect();
        if (serverRunning)
            Server.Stop();
    }

    protected static PlayZone Zone
    {
        get { return PlayZone.GlobalPlayZone; }
    }

    /// <summary>Waits until the server stand-in received the command ("CMD fields").</summary>
    protected void WaitForCommand(string command)
    {
        // The whole command line must match exactly, not just a prefix.
        WaitFor(() => Server.Received.Contains(command), command);
    }

    /// <summary>Opens the GM panel as the function menu does where the settings allow it (the overseas edition's
    /// Haiwai="1", ShowGmMenuInMobile="1"); the settings go back when the test ends.</summary>
    protected void OpenGmPanel()
    {
        System.Xml.Linq.XElement settings = (System.Xml.Linq.XElement)typeof(Global).GetField("settings", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        settings.SetAttributeValue("Haiwai", "1");
        settings.SetAttributeValue("ShowGmMenuInMobile", "1");
        restoreSettings = () =>
        {
            settings.SetAttributeValue("Haiwai", "0");
            settings.SetAttributeValue("ShowGmMenuInMobile", "0");
        };
        Input("click 功能菜单");
        Input("click 分享");
    }

    protected static string[] Screen()
    {
        // Trimmed lines let Shows compare a whole line as "| text".
        return UnityHost.Program.Screen().Split('\n').Select(l => l.Trim()).ToArray();
    }

    protected static bool Shows(string text)
    {
        // Matches a whole line; ShowsPart matches part of one.
        return Screen().Contains("| " + text);
    }

    /// <summary>Plays frames in real time until a line of the screen holds the text (30 s at most).</summary>
    protected static void WaitFor(string text)
    {
        WaitFor(() => ShowsPart(text), text);
    }

    protected static void WaitFor(Func<bool> shown, string what)
    {
        // 600 waits of 0.05 s give 30 s of game time before the assert dumps the screen.
        for (int i = 0; i < 600 && !shown(); i++)
            Input("wait 0.05");
        Assert.True(shown(), what + " not shown:\n" + string.Join("\n", Screen()));
    }

    protected static void Login(string userID)
    {
        WaitFor("账号登录");
        Input("type UserID " + userID);
        Input("click 登录");
    }

    /// <summary>Logs the user in and enters the game with its role: the main screen.</summary>
    protected void EnterGame(string userID = "alice", string roleName = "Alice")
    {
        Login(userID);
        WaitFor(roleName);
        Input("click " + roleName);
        WaitFor("音乐");
    }

    /// <summary>Gus (VIP 2) takes the task of the NPC from the tracker's list, sets the road to the NPC by the task's
    /// link and goes there by the teleport ring, confirmed; waits for the NPC's map.</summary>
    protected static void GoToTaskNpc(string mapName, string npcName)
    {
        Input("click 指定");
        WaitFor("接取：" + mapName + " " + npcName);
        Input("click 接取：" + mapName + " " + npcName);
        // The list must drop the taken task before the road is set.
        WaitFor(() => !ShowsPart("接取：" + mapName + " " + npcName), "the list without the task taken");
        Input("click 自动");
        WaitFor("交付：" + mapName + " " + npcName);
        Assert.True(ShowsPart("今日次数：1/10"));
        Input("click 交付：" + mapName + " " + npcName);
        Input("click 传送戒指");
        Input("click 确定");
        // Arrival is checked by map name, as the callers pass it.
        WaitFor(() => ConfigSettings.GetMapNameByCode(Global.Data.roleData.MapCode) == mapName, mapName);
    }

    /// <summary>The settings, as the function icons (活动菜单's 功能) open them.</summary>
    protected static void OpenSettings()
    {
        Input("click 活动菜单");
        Input("click 功能");
        Input("select GongnengIconPart 3 0");
    }

    /// <summary>The guard statue, as the role window opens it.</summary>
    protected static void OpenGuardStatue()
    {
        Input("click 角色菜单");
        Input("click 角色属性");
        Input("select GamePayerRolePart -2 11");
    }

    /// <summary>The dungeon of 村长's 剧情副本, its hint confirmed: waits for the dungeon's map.</summary>
    protected static void EnterDungeon()
    {
        Input("click 村长");
        Input("click 剧情副本");
        Input("select RepetitionPart 1 0");
        Input("select FuBenTiShiPart 1 0");
        WaitFor(() => Global.Data.roleData.MapCode == 10, "the dungeon");
    }

    /// <summary>The climbing tower's next floor from its menu: waits for the floor's map.</summary>
    protected static void NextTrialFloor(int mapCode)
    {
        Input("click 爬塔");
        Input("click 下一个试炼");
        WaitFor(() => Global.Data.roleData.MapCode == mapCode, ConfigSettings.GetMapNameByCode(mapCode));
    }

    /// <summary>Whether a line of the screen holds the text.</summary>
    protected static bool ShowsPart(string text)
    {
        return Screen().Any(l => l.StartsWith("|") && l.Contains(text));
    }
}
