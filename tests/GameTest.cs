using System;
using System.IO;
using System.Linq;
using System.Threading;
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
    protected readonly GameServer.Server Server = new GameServer.Server(
        Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "World.xml"), GameServer.Server.DefaultPort);

    private readonly bool serverRunning;

    protected GameTest(bool serverRunning = true)
    {
        this.serverRunning = serverRunning;
        Global.Data = new GData();
        GameInstance.CreateNewTCPGame();
        Super.MessageBoxIsHint = new int[Super.MessageBoxIsHint.Length];
        if (serverRunning)
            Server.Start();
        StartScene();
    }

    public void Dispose()
    {
        GameInstance.Game.Disconnect();
        if (serverRunning)
            Server.Stop();
    }

    protected static void Input(string line)
    {
        Assert.True(UnityHost.Program.Input(line), line);
    }

    protected static string[] Screen()
    {
        return UnityHost.Program.Screen().Split('\n').Select(l => l.Trim()).ToArray();
    }

    protected static bool Shows(string text)
    {
        return Screen().Contains("| " + text);
    }

    /// <summary>Plays frames, giving the network real time, until the screen shows the text.</summary>
    protected static void WaitFor(string text)
    {
        for (int i = 0; i < 200 && !Shows(text); i++)
        {
            Engine.Frame();
            Thread.Sleep(5);
        }
        Assert.True(Shows(text), text + " not shown:\n" + string.Join("\n", Screen()));
    }

    protected static void Login(string userID)
    {
        WaitFor("账号登录");
        Input("type UserID " + userID);
        Input("click 登录");
    }

    /// <summary>Logs alice in and enters the game with her role: the main screen.</summary>
    protected void EnterGame()
    {
        Login("alice");
        WaitFor("Alice Lv.32");
        Input("click Alice");
        WaitFor("音乐");
    }
}
