/*
 * Builds a login panel with a title, a user-id field and a button. A click trims the typed id and
 * passes it to OnLogin. OnLogin shows a hint when the id is empty and otherwise calls the
 * overridable Login. The base Login finishes at once, while PlatformUserLogin passes LoggedIn to
 * PlatSDKMgr as its callback. LoggedIn stores the id in Global.Data and raises LoginDone.
 */
using System;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using UnityEngine;

/// <summary>
/// The login screen over the login map: the player types a user id and logs in; LoginDone goes on.
/// </summary>
public class UserLogin : UserControl
{
    private TextBlock TitleText;
    private TextBlock UserID;
    private GameObject login3DMap;
    public EventHandler LoginDone;

    protected override void InitializeComponent()
    {
        TitleText = new TextBlock { Text = Global.GetLang("账号登录") };
        UserID = new TextBlock { Name = "UserID" };
        TextBlock loginButton = new TextBlock { Name = "LoginButton", Text = Global.GetLang("登录") };
        loginButton.MouseLeftButtonUp = (s, e) => OnLogin(UserID.Text.Trim());
        Container.Children.Add(TitleText);
        Container.Children.Add(new TextBlock { Text = Global.GetLang("账号:") });
        Container.Children.Add(UserID);
        Container.Children.Add(loginButton);
        if (RoleManager.Unreachable)
            Container.Children.Add(new TextBlock { Text = Global.GetLang("连接服务器失败") });
        login3DMap = new GameObject("Login3DMap");
        U3DUtils.Maps3D.Add(login3DMap);
    }

    public string Title
    {
        get { return TitleText.Text; }
        set { TitleText.Text = value; }
    }

    private void OnLogin(string userID)
    {
        if (userID == string.Empty)
        {
            Super.HintMainText(Global.GetLang("请输入账号"));
            return;
        }
        Login(userID);
    }

    protected virtual void Login(string userID)
    {
        LoggedIn(userID);
    }

    protected void LoggedIn(string userID)
    {
        Global.Data.UserID = userID;
        // LoginDone is invoked with no null check, so a handler has to be attached before any
        // login can finish.
        LoginDone(this, EventArgs.Empty);
    }

    public void DestroyLogin3Map()
    {
        Destroy(login3DMap);
    }
}

/// <summary>
/// The login through the platform's sign-in (PlatSDKMgr).
/// </summary>
public class PlatformUserLogin : UserLogin
{
    protected override void InitializeComponent()
    {
        base.InitializeComponent();
        Title = Global.GetLang("平台登录");
    }

    protected override void Login(string userID)
    {
        PlatSDKMgr.Login(LoggedIn, userID);
    }
}
