/*
 * Event handlers for the game's static UI controller: toggling background music, closing message
 * and dialog boxes, and moving between startup screens (update, loading, login, role selection,
 * map loading). Each small handler class keeps the window, part or root canvas it needs in fields,
 * which whoever builds the window fills in. The callback can then read the part's return value,
 * notify and close the window, and pass the result to an optional caller delegate. Several
 * message-box handlers clear the shared Super.m_MessageBoxPart after closing. The screen-flow
 * handlers destroy the finished screen's GameObject before showing the next one.
 */
using AldaRix.GameEngine.Logic;
using Accessors;
using AldaRix.GameEngine.Audio;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using ICSharpCode.SharpZipLib.Zip;
using System;
using UnityEngine;

namespace AldaRix.GameFramework.Logic
{
    public static partial class Super
    {
        /// <summary>
        /// Flips the saved music setting and persists it before acting on it, so the stored value
        /// matches what the player hears. The click event is stopped from propagating on both the
        /// off and the on path.
        /// </summary>
        private static void ToggleGameMusic(object s, MouseEvent e)
        {
            Global.Data.SysSetting.CloseGameMusic = !Global.Data.SysSetting.CloseGameMusic;
            Global.SaveSystemSettings();
            if (Global.Data.SysSetting.CloseGameMusic)
            {
                Global.BackgroundSound.stop();
                e.stopPropagation();
                return;
            }
            // With no role data there is no map code to pick a track from, so music stays silent
            // here even though the setting is now on.
            if (Global.Data.roleData != null)
            {
                // The current map's code selects the music file, and Global.WebPath turns that
                // file into the URL passed to the background player.
                string musicURL = Global.WebPath(ConfigSettings.GetMapMusicFileByCode(Global.Data.roleData.MapCode, true));
                Global.BackgroundSound.play(musicURL, true);
            }
            e.stopPropagation();
        }

        /// <summary>
        /// The GameObject argument is ignored; only the shared close routine for the
        /// second-password window runs.
        /// </summary>
        private static void OnSecondPasswordClosed(GameObject go)
        {
            Super.CloseVerifySecondPasswordWindow();
        }

        /// <summary>
        /// Keeps one message box's part, window and parent canvas; the fields are dereferenced
        /// without checks, so they must be set before either callback can fire.
        /// </summary>
        private sealed class MessageBoxOkHandler
        {
            internal MyMessageBoxPart messageBoxPart;
            internal GChildWindow messageBoxWindow;
            internal AldaRix.GameEngine.SilverLight.Canvas root;

            /// <summary>
            /// The part's return value is read before the window is closed and removed. It goes to
            /// NotifyClose, and the shared m_MessageBoxPart is cleared so Super no longer points at
            /// this part.
            /// </summary>
            internal void OnOkClicked(object s, EventArgs e)
            {
                int result = messageBoxPart.MyMessageBoxPartReturn;
                messageBoxWindow.NotifyClose(result);
                Super.m_MessageBoxPart = null;
                Super.CloseChildWindow(root, messageBoxWindow);
            }

            /// <summary>
            /// Cancel only removes the window: there is no NotifyClose, and m_MessageBoxPart is
            /// left as it was.
            /// </summary>
            internal void OnCancelClicked(object o, MouseEvent e)
            {
                Super.CloseChildWindow(root, messageBoxWindow);
            }
        }

        /// <summary>
        /// Same flow as MessageBoxOkHandler: OK notifies, clears m_MessageBoxPart and closes, while
        /// cancel only closes.
        /// </summary>
        private sealed class MessageBoxConfirmHandler
        {
            internal MyMessageBoxPart messageBoxPart;
            internal GChildWindow messageBoxWindow;
            internal AldaRix.GameEngine.SilverLight.Canvas root;

            internal void OnOkClicked(object s, EventArgs e)
            {
                int result = messageBoxPart.MyMessageBoxPartReturn;
                messageBoxWindow.NotifyClose(result);
                Super.m_MessageBoxPart = null;
                Super.CloseChildWindow(root, messageBoxWindow);
            }

            internal void OnCancelClicked(object o, MouseEvent e)
            {
                Super.CloseChildWindow(root, messageBoxWindow);
            }
        }

        /// <summary>
        /// Hint box whose check box can record a per-type flag; it closes from GlobalPlayZone's
        /// children rather than a stored canvas.
        /// </summary>
        private sealed class MessageBoxHintHandler
        {
            internal int boxType;
            internal MessBoxIsHintTypes messBoxIsHintTypes;
            internal ZuanShiMessageBox messageBoxPart;
            internal GChildWindow messageBoxWindow;
            internal DPSelectedItemEventHandler handler;

