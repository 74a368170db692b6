/*
 * Builds each startup screen on the given root canvas and wires its completion callback to a small
 * handler object that carries that root. Some screens are also kept in static fields so other code
 * can reach them. Settings supply the game server address, the notice text and the start
 * parameters.
 */
using System;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;
using UnityEngine;

namespace AldaRix.GameFramework.Logic
{
    /// <summary>
    /// The way from the start to the main screen: update, loading, login, role manager, loading the map and the
    /// main screen. Each screen raises its next step when done; the handlers chain them.
    /// </summary>
    public static partial class Super
    {
        public static Canvas MainWindowRoot;
        public static UpdateGame UpdateGameInstance;
        public static UserLogin UserLoginInstance;
        public static PlatformUserLogin platformLogin;
        public static RoleManager roleManager;
        public static bool ConnectToGameServerFailed;
        private static GChildWindow verifySecondPasswordWindow;

        public static GData GData
        {
            get { return Global.Data; }
        }

        /// <summary>
        /// The new control is added on top of root's children; nothing already on root is removed
        /// here.
        /// </summary>
        private static T ShowScreen<T>(Canvas root) where T : UserControl
        {
            T screen = U3DUtils.NEW<T>();
            root.Children.Add(screen);
            return screen;
        }

        public static void ShowUpdateGame(Canvas root)
        {
            UpdateGameInstance = ShowScreen<UpdateGame>(root);
            // The handler object holds root, and its OnNextStep is what the update screen calls
            // when it finishes.
            UpdateGameInstance.NextStep = new NextStepLoadGameLogHandler { root = root }.OnNextStep;
        }

        public static void ShowLoadingGame(Canvas root)
        {
            ShowScreen<LoadingGame>(root).NextStep = new NextStepLoginHandler { root = root }.OnNextStep;
        }

        public static void ShowToGame(Canvas root)
        {
            ShowScreen<ToGame>(root).NextStep = new UserLoginStepHandler { root = root }.OnNextStep;
        }

        public static void ShowUserLogin(Canvas root)
        {
            UserLoginInstance = ShowScreen<UserLogin>(root);
            UserLoginInstance.LoginDone = new UserLoginExitHandler { root = root }.OnNextStep;
        }

        public static void ShowPlatformUserLogin(Canvas root, bool showLoginMap)
        {
            platformLogin = ShowScreen<PlatformUserLogin>(root);
            platformLogin.LoginDone = new LoginMapReturnHandler { root = root }.OnNextStep;
        }

        public static void ShowTencentLogin(Canvas root)
        {
            ShowPlatformUserLogin(root, true);
            // The title is set after ShowPlatformUserLogin has stored the new screen in
            // platformLogin. The text is looked up in the language table by its key.
            platformLogin.Title = Global.GetLang("腾讯登录");
        }

        /// <summary>Takes the game server's line from the settings, as a line server would hand it.</summary>
        public static void FakeConnectToLineServer()
        {
            // int.Parse throws if the ServerPort setting is not a whole number, and GameServerIP
            // has already been set by then.
            GData.GameServerIP = Global.GetSetting("ServerIP");
            GData.GameServerPort = int.Parse(Global.GetSetting("ServerPort"));
        }

        public static void ShowRoleManager(Canvas root)
        {
            // One handler object serves both callbacks, so the connect-result and return-to-login
            // paths share the same root.
            ConnectFailedHandler h = new ConnectFailedHandler { root = root };
            roleManager = ShowScreen<RoleManager>(root);
            roleManager.ConnectResult = h.OnConnectResult;
            roleManager.ReturnToLogin = h.ReturnToLogin;
        }

        public static void ShowLoadingMap(Canvas root, int loadingType)
        {
            ShowScreen<LoadingMap>(root).MapLoaded = new GameManagerEnterHandler { root = root }.EnterGameManager;
        }

        /// <summary>The main screen, with the music switch.</summary>
        public static void ShowGameManager(Canvas root)
        {
            // The play zone is stored both on PlayZone and in GData. The music switch goes into
            // its Container with ToggleGameMusic as its click handler.
            PlayZone zone = ShowScreen<PlayZone>(root);
            PlayZone.GlobalPlayZone = zone;
            GData.GlobalPlayZone = zone;
            TextBlock music = new TextBlock { Name = "MusicSwitch", Text = Global.GetLang("音乐") };
            music.MouseLeftButtonUp = ToggleGameMusic;
            zone.Container.Children.Add(music);
        }

        public static void ShowNoticeWindow(Canvas root)
        {
            ShowMessageBoxClose(root, Global.GetLang("公告"), Global.GetSetting("Notice"));
        }

        /// <summary>A start parameter of the game (settings: the attribute of that name).</summary>
        public static string GetXapParamByName(string name, string defaultValue)
        {
            string value = Global.GetSetting(name);
            // Only an empty string falls back to defaultValue; any other value, including null, is
            // returned as read.
            return value == string.Empty ? defaultValue : value;
        }

        public static void CloseVerifySecondPasswordWindow()
        {
            // The field is cleared after closing so it no longer refers to the closed window.
            CloseChildWindow(MainWindowRoot, verifySecondPasswordWindow);
            verifySecondPasswordWindow = null;
        }
    }
}
