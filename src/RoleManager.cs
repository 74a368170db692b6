using System;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;

/// <summary>
/// Connects to the game server, logs the user in and lists its roles; a click on a role enters the game.
/// ConnectResult tells the result (ConnectFailed when the server can't be reached or refuses the user).
/// </summary>
public class RoleManager : UserControl
{
    private TCPGame game;
    private bool entering;
    public bool ConnectFailed;
    /// <summary>The last connect to the game server failed: the login screen says so.</summary>
    public static bool Unreachable;
    public EventHandler ConnectResult;
    public EventHandler ReturnToLogin;

    protected override void InitializeComponent()
    {
        TextBlock back = new TextBlock { Name = "ReturnButton", Text = Global.GetLang("返回") };
        back.MouseLeftButtonUp = (s, e) => ReturnToLogin(this, EventArgs.Empty);
        Container.Children.Add(new TextBlock { Text = Global.GetLang("选择角色") });
        Container.Children.Add(back);
    }

    private void Start()
    {
        game = GameInstance.Game;
        game.CmdReceived += OnCmd;
        Unreachable = !game.Connect(Global.Data.GameServerIP, Global.Data.GameServerPort);
        if (!Unreachable)
            game.LoginGame(Global.Data.UserID);
        else
            Done(true);
    }

    private void OnDestroy()
    {
        game.CmdReceived -= OnCmd;
    }

    private void Done(bool failed)
    {
        ConnectFailed = failed;
        ConnectResult(this, EventArgs.Empty);
    }

    private void OnCmd(int cmdID, string data)
    {
        if (cmdID == (int)TCPGameServerCmds.CMD_LOGIN_ON && data != "0")
        {
            Super.HintMainText(data.Substring(data.IndexOf(':') + 1));
            Done(true);
        }
        else if (cmdID == (int)TCPGameServerCmds.CMD_LOGIN_ON)
            game.GetRoleList(Global.Data.UserID);
        else if (cmdID == (int)TCPGameServerCmds.CMD_ROLE_LIST)
        {
            foreach (string role in data.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                AddRole(role.Split('$'));
        }
        else if (cmdID == (int)TCPGameServerCmds.CMD_INIT_GAME)
            Done(Global.Data.roleData == null);
    }

    /// <summary>One role of the list: its name and level; a click enters the game with it.</summary>
    private void AddRole(string[] role)
    {
        TextBlock item = new TextBlock { Name = role[1], Text = role[1] + " Lv." + role[2] };
        item.MouseLeftButtonUp = (s, e) =>
        {
            if (entering)
                return;
            entering = true;
            game.InitGame(Global.Data.UserID, int.Parse(role[0]));
        };
        Container.Children.Add(item);
    }
}