            internal void OnConfirmClicked(object s, EventArgs e)
            {
                // Only box type 2 saves the check box, and it does so whatever button produced the
                // result. Example: hint type value 3 with the box checked sets MessageBoxIsHint
                // element 3 to 1, and unchecked sets it to 0.
                if (boxType == 2)
                {
                    Super.SetArrayElement(Super.MessageBoxIsHint, (int)messBoxIsHintTypes, messageBoxPart.CheckBox.Check ? 1 : 0);
                }
                int result = messageBoxPart.MyMessageBoxPartReturn;
                messageBoxWindow.NotifyClose(result);
                Super.CloseChildWindow(Super.GData.GlobalPlayZone.Children, messageBoxWindow);
                // The caller's delegate is optional and receives the box's return value as the ID.
                if (handler != null)
                {
                    handler(s, new DPSelectedItemEventArgs { ID = result });
                }
            }
        }

        /// <summary>
        /// Differs from MessageBoxHintHandler in one respect: the check box is saved only when the
        /// result is 0, so any other result leaves the stored flag unchanged.
        /// </summary>
        private sealed class MessageBoxHintCheckHandler
        {
            internal MyMessageBoxPart messageBoxPart;
            internal int boxType;
            internal MessBoxIsHintTypes messBoxIsHintTypes;
            internal GChildWindow messageBoxWindow;
            internal DPSelectedItemEventHandler handler;

            internal void OnConfirmClicked(object s, EventArgs e)
            {
                int result = messageBoxPart.MyMessageBoxPartReturn;
                if (boxType == 2 && result == 0)
                {
                    Super.SetArrayElement(Super.MessageBoxIsHint, (int)messBoxIsHintTypes, messageBoxPart.CheckBox.Check ? 1 : 0);
                }
                messageBoxWindow.NotifyClose(result);
                Super.CloseChildWindow(Super.GData.GlobalPlayZone.Children, messageBoxWindow);
                if (handler != null)
                {
                    handler(s, new DPSelectedItemEventArgs { ID = result });
                }
            }
        }

        /// <summary>
        /// Two entry points with the same effect: OnClosed matches a void event signature, and
        /// OnClosedWithResult returns true for callers that expect a bool. Neither calls
        /// NotifyClose.
        /// </summary>
        private sealed class MessageBoxExHandler
        {
            internal MyMessageBoxExPart messageBoxPart;
            internal GChildWindow messageBoxWindow;
            internal DPSelectedItemEventHandler handler;

            internal void OnClosed(object s, EventArgs e)
            {
                // The result is read before closing, and m_MessageBoxPart is cleared only after
                // the delegate runs, so code in the delegate still sees this part as the current
                // one.
                int result = messageBoxPart.MyMessageBoxPartReturn;
                Super.CloseChildWindow(Super.GData.GlobalPlayZone.Children, messageBoxWindow);
                if (handler != null)
                {
                    handler(s, new DPSelectedItemEventArgs { ID = result });
                }
                Super.m_MessageBoxPart = null;
            }

            internal bool OnClosedWithResult(object s1, EventArgs e1)
            {
                int result = messageBoxPart.MyMessageBoxPartReturn;
                Super.CloseChildWindow(Super.GData.GlobalPlayZone.Children, messageBoxWindow);
                if (handler != null)
                {
                    handler(s1, new DPSelectedItemEventArgs { ID = result });
                }
                Super.m_MessageBoxPart = null;
                return true;
            }
        }

        /// <summary>
        /// Same behaviour as MessageBoxExHandler: read the result, close, call the optional
        /// delegate, then clear m_MessageBoxPart.
        /// </summary>
        private sealed class MessageBoxExConfirmHandler
        {
            internal MyMessageBoxExPart messageBoxPart;
            internal GChildWindow messageBoxWindow;
            internal DPSelectedItemEventHandler handler;

            internal void OnClosed(object s, EventArgs e)
            {
                int result = messageBoxPart.MyMessageBoxPartReturn;
                Super.CloseChildWindow(Super.GData.GlobalPlayZone.Children, messageBoxWindow);
                if (handler != null)
                {
                    handler(s, new DPSelectedItemEventArgs { ID = result });
                }
                Super.m_MessageBoxPart = null;
            }

