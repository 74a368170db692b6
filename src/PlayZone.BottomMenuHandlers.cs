/*
 * Adds the bottom-menu click handlers and a few test and maintenance routines to PlayZone. Two
 * static GUILayout methods draw test controls: one button requests an info query, and one row
 * moves the player to a typed map and position. The coroutines fetch the announcement list and
 * open or close the notice window, reload the start scene, wait before a clock sync, or call a
 * handler after rendering. The nested BottomMenuClickHandler holds a PlayZone reference and
 * forwards each icon click to a matching Process or Show method on that zone. Most of these
 * handlers then stop the event's propagation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AldaRix.GameEngine.Network;
using AldaRix.Drawing;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using System;
using ProtoBuf;
using System.Xml.Linq;

public partial class PlayZone : BasePlayZone, ISystemHelpPart
{
    /// <summary>
    /// Draws one button in a horizontal row; a click asks GameInstance.Game for the info through
    /// GetLuoLanChengZhuInfo. The param array is not read.
    /// </summary>
    static void DrawLuoLanChengZhuButton(string[] param)
    {
        // Every BeginHorizontal must be closed by the EndHorizontal below, or GUILayout reports
        // mismatched layout groups.
        GUILayout.BeginHorizontal();

        if (GUILayout.Button("落岚城主信息"))
        {
            GameInstance.Game.GetLuoLanChengZhuInfo();
        }

        GUILayout.EndHorizontal();
    }

    /// <summary>
    /// Draws a teleport button followed by three text fields that hold the target map code and
    /// coordinates as strings in TestGUIData.
    /// </summary>
    static void DrawCheatPanel(string[] param)
    {
        GUILayout.BeginHorizontal();

        if (GUILayout.Button("瞬移"))
        {
            // Each string is converted with SafeToInt32, passing 0 as the fallback argument. The
            // map code is written to the session role data before the player sprite is moved.
            GameInstance.Game.CurrentSession.roleData.MapCode = LibExt.SafeToInt32(TestGUIData.CheatMapCode, 0);

            GSprite player = Global.FindSprite(ObjectType.Player);
            // For example, fields reading "120" and "80" place the player at Point(120, 80).
            player.Coordinate = new Point(LibExt.SafeToInt32(TestGUIData.CheatPosX, 0), LibExt.SafeToInt32(TestGUIData.CheatPosY, 0));
        }
        // Each field keeps its text between frames only because the TextField result is written
        // back. Concatenating with "" turns a null field into an empty string, and the limit of 5
        // caps each entry at five characters.
        TestGUIData.CheatMapCode = GUILayout.TextField("" + TestGUIData.CheatMapCode, 5);
        TestGUIData.CheatPosX = GUILayout.TextField("" + TestGUIData.CheatPosX, 5);
        TestGUIData.CheatPosY = GUILayout.TextField("" + TestGUIData.CheatPosY, 5);

        GUILayout.EndHorizontal();
    }

    /// <summary>
    /// Restarts the ride-pet part's animation only when a button tip closes with Type 0 and ID 1
    /// and the part exists. Null arguments and any other type or ID do nothing.
    /// </summary>
    private void OnRidePetGoodsTipClosed(object target, DPSelectedItemEventArgs opt)
    {
        if (opt != null)
        {
            if (opt.Type == 0)
            {
                //点击的是按钮
                if (opt.ID == 1)
                {
                    if (null != m_RidePetLieQuPart)
                        m_RidePetLieQuPart.ActiveAnimation(true);
                }
            }
        }
    }



    /// <summary>
    /// Coroutine that reads the announcement list, picks a notice address, and then shows or closes
    /// the notice window.
    /// </summary>
    IEnumerator LoadGongGaoContent(string NoticeContent)
    {
        string loadPath = Global.WebPath("/js/banshu/announcement.txt");
        WWW www = new WWW(loadPath);
        // Suspends the coroutine until the download finishes or fails.
        yield return www;

        // On failure only an error message is queued, and neither the address nor the window
        // changes.
        if (!string.IsNullOrEmpty(www.error))
        {
            //出错了，文件读取失败
            GError.AddErrMsg(string.Format("{0}啊～～公告页面木有找到～～～", Global.GetLang("官方提示")));
        }
        else
        {
            //获取到了
            string content = Global.GetUTF8StringFromBytes(www.bytes);
            // XElement.Parse throws on malformed text, which ends the coroutine without a message.
            XElement xd = XElement.Parse(content);

            List<XElement> list = Global.GetXElementList(xd, "notice");
            for (int i = 0; i < list.Count; i++)
            {
                // The loop does not break, so the last notice whose game attribute is "default"
                // wins. If none matches, gongGaoAddress keeps its earlier value.
                if ("default" == Global.GetXElementAttributeStr(list[i], "game"))
                {
                    gongGaoAddress = Global.GetXElementAttributeStr(list[i], "addr");
                }
            }

            // A non-empty argument overrides the address read from the file.
            if (!string.IsNullOrEmpty(NoticeContent))
            { 
                gongGaoAddress = NoticeContent;
                MUDebug.LogError(Global.GetLang("<color=red>加载的服务器图片地址：：：</color>") + gongGaoAddress);
            }

            MUDebug.LogError(Global.GetLang("<color=red>加载的服务器图片地址哈哈哈哈哈</color>") + gongGaoAddress);
            // This acts as a toggle: an existing visible window is closed, and an existing hidden
            // one is left as it is.
            if (null != m_GonggaoWindow)
            {
                if (m_GonggaoWindow.Visibility)
                    CloseGonggaoWindow();
            }
            else
            {
                // The window and part are built only once and cached, so later calls take the
                // toggle branch above.
                m_GonggaoWindow = U3DUtils.NEW<GChildWindow>();

                InitChildWindow(m_GonggaoWindow, "游戏公告");

                Root.Children.Add(m_GonggaoWindow);
                m_GonggaoWindow.ModalType = ChildWindowModalType.TransBak;
                m_GonggaoWindow.ChildWindowClose += (s, e) =>
                    {
                        CloseGonggaoWindow();
  
                        return true;
                    };

                m_GonggaoPart = U3DUtils.NEW<WebGongGao>();
                // The address is given to the part before the part is placed in the window body.
                m_GonggaoPart.InitGongGaoAddress(gongGaoAddress);

                m_GonggaoPart.DPSelectedItem += (s, e) =>
                {
                    // Only IDType -10 from the part closes the window; other IDs are ignored here.
                    if (e.IDType == -10)
                        CloseGonggaoWindow();
                };

                m_GonggaoWindow.SetContent(m_GonggaoWindow.BodyPresenter, m_GonggaoPart, 0d, 0d, true);
             
            }

        }


    }
    /// <summary>
    /// Waits until rendering of the current frame ends, then calls the handler with null sender and
    /// null arguments; a null handler is skipped.
    /// </summary>
    private IEnumerator InvokeAtEndOfFrame(DPSelectedItemEventHandler handler)
    {
        yield return new WaitForEndOfFrame();
        if(handler != null)
            handler(null, null);
    }
    private IEnumerator ReLoadGame(int nType)
    {
        // The UI camera depth is saved, set to 0 while the scene reloads, and restored before
        // ReLoadGameEx runs.
        float depth = Global.UICamera.depth;
        Global.UICamera.depth = 0;
        // A value that is not a yield instruction makes Unity resume on the next frame.
        yield return 2;
        ObjectsManager.Clear();
        Application.LoadLevel("StartScene");
        XmlManager.ClearPartXml();
        // The coroutine waits for the unused-asset unload to complete before it restores the
        // camera and continues the reload.
        AsyncOperation async = Resources.UnloadUnusedAssets();
        System.GC.Collect();
        yield return async;
        Global.UICamera.depth = depth;
        ReLoadGameEx(nType);
    }
    /// <summary>
    /// 15秒进行一次时间同步
    /// </summary>
    /// <returns></returns>
    IEnumerator DelayedTimeSync()
    {
        // Waits once for 15 seconds and then syncs once, with no loop, so a repeat depends on the
        // coroutine being started again.
        yield return new WaitForSeconds(15.0f);
        GameInstance.Game.TimeSynchronizationByClient();
    }

    private sealed partial class BottomMenuClickHandler
    {
        /// <summary>
        /// Only OnDailyTasksClick reads icon, setting its HintDecoType to -1 before opening daily
        /// tasks.
        /// </summary>
        internal GIcon icon;
        /// <summary>
        /// Must be assigned before any handler runs, because every handler dereferences it.
        /// </summary>
        internal PlayZone Zone;

        internal void OnErrMsgClick(object sender, MouseEvent e)
        {
            Zone.ProcessErrMsgEvent();
            // Stops the click from reaching parent elements as well.
            e.stopPropagation();
        }

        internal void OnExceptionClick(object sender, MouseEvent e)
        {
            Zone.ProcessExceptionEvent();
            e.stopPropagation();
        }

        internal void OnRadarHideClick(object sender, MouseEvent e)
        {
            // The hide and show handlers mirror each other over the same five elements: the open
            // icon, close icon, background, map body and canvas.
            Zone.OpenRadarIcon.Visibility = false;
            Zone.CloseRadarIcon.Visibility = true;
            Zone.RadarImageBak.Visibility = false;
            Zone.RadarMap.BodyVisible = false;
            Zone.RadarCanvas.Visibility = false;
            e.stopPropagation();
        }

        internal void OnRadarShowClick(object sender, MouseEvent e)
        {
            Zone.OpenRadarIcon.Visibility = true;
            Zone.CloseRadarIcon.Visibility = false;
            Zone.RadarImageBak.Visibility = true;
            Zone.RadarMap.BodyVisible = true;
            Zone.RadarCanvas.Visibility = true;
            e.stopPropagation();
        }

        internal void OnSortListClick(object sender, MouseEvent e)
        {
            Zone.ProcessSortListEvent();
            e.stopPropagation();
        }

        internal void OnEmailClick(object sender, MouseEvent e)
        {
            // The mail hint is cleared before the mail view is processed.
            Zone.LastMailHintIcon.EnableHint = false;
            Zone.ProcessEmailEvent();
            e.stopPropagation();
        }

        internal void OnDailyTasksClick(object sender, MouseEvent e)
        {
            icon.HintDecoType = -1;
            Zone.ProcessDailyTasksEvent();
            e.stopPropagation();
        }

        internal void OnWorldMapClick(object sender, MouseEvent e)
        {
            Zone.ProcessWorldMapEvent();
            e.stopPropagation();
        }

        internal void OnFriendsClick(object sender, MouseEvent e)
        {
            Zone.ProcessFriendsEvent();
            e.stopPropagation();
        }

        internal void OnTeamClick(object sender, MouseEvent e)
        {
            Zone.ProcessTeamEvent();
            e.stopPropagation();
        }

        internal void OnVipClick(object sender, MouseEvent e)
        {
            Zone.ShowMUVipWindow(1);
            e.stopPropagation();
        }

        internal void OnToggleHideRolesClick(object sender, MouseEvent e)
        {
            // Flips the setting and applies it, then shows the icon exactly while other roles are
            // hidden.
            Global.Data.SysSetting.HideOtherRoles = !Global.Data.SysSetting.HideOtherRoles;
            Zone.ExecuteSystemSettings();
            Zone.HideRolesIcon.Visibility = Global.Data.SysSetting.HideOtherRoles;
            e.stopPropagation();
        }

        internal void OnPvpMenuClick(object sender, MouseEvent e)
        {
            // Acts as a toggle: an open menu is closed and both PVPMenuWindow and menuPart are
            // cleared, otherwise a new menu opens at the click.
            if (null != Zone.PVPMenuWindow)
            {
                Zone.CloseNoBorderWindow(Zone.PVPMenuWindow);
                Zone.PVPMenuWindow = null;
                Zone.menuPart = null;
            }
            else
            {
                // The click position is converted into Root's coordinate space before the menu is
                // shown there.
                Point pos = new MousePosition(e).GetPosition(Zone.Root);
                Zone.ShowPVPMenuWindow(pos.X, pos.Y);
            }
            e.stopPropagation();
        }

        internal void OnAutoPlayClick(object sender, MouseEvent e)
        {
            Zone.ProcessAutoPlayEvent();
            e.stopPropagation();
        }

        internal void OnPersonalInfoClick(object sender, MouseEvent e)
        {
            Zone.ShowPersonalInfoWindow(false, 0);
        }

        internal void OnChengJiuClick(object sender, MouseEvent e)
        {
            (sender as GIcon).EnableHint = false;
            // Removes the navigation box keyed by the clicked icon's Name from BottomMenu, after
            // that icon's hint has been turned off.
            Super.RemoveSystemNaviBoxByBtnName(Zone.BottomMenu, Global.GetLang(""), (sender as GIcon).Name);
            Zone.ProcessChengJiuEvent();
            e.stopPropagation();
        }
    }
}