            internal bool OnClosedWithResult(object s1, EventArgs e1)
            {
                int result = messageBoxPart.MyMessageBoxPartReturn;
                Super.CloseChildWindow(Super.GData.GlobalPlayZone.Children, messageBoxWindow);
                if (handler != null)
                {
                    handler(s1, new DPSelectedItemEventArgs { ID = result });
                }
                Super.m_MessageBoxPart = null;
                return true;
            }
        }

        /// <summary>
        /// Unlike the other Ex handlers, the delegate is called without a null check, so it must be
        /// set.
        /// </summary>
        private sealed class MessageBoxExCancelHandler
        {
            internal MyMessageBoxExPart messageBoxPart;
            internal GChildWindow messageBoxWindow;
            internal DPSelectedItemEventHandler handler;

            /// <summary>
            /// Order: NotifyClose with the result, remove the window, report the result to the
            /// delegate, then clear m_MessageBoxPart.
            /// </summary>
            internal void OnClosed(object s, EventArgs e)
            {
                int result = messageBoxPart.MyMessageBoxPartReturn;
                messageBoxWindow.NotifyClose(result);
                Super.CloseChildWindow(Super.GData.GlobalPlayZone.Children, messageBoxWindow);
                handler(s, new DPSelectedItemEventArgs { ID = result });
                Super.m_MessageBoxPart = null;
            }

            /// <summary>
            /// Reports the fixed ID -1000 without reading the part or closing the window, and
            /// returns true; any closing is left to whoever raised the cancel.
            /// </summary>
            internal bool OnCancelled(object s1, EventArgs e1)
            {
                handler(s1, new DPSelectedItemEventArgs { ID = -1000 });
                return true;
            }
        }

        /// <summary>
        /// Notifies, closes and reports the result in that order, and leaves m_MessageBoxPart
        /// untouched; the delegate is required, since it is called unchecked.
        /// </summary>
        private sealed class MessageBoxExtHandler
        {
            internal MessageBoxExtPart messageBoxPart;
            internal GChildWindow messageBoxWindow;
            internal DPSelectedItemEventHandler handler;

            internal void OnClosed(object s, EventArgs e)
            {
                int result = messageBoxPart.MyMessageBoxPartReturn;
                messageBoxWindow.NotifyClose(result);
                Super.CloseChildWindow(Super.GData.GlobalPlayZone.Children, messageBoxWindow);
                handler(s, new DPSelectedItemEventArgs { ID = result });
            }
        }

        private sealed class CloseMessageBoxHandler
        {
            internal AldaRix.GameEngine.SilverLight.Canvas root;
            internal GChildWindow messageBoxWindow;

            /// <summary>
            /// Delegates to Super.CloseMessageBox with the stored canvas and always returns true.
            /// </summary>
            internal bool OnCloseRequested(object s1, EventArgs e1)
            {
                Super.CloseMessageBox(root, messageBoxWindow);
                return true;
            }
        }

        /// <summary>
        /// Closes the same way as CloseMessageBoxHandler.
        /// </summary>
        private sealed class RefreshMessageBoxHandler
        {
            internal AldaRix.GameEngine.SilverLight.Canvas root;
            internal GChildWindow messageBoxWindow;
            internal bool refreshPage;

            internal bool OnCloseRequested(object s1, EventArgs e1)
            {
                Super.CloseMessageBox(root, messageBoxWindow);
                return true;
            }
        }

        /// <summary>
        /// Same OK flow as MessageBoxOkHandler, but for the account warning part: notify with its
        /// result, clear m_MessageBoxPart, close.
        /// </summary>
        private sealed class AccountWarningHandler
        {
            internal ZhangHaoJingGao messageBoxPart;
            internal GChildWindow messageBoxWindow;
            internal AldaRix.GameEngine.SilverLight.Canvas root;

            internal void OnOkClicked(object s, EventArgs e)
            {
                int result = messageBoxPart.MyMessageBoxPartReturn;
                messageBoxWindow.NotifyClose(result);
                Super.m_MessageBoxPart = null;
                Super.CloseChildWindow(root, messageBoxWindow);
            }
        }

        private sealed class DialogBoxOkHandler
        {
            internal MyDialogBoxPart dialogBoxPart;
            internal NoTitleWindow dialogBoxWindow;

            /// <summary>
            /// Only notifies the window of the result; it neither removes nor destroys the window.
            /// </summary>
            internal void OnOkClicked(object s, EventArgs e)
            {
                int result = dialogBoxPart.MyDialogBoxPartReturn;
                dialogBoxWindow.NotifyClose(result);
            }
        }

        private sealed class DialogBoxDestroyHandler
        {
            internal NoTitleWindow dialogBoxWindow;

            /// <summary>
            /// Unity defers Destroy until the end of the frame. The reference is then dropped so
            /// this handler no longer holds the window, and true is returned.
            /// </summary>
            internal bool OnDestroyRequested(object s1, EventArgs e1)
            {
                UnityEngine.Object.Destroy(dialogBoxWindow.gameObject);
                dialogBoxWindow = null;
                return true;
            }
        }

        private sealed class DialogBoxCloseHandler
        {
            internal NoTitleWindow dialogBoxWindow;

            /// <summary>
            /// Identical to DialogBoxDestroyHandler: destroy the window's GameObject, drop the
            /// reference, return true.
            /// </summary>
            internal bool OnDestroyRequested(object s1, EventArgs e1)
            {
                UnityEngine.Object.Destroy(dialogBoxWindow.gameObject);
                dialogBoxWindow = null;
                return true;
            }
        }

        /// <summary>
        /// Runs when the loading screen finishes and chooses the next screen from the login mode,
        /// then from the platform name. Every branch shows the notice window once: while one
        /// preference is still 0 and a second is nonzero, the notice appears and the first
        /// preference is set to 1, so later runs skip it.
        /// </summary>
        private sealed class NextStepLoginHandler
        {
            internal AldaRix.GameEngine.SilverLight.Canvas root;

            internal void OnNextStep(object s, NextStepEventArgs e)
            {
                // The sender must be the LoadingGame screen; any other sender makes the cast
                // throw.
                UnityEngine.Object.Destroy(((LoadingGame)s).gameObject);
                Global.InitFilterFields();
                if (Global.GetLoginMode() == LangKeys.Get(16432))
                {
                    Super.ShowToGame(root);
                    if (PlayerPrefs.GetInt(LangKeys.Get(423154)) == 0 && PlayerPrefs.GetInt(LangKeys.Get(14324)) != 0)
                    {
                        Super.ShowNoticeWindow(root);
                        PlayerPrefs.SetInt(LangKeys.Get(423154), 1);
                    }
                    // Reads a named startup parameter (empty by default), removes every occurrence
                    // of one string from it, and compares the rest with a fixed value.
                    string xapParam = Global.StringReplaceAll(Super.GetXapParamByName(LangKeys.Get(59900), string.Empty), LangKeys.Get(31319), string.Empty);
                    if (LangKeys.Get(31386) == xapParam)
                    {
                        Global.InitFilterFields();
                    }
                    return;
                }

                Global.InitFilterFields();
                // Either of two platform names leads to a platform-specific login screen instead
                // of the generic platform login.
                if (PlatSDKMgr.PlatName == LangKeys.Get(407958) || PlatSDKMgr.PlatName == LangKeys.Get(12763))
                {
                    Super.ShowTencentLogin(root);
                    if (PlayerPrefs.GetInt(LangKeys.Get(423154)) == 0 && PlayerPrefs.GetInt(LangKeys.Get(14324)) != 0)
                    {
                        Super.ShowNoticeWindow(root);
                        PlayerPrefs.SetInt(LangKeys.Get(423154), 1);
                    }
                    return;
                }

                Super.ShowPlatformUserLogin(root, true);
                if (PlayerPrefs.GetInt(LangKeys.Get(423154)) == 0 && PlayerPrefs.GetInt(LangKeys.Get(14324)) != 0)
                {
                    Super.ShowNoticeWindow(root);
                    PlayerPrefs.SetInt(LangKeys.Get(423154), 1);
                }
                // After the platform login screen is shown, an empty user ID or one equal to a
                // fixed value starts an SDK login with no arguments.
                string userID = Global.Data.UserID;
                if (string.IsNullOrEmpty(userID) || userID.Equals(LangKeys.Get(31386)))
                {
                    Global.InitFilterFields();
                    PlatSDKMgr.Login(null, string.Empty);
                    // The activity report is sent only when Context.IsHaiwai is false.
                    if (!Context.IsHaiwai)
                    {
                        PlatSDKMgr.ActiveReport();
                    }
                }
            }
        }

        private sealed class NextStepLoadGameHandler
        {
            internal AldaRix.GameEngine.SilverLight.Canvas root;

            /// <summary>
            /// The sender must be the UpdateGame screen. The instance reference is cleared along
            /// with the object, so Super does not keep pointing at a destroyed screen.
            /// </summary>
            internal void OnNextStep(object s, NextStepEventArgs e)
            {
                UnityEngine.Object.Destroy(((UpdateGame)s).gameObject);
                Super.UpdateGameInstance = null;
                Super.ShowLoadingGame(root);
            }
        }

        private sealed class NextStepLoadGameLogHandler
        {
            internal AldaRix.GameEngine.SilverLight.Canvas root;

            /// <summary>
            /// Same as NextStepLoadGameHandler, plus a log of the real time since startup, taken
            /// when the loading screen has been requested.
            /// </summary>
            internal void OnNextStep(object s, NextStepEventArgs e)
            {
                UnityEngine.Object.Destroy(((UpdateGame)s).gameObject);
                Super.UpdateGameInstance = null;
                Super.ShowLoadingGame(root);
                MUDebug.Log(LangKeys.Get(476221) + Time.realtimeSinceStartup);
            }
        }

        private sealed class LoginMapReturnHandler
        {
            internal AldaRix.GameEngine.SilverLight.Canvas root;

            /// <summary>
            /// Destroy is deferred to the end of the frame, so the login object can still tear down
            /// its 3D login map on the next line. All 3D objects are cleared before the line-server
            /// step, and then the role manager is shown.
            /// </summary>
            internal void OnNextStep(object s, EventArgs e)
            {
                Super.platformLogin = null;
                PlatformUserLogin login = (PlatformUserLogin)s;
                UnityEngine.Object.Destroy(login.gameObject);
                login.DestroyLogin3Map();
                U3DUtils.ClearAll3DObjects(true, true);
                Super.FakeConnectToLineServer();
                Super.ShowRoleManager(root);
            }
        }

        private sealed class UserLoginStepHandler
        {
            internal AldaRix.GameEngine.SilverLight.Canvas root;

            /// <summary>
            /// Acts only in one login mode: it destroys the ToGame sender and shows the user login.
            /// In any other mode the screen stays as it is. OnNextStepRetry does the same.
            /// </summary>
            internal void OnNextStep(object s, NextStepEventArgs e)
            {
                string loginMode = Global.GetLoginMode();
                if (LangKeys.Get(16432) == loginMode)
                {
                    UnityEngine.Object.Destroy(((ToGame)s).gameObject);
                    Super.ShowUserLogin(root);
                }
            }

            internal void OnNextStepRetry(object s, NextStepEventArgs e)
            {
                string loginMode = Global.GetLoginMode();
                if (LangKeys.Get(16432) == loginMode)
                {
                    UnityEngine.Object.Destroy(((ToGame)s).gameObject);
                    Super.ShowUserLogin(root);
                }
            }
        }

        private sealed class UserLoginExitHandler
        {
            internal AldaRix.GameEngine.SilverLight.Canvas root;

            /// <summary>
            /// Mirrors LoginMapReturnHandler for the UserLogin screen: clear the instance, destroy
            /// the screen and its 3D map, clear 3D objects, run the line-server step, show the role
            /// manager.
            /// </summary>
            internal void OnNextStep(object s, EventArgs e)
            {
                Super.UserLoginInstance = null;
                UserLogin login = (UserLogin)s;
                UnityEngine.Object.Destroy(login.gameObject);
                login.DestroyLogin3Map();
                U3DUtils.ClearAll3DObjects(true, true);
                Super.FakeConnectToLineServer();
                Super.ShowRoleManager(root);
            }
        }

        private sealed partial class ConnectFailedHandler
        {
            internal AldaRix.GameEngine.SilverLight.Canvas root;

            /// <summary>
            /// The failure flag is read before the role manager's object is destroyed. Success
            /// records ConnectToGameServerFailed as false and opens the map loader with argument 2.
            /// Failure records it as true and returns to the user login or the platform login,
            /// depending on the login mode.
            /// </summary>
            internal void OnConnectResult(object s, EventArgs e)
            {
                bool connectFailed = Super.roleManager.ConnectFailed;
                UnityEngine.Object.Destroy(Super.roleManager.gameObject);
                U3DUtils.ClearAll3DObjects(true, true);
                if (!connectFailed)
                {
                    Super.ConnectToGameServerFailed = false;
                    Super.ShowLoadingMap(root, 2);
                    return;
                }

                Super.ConnectToGameServerFailed = true;
                string loginMode = Global.GetLoginMode();
                if (loginMode == LangKeys.Get(16432))
                {
                    Super.ShowUserLogin(root);
                }
                else
                {
                    Super.ShowPlatformUserLogin(root, true);
                }
            }
        }
    }
}
