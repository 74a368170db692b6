/*
 * Routes toggle and selection events from the play zone's switches, menus and icon boxes to the
 * window-opening and game actions of the PlayZone partial class. Each selection handler reads the
 * ID and IDType of its DPSelectedItemEventArgs, and sometimes Title or Tag, and branches on them
 * in if/else chains, so only the first matching branch runs. Many branches first ask Global or
 * SceneUIClassesGO about the current map scene class or map code. On a map where the action is not
 * allowed, they show a hint through Super.HintMainText and return without opening anything. The
 * handlers keep no state of their own; they read or reset PlayZone fields such as isNPCCaiJi,
 * caijiBar, uiVisible and m_HuoDongPart.
 */
using System;
using System.Xml.Schema;
using UnityEngine;
using System.IO.IsolatedStorage;
using AldaRix.GameEngine;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;

using AldaRix.GameFramework.Logic;

public partial class PlayZone : BasePlayZone, ISystemHelpPart
{
    void OnGameInfoBoxSwitched(object s, EventArgs e)
    {
        if (SwitchGameInfoBox.ShowControl)
        {
        }
    }

    /// <summary>
    /// Mirrors the switch's ShowControl flag onto BufferBox.Visibility, so the box is visible
    /// exactly while the switch reports its control as shown.
    /// </summary>
    void OnBufferBoxSwitched(object s, EventArgs e)
    {
        if (SwitchBufferBox.ShowControl)
        {
            BufferBox.Visibility = true;
		}
        else
		{
            BufferBox.Visibility = false;
		}
    }

    //显示所有图标
    void OnShowAllIconsSwitched(object s, EventArgs e)
    {
        if (MySwitchBufferBox.ShowControl)
        {
            // Both branches go through RightUpIconMgr.Instance(), so the flag is written on the
            // shared manager rather than on any local copy; true shows all icons, false clears
            // IsShowAll.
            RightUpIconMgr.Instance().IsShowAll = true;
        }
        else
        {
            RightUpIconMgr.Instance().IsShowAll = false;
        }
    }

    //UI屏蔽事件
    private static void StopMouseEventPropagation(object sender, AldaRix.GameEngine.SilverLight.MouseEvent e)
    {
        // Stops the mouse event from propagating, so a click on a UI element wired to this handler
        // does not also reach the elements beneath it.
        e.stopPropagation();
    }

    /// <summary>
    /// 关闭每日必做窗口
    /// </summary>
    void OnDailyBookItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // ID -1 only closes the daily window; any other ID closes it too and then forwards the
        // whole event to ProcessGuideRequest, so the window is closed before the guide action runs
        // on both paths.
        if (e.ID == -1)
        {
            CloseMeiRiBiZuoWindow();
            return;
        }

        CloseMeiRiBiZuoWindow();
        ProcessGuideRequest(e);
    }
    /// <summary>
    /// 关闭宝典窗口
    /// </summary>
    void OnTreasureItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // The close-only case is keyed on IDType -10 here, while the daily handler keys it on ID
        // -1; every other IDType also closes the window and then forwards the event to
        // ProcessGuideRequest.
        if (e.IDType == -10)
        {
            CloseBaodianWindow();
            return;
        }

        CloseBaodianWindow();
        ProcessGuideRequest(e);
    }
    /// <summary>
    /// 关闭炼制窗口
    /// </summary>
    void OnLianzhiItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // Only IDType 0 closes the window; any other IDType is ignored and leaves it open.
        if (e.IDType == 0)
            CloseLianzhiWindow();
    }
    /// <summary>
    /// IDType 1 with ID 0 starts gathering on caijiBar.CaiJiRoleID and ID 1 completes it, while
    /// IDType -1 stops gathering through StopCaiji(false); any other IDType, or IDType 1 with
    /// another ID, does nothing.
    /// </summary>
    void OnCaijiItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.IDType == 1)
        {
            if (e.ID == 0)
            {
                //这个函数的第一个参数是怪物ID
                GameInstance.Game.SpriteCaiJi(caijiBar.CaiJiRoleID);
            }
            else if (e.ID == 1)
            {

                //是否是NPC采集                
                if (isNPCCaiJi)
                {
                    // The flag is cleared before ClickNPC, so the next completion takes the
                    // SpriteFinishCaiji path unless something sets isNPCCaiJi again.
                    isNPCCaiJi = false;
                    ClickNPC(caijiBar.CaiJiRoleID, 1);
                }
                else
                {
                    //这个函数的第一个参数是怪物ID
                    GameInstance.Game.SpriteFinishCaiji(caijiBar.CaiJiRoleID);
                }

            }
        }
        else if (e.IDType == -1)
        {
            StopCaiji(false);
        }
    }
    void OnMaskItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // Only IDType 1 acts; every other type returns before the mask window is touched, so the
        // window stays open.
        if (e.IDType != 1)
        {
            return;
        }

        // The mask window is closed first, then the image animation for the selected e.ID starts,
        // and yugao is refreshed last with SetItemByLevel(false).
        CloseMaskWin();
        ProcessImgAnimation(e.ID);
        yugao.SetItemByLevel(false);
    }
    /// <summary>
    /// 游戏主界面按钮事件
    /// </summary>
    void OnSystemMenuItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.IDType == 0)
        {
        }
        else if (e.IDType == 1)
        {
            // IDTypes 1 and 5 both go to ProcessUserAttribEvent, with argument 1 or 2, and both
            // skip the call while the leader attribute window is already showing, so a repeated
            // click does not reopen it. IDTypes without a branch, such as 4, 6 and 7, are ignored.
            if (!IsShowLeaderAttributeWindow())
            {
                ProcessUserAttribEvent(1);
            }
        }
        else if (e.IDType == 2)
        {
            // The parcel and biguan branches use the same guard: the window is processed only when
            // its IsShow check reports it closed.
            if (!IsShowParcelWindow())
            {
                ProcessParcelEvent();
            }

        }
        else if (e.IDType == 3)
        {
            if (!IsShowBiguanWindow())
            {
                ProcessBiGuanEvent();
            }
        }
        else if (e.IDType == 5)
        {
            if (!IsShowLeaderAttributeWindow())
            {
                ProcessUserAttribEvent(2);
            }
        }
        else if (e.IDType == 8)
        {
            // IDTypes 8 and 9 share the IsShowGiftBagsWindow guard and differ only in which
            // iconType value is cast to int and passed to ShowHuoDongWindow.
            if (!IsShowGiftBagsWindow())
            {
                ShowHuoDongWindow(false, (int)iconType.tequanIcon);
            }
        }
        else if (e.IDType == 9)
        {
            if (!IsShowGiftBagsWindow())
            {
                ShowHuoDongWindow(false, (int)iconType.caishuziIcon);
            }
        }

    }

    /****************************************** MainUI按钮事件 ******************************* */
    void OnMainMenuItemSelected(object sender, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {//地图
            // The checks run in order: first a cross-server activity scene or LangHunLingYu, then
            // a set of map codes, then the RebornMap scene. Only when none of them matches does
            // the map button toggle the main UI.
            if (Global.IsKuaFuHuoDongMapSceneUIClass(Global.GetMapSceneUIClass()) ||
                Global.GetMapSceneUIClass() == SceneUIClasses.LangHunLingYu)
            {//跨服战场、狼魂岭
                Super.HintMainText(Global.GetLang("该地图不允许操作"), 10, (int)LMConstants.DarkTip);
            }
            else if (Global.Data.roleData.MapCode == (int)ServerMapCode.CWStartMap || Global.Data.roleData.MapCode == (int)ServerMapCode.CWPKMap
                         || Global.Data.roleData.MapCode == (int)ServerMapCode.CWReadyMap || (Global.Data.roleData.MapCode >= (int)ServerMapCode.KFPVPRoomMap && Global.Data.roleData.MapCode <= (int)ServerMapCode.KFPVPBossMap3))
            {//均衡之力房 跨服战场地图
                // This branch covers CWStartMap, CWPKMap, CWReadyMap and any map code numerically
                // between KFPVPRoomMap and KFPVPBossMap3 inclusive, so the range test depends on
                // the numeric order of those ServerMapCode values.
                Super.HintMainText(Global.GetLang("该地图不允许操作"), 10, (int)LMConstants.DarkTip);
            }
            else if (SceneUIClassesGO.IsTheScene(SceneUIClasses.RebornMap))
            {
                // On the reborn map, the map button opens the rebirth main window instead of
                // toggling the UI.
                ShowRebirthMianWind();
            }
            else
            {
                // Passes the negation of the current uiVisible, so each click flips the main UI
                // between shown and hidden.
                SwitchMainUI(!(uiVisible));
            }
        }
        else if (e.ID == 1)
        {//pk
            ShowPVPMenuWindow(0, 0);
        }
        else if (e.ID == 2)
        {//mu
            // Blocks cross-server activity scenes, LangHunLingYu and RebornMap. The last two are
            // tested with SceneUIClassesGO.IsTheScene rather than by comparing GetMapSceneUIClass
            // as the map branch does.
            if (Global.IsKuaFuHuoDongMapSceneUIClass(Global.GetMapSceneUIClass()) ||
                SceneUIClassesGO.IsTheScene(SceneUIClasses.LangHunLingYu)||
                SceneUIClassesGO.IsTheScene(SceneUIClasses.RebornMap))
            {
                Super.HintMainText(Global.GetLang("该地图不允许操作"), 10, (int)LMConstants.DarkTip);
            }
            else
            {
                ShowMUVipWindow(1);
            }
        }
    }
    /****************************************** 接收    主界面侧边栏 监听事件 ******************************* */
    void OnQuickMenuItemSelected(object sender, DPSelectedItemEventArgs ev)
    {
        if (ev.IDType == 0)
        {//ICON_CHAT
            // IDType 0 acts only when ID is 0, opening the chat window with 0 and an empty string;
            // other IDs under this type do nothing.
            if (ev.ID == 0)
            {
                ShowGameChatBoxWindow(0, string.Empty);
            }

        }
        else if (ev.IDType == 1)
        {//ICON_OTHER
            ShowInteractionWindow();
        }
        else if (ev.IDType == 2)
        {//ICON_QUICKFIGHT
            // Quick fight is blocked in the AKaLunDong, AKaLunXi and CompBattle scenes, each
            // showing the same hint. Every other scene reaches ProcessQuickFightEvent.
            if (Global.GetMapSceneUIClass() == SceneUIClasses.AKaLunDong
                || Global.GetMapSceneUIClass() == SceneUIClasses.AKaLunXi)
            {//王城，跨服活动地图
                Super.HintMainText(Global.GetLang("该地图不允许操作"), 10, (int)LMConstants.DarkTip);
            }
            else if (Global.GetMapSceneUIClass() == SceneUIClasses.CompBattle)
            { //跨服战场
                Super.HintMainText(Global.GetLang("该地图不允许操作"), 10, (int)LMConstants.DarkTip);
            }
            else
                ProcessQuickFightEvent();
        }
        else if (ev.IDType == 3)
        {// bag
            // The bag button is refused in cross-server activity scenes and JingJiChang. It opens
            // the BeiBaoChongSheng part on the reborn map and the normal BeiBao part elsewhere.
            if (Global.IsKuaFuHuoDongMapSceneUIClass(Global.GetMapSceneUIClass()) ||
                Global.GetMapSceneUIClass() == SceneUIClasses.JingJiChang)
            {//竞技场，跨服活动地图
                Super.HintMainText(Global.GetLang("该地图不允许操作"), 10, (int)LMConstants.DarkTip);
            }
            else if (SceneUIClassesGO.IsTheScene(SceneUIClasses.RebornMap))
            {
                ShowGamePayerRoleWindow(GamePayerRolePart_PartID.GamePayerRolePart_BeiBaoChongSheng);

            }
            else
            {
                ShowGamePayerRoleWindow(GamePayerRolePart_PartID.GamePayerRolePart_BeiBao);
            }

        }
        else if (ev.IDType == 4)
        {
            ShowArmyTeQuanWindow();
        }
    }
    /****************************************** 接收    主界面底部按钮 监听事件 ******************************* */
    void OnActivityItemSelected(object sender, DPSelectedItemEventArgs e)
    {
        // IDs 0 to 6 are compared as literals and later branches compare against iconActive_ID
        // values. Because the chain stops at the first match, an iconActive_ID whose value falls
        // in 0..6 would be handled by the earlier literal branch.
        if (e.ID == 0)
        {//ICON_HUODONG
            OPenHuoDongWindow(0, 0);
        }
        else if (e.ID == 1)
        {//- 嗜血祭坛
            if (Global.IsOperateUnPermitInKuaFuMapCheck(true)) // 判定是否处于跨服活动地图 是则返回
            {
                return;
            }
            else
            {
                // IDs 1 and 2 open the same ShowActivityWindow and differ only in the first
                // argument: true here, false for ID 2.
                ShowActivityWindow(true, 0, -1);
            }
        }
        else if (e.ID == 2)
        {//- 乱天神塔
            if (Global.IsOperateUnPermitInKuaFuMapCheck(true)) // 判定是否处于跨服活动地图 是则返回
            {
                return;
            }
            else
            {
                ShowActivityWindow(false, 0, -1);
            }
        }
        else if (e.ID == 3)
        {//- 命相
            ShowMingXiangWindow();
        }
        else if (e.ID == 4)
        {//- 竞技场
            ShowArenaWindow();
        }
        else if (e.ID == 5)
        {
            if (Global.IsOperateUnPermitInKuaFuMapCheck(true)) // 判定是否处于跨服活动地图 是则返回
            {
                return;
            }
            // With more than one entry from GetTopIconBoxDownRightIconIsOpen, the click goes to
            // OnQiRiKuangHuanActivityIconClicked with the event. For example, a count of 2 routes
            // there, while a count of 1 or 0 opens the server activity window directly.
            if (HuoDongCommonFlag.GetTopIconBoxDownRightIconIsOpen().Count > 1)
            {
                OnQiRiKuangHuanActivityIconClicked(e);
            }
            else
            {
                OpenServerActiveWindow();
            }
        }
        else if (e.ID == 6)
        {//- 功能
            // e.Tag is cast with as, so a Tag that is not a Transform reaches
            // ShowGongnengIconWindow as null instead of throwing.
            ShowGongnengIconWindow(e.Tag as Transform);
        }
        else if (e.ID == (int)iconActive_ID.SystemCountLoginInfo)
        {//- 登录有礼
            if (Global.IsOperateUnPermitInKuaFuMapCheck(true)) // 判定是否处于跨服活动地图 是则返回
            {
                return;
            }
            // Login info and month gold level open the same HuoDong window and then select an
            // item: 0 here, 1 in the next branch. initItemPart runs only when both m_HuoDongPart
            // and its m_ChongzhiHuikuiPart exist after the open call; otherwise the window opens
            // without selecting an item.
            OPenHuoDongWindow(0, 0);
            if (m_HuoDongPart != null)
            {
                if (m_HuoDongPart.m_ChongzhiHuikuiPart != null)
                {
                    m_HuoDongPart.m_ChongzhiHuikuiPart.initItemPart(0);
                }
            }
        }
        else if (e.ID == (int)iconActive_ID.SystemCountMonthGoldLevel)
        {//- 充值回馈
            if (Global.IsOperateUnPermitInKuaFuMapCheck(true)) // 判定是否处于跨服活动地图 是则返回
            {
                return;
            }
            OPenHuoDongWindow(0, 1);
            if (m_HuoDongPart != null)
            {
                if (m_HuoDongPart.m_ChongzhiHuikuiPart != null)
                {
                    m_HuoDongPart.m_ChongzhiHuikuiPart.initItemPart(1);
                }
            }

        }
        else if (e.ID == (int)iconActive_ID.FirstPage)
        {//- 充值
            ShowChongZhiWindow();
        }
        else if (e.ID == (int)iconActive_ID.SystemWelfareSignIn)
        {
            if (Global.IsOperateUnPermitInKuaFuMapCheck(true)) // 判定是否处于跨服活动地图 是则返回
            {
                return;
            }

            // Same pattern as ID 5: after the cross-server map check, more than one open
            // down-right icon routes to the shared handler, and otherwise OpenHefuhuodongWindow
            // runs.
            if (HuoDongCommonFlag.GetTopIconBoxDownRightIconIsOpen().Count > 1)
            {
                OnQiRiKuangHuanActivityIconClicked(e);
            }
            else
            //- 和服活动
            {
                OpenHefuhuodongWindow();
            }

        }

        else if (e.ID == (int)iconActive_ID.FestivalsActivitySvrInfo)
        {//- 节日活动
            // From here on, most activity IDs follow one pattern. More than one entry in
            // TopIconTreeActivityActivedLst opens the merged activity window anchored on the
            // clicked Transform; otherwise only this activity's own window opens. Unlike the login
            // branches, these do not check the cross-server map first.
            if (HuoDongCommonFlag.TopIconTreeActivityActivedLst().Count > 1)
            {
                OpenMergedActivityWindow(e.Tag as Transform);
            }
            else
                OpenJieRihuodongWindow();
        }
        else if (e.ID == (int)iconActive_ID.GiftActivity)
        {//- 豪礼致七夕
            if (HuoDongCommonFlag.TopIconTreeActivityActivedLst().Count > 1)
            {
                // Here the cross-server map check guards only the single-window path; with more
                // than one active tree entry, the merged window opens without it.
                OpenMergedActivityWindow(e.Tag as Transform);
            }
            else
                if (Global.IsOperateUnPermitInKuaFuMapCheck(true)) // 判定是否处于跨服活动地图 是则返回
                {
                    return;
                }
                else
                    OpenWelfareWindow();

        }
        else if (e.ID == (int)iconActive_ID.PreferentialPackage)
        {//- 狂欢老友记
            // PreferentialPackage, LevelBasedPackages and IDBangDing repeat the ID 5 pattern. The
            // map check comes first, then the down-right icon count chooses between the shared
            // handler and the branch's own window.
            if (Global.IsOperateUnPermitInKuaFuMapCheck(true)) // 判定是否处于跨服活动地图 是则返回
            {
                return;
            }
            if (HuoDongCommonFlag.GetTopIconBoxDownRightIconIsOpen().Count > 1)
            {
                OnQiRiKuangHuanActivityIconClicked(e);
            }
            else
            {
                OpenQiRiKuangHuanWindow();
            }

        }
        else if (e.ID == (int)iconActive_ID.PromotionActivity)
        {
            // Promotion, turntable and the later tree activities skip the map check entirely and
            // depend only on the active-tree count.
            if (HuoDongCommonFlag.TopIconTreeActivityActivedLst().Count > 1)
            {
                OpenMergedActivityWindow(e.Tag as Transform);
            }
            else
                OpenTuiGuangWindow();
        }
        else if (e.ID == (int)iconActive_ID.LevelBasedPackages)
        {//- 成长基金
            if (Global.IsOperateUnPermitInKuaFuMapCheck(true)) // 判定是否处于跨服活动地图 是则返回
            {
                return;
            }
            if (HuoDongCommonFlag.GetTopIconBoxDownRightIconIsOpen().Count > 1)
            {
                OnQiRiKuangHuanActivityIconClicked(e);
            }
            else
            {
                OpenGrowFundWindow();
            }
        }
        else if (e.ID == (int)iconActive_ID.TurntableActivity)
        {
            if (HuoDongCommonFlag.TopIconTreeActivityActivedLst().Count > 1)
            {
                OpenMergedActivityWindow(e.Tag as Transform);
            }
            else
            {
                OpenZhuanXiangHuodongWindow();
            }
        }
        else if (e.ID == (int)iconActive_ID.IDBangDing)
        {
            if (Global.IsOperateUnPermitInKuaFuMapCheck(true)) // 判定是否处于跨服活动地图 是则返回
            {
                return;
            }
            if (HuoDongCommonFlag.GetTopIconBoxDownRightIconIsOpen().Count > 1)
            {
                OnQiRiKuangHuanActivityIconClicked(e);
            }
            else
            {
                OpenIDBindingWindow();
            }
        }
        else if (e.ID == (int)iconActive_ID.WorldBeachVolleyballActivity)
        {
            if (HuoDongCommonFlag.TopIconTreeActivityActivedLst().Count > 1)
            {
                OpenMergedActivityWindow(e.Tag as Transform);
            }
            else
                OpenOlympicsWindow();
        }
        else if (e.ID == (int)iconActive_ID.SummerOlympicsActivity)
        {
            if (HuoDongCommonFlag.TopIconTreeActivityActivedLst().Count > 1)
            {
                OpenMergedActivityWindow(e.Tag as Transform);
            }
            else
                OpenAoYunDaTiWindow();
        }
        else if (e.ID == (int)iconActive_ID.SummerOlympicsHoroscopeActivity)
        {
            if (HuoDongCommonFlag.TopIconTreeActivityActivedLst().Count > 1)
            {
                OpenMergedActivityWindow(e.Tag as Transform);
            }
            else
                OpenYiYuanGouPartWindow();
        }
        else if (e.ID == (int)iconActive_ID.SummerOlympicsPromotionActivity)
        {
            if (HuoDongCommonFlag.TopIconTreeActivityActivedLst().Count > 1)
            {
                OpenMergedActivityWindow(e.Tag as Transform);
            }
            else
                OpenXingYunYiYuanPartWindow();
        }
        else if (e.ID == (int)iconActive_ID.DailySignInActivity)
        {
            if (HuoDongCommonFlag.TopIconTreeActivityActivedLst().Count > 1)
            {
                OpenMergedActivityWindow(e.Tag as Transform);
            }
            else OpenEveryDayHuodongWindow();
        }
        else if (e.ID == (int)iconActive_ID.YearEndPrayerActivity)
        {//- 年度祈福
            if (HuoDongCommonFlag.TopIconTreeActivityActivedLst().Count > 1)
            {
                OpenMergedActivityWindow(e.Tag as Transform);
            }
            else OpenJiYuanHuoDongWindow(0);
        }
        else if (e.ID == (int)iconActive_ID.SkyScrollActivity)
        {
            if (HuoDongCommonFlag.TopIconTreeActivityActivedLst().Count > 1)
            {
                OpenMergedActivityWindow(e.Tag as Transform);
            }
            else OpenZhuTiFuWindow(1);
        }
        else if (e.ID == (int)iconActive_ID.FuliActivity)
        {//- 每日福利
            if (HuoDongCommonFlag.TopIconTreeActivityActivedLst().Count > 1)
            {
                OpenMergedActivityWindow(e.Tag as Transform);
            }
            else OpenEveryDayFanLiWindow();
        }
        //- 猜数字
        else if (e.ID == (int)iconActive_ID.CaiShuziActivity)
        {

            if (HuoDongCommonFlag.TopIconTreeActivityActivedLst().Count > 1)
            {
                OpenMergedActivityWindow(e.Tag as Transform);
            }
            else
                OpenCaiShuZiWindow();
        }
        else if (e.ID == (int)iconActive_ID.CaiDaXiaoActivity)
        {//- 猜大小
            if (HuoDongCommonFlag.TopIconTreeActivityActivedLst().Count > 1)
            {
                OpenMergedActivityWindow(e.Tag as Transform);
            }
            else
                OpenCaiDaXiaoWindow();
        }
        else if (e.ID == (int)iconActive_ID.SystemTequanHuodong)
        {//- 特权界面
            if (HuoDongCommonFlag.TopIconTreeActivityActivedLst().Count > 1)
            {
                OpenMergedActivityWindow(e.Tag as Transform);
            }
            else
                ShowTeQuanActivityMainPartWind();
        }
        else if (e.ID == (int)iconActive_ID.Activity_ReturnBusi)
        {//- 回归活动
            // As with the other tree activities, a single active entry opens the return-activity
            // window directly. IDs matching no branch in this chain are ignored.
            if (HuoDongCommonFlag.TopIconTreeActivityActivedLst().Count > 1)
            {
                OpenMergedActivityWindow(e.Tag as Transform);
            }
            else OpenHuiGuiHuoDongWindow();
        }

    }
    /********************************** 功能IconBox 详细功能按钮监听 ************************************** */
    void OnRoleMenuItemSelected(object sender, DPSelectedItemEventArgs e)
    {
        // IDType 0 carries the function buttons, one branch per ID from 0 to 35; IDs outside that
        // range fall through with no action.
        if (e.IDType == 0)
        {
            if (e.ID == 0)
            {   //- 属性
                ShowGamePayerRoleWindow(GamePayerRolePart_PartID.GamePayerRolePart_ShuXing);
            }
            else if (e.ID == 1)
            {   //- 背包
                ShowGamePayerRoleWindow(GamePayerRolePart_PartID.GamePayerRolePart_BeiBao);
            }
            else if (e.ID == 2)
            {   //- 炼炉
                ShowLianluWindow(0, 0);
            }
            else if (e.ID == 3)
            {   //- 炼制
                ShowSyntesizeWindow(false, 0);
            }
            else if (e.ID == 4)
            {   //- 好友
                // Friends opens only when the cross-server map check reports false; when the check
                // reports true, the handler returns with nothing opened.
                if (Global.IsOperateUnPermitInKuaFuMapCheck(true)) // 判定是否处于跨服活动地图 是则返回
                {
                    return;
                }
                else
                {
                ShowFriendsWindow(false);
                }
            }
            else if (e.ID == 5)
            {   //- 排行榜
                ShowTopListPartWindow();
            }
            else if (e.ID == 6)
            {   //- 任务
                ShowTaskPart(0, 0, 0, 0, false, 0);
            }
            else if (e.ID == 7)
            {   //- 军团
                ProcessFactionEvent();

            }
            else if (e.ID == 8)
            {   //- 商城
                ShowMallWindow(false, 0, 0);
            }
            else if (e.ID == 9)
            {   //- 图鉴
                OpenTuJian();
            }
            else if (e.ID == 10)
            {   //- 成就
                OpenChengJiuSystem();
            }
            else if (e.ID == 11)
            {   //- 精灵
                ShowJingLingPart(jinglingSystemPart.BtnType.JingLing);
            }
            else if (e.ID == 12)
            {   //- 爱情
                // Counts as married only when a session and its MarriageData both exist and
                // byMarrytype differs from Marriage_Type_QIUHUN. A missing session or missing
                // marriage data falls through to OpenUnMarryWindow.
                if (GameInstance.Game.CurrentSession != null && GameInstance.Game.CurrentSession.MarriageData != null && GameInstance.Game.CurrentSession.MarriageData.byMarrytype != (int)Marriage_Type.Marriage_Type_QIUHUN)
                {
                    //已婚
                    OpenMarryLoveTockenPart();
                }
                else
                {
                    //没婚
                    OpenUnMarryWindow();
                }
            }
            else if (e.ID == 13)
            {   //- 天赋
                OpenTianFuSystem();
            }
            else if (e.ID == 14)
            {   //- 生物
				OpenShengWuSysytem();
            }
            else if (e.ID == 15)
            {   //- 荧石
                ShowFluorescentDiamondWindow(FluorescentOpenTypes.DiamondInlay);
            }
            else if (e.ID == 16)
            {   //- 魔法
				OpenMeiLinMoFaShuWindow();
            }
            else if (e.ID == 17)
            {   //- 推广
                OpenTuiGuangWindow();
            }
            else if (e.ID == 18)
            {   //- 建筑
                ShowBuildMain((int)BuildType.NoneShow);
            }
            else if (e.ID == 19)
            {   //- 神兵
                // ID 19 is refused on the KuaFuMap, Comp and CompBattle scenes with the same hint;
                // any other scene reaches ShowCangBaoMiJing.
                if (Global.GetMapSceneUIClass() == SceneUIClasses.KuaFuMap)
                {
                    Super.HintMainText(Global.GetLang("该地图不允许操作！"), 10, (int)LMConstants.DarkTip);
                    return;
                }
                else if (Global.GetMapSceneUIClass() == SceneUIClasses.Comp || Global.GetMapSceneUIClass() == SceneUIClasses.CompBattle)
                {
                    Super.HintMainText(Global.GetLang("该地图不允许操作！"), 10, (int)LMConstants.DarkTip);
                    return;
                }
                    ShowCangBaoMiJing();
            }
            else if (e.ID == 20)
            {   //- 塔罗牌
                OpenTaLuoPaiWindow();
            }
            else if (e.ID == 21)
            {   //- 时装
                ShowFashionWardrobePart();
            }
            else if (e.ID == 22)
            {   //- 恋缘
                // Passes a second true to the cross-server map check, unlike the other callers in
                // this file, and opens the window only when the check reports false.
                if (!Global.IsOperateUnPermitInKuaFuMapCheck(true, true)) // 判定是否处于跨服活动地图 是则返回
                {
                    OpenLoversWishPartWindow();
                }
            }
            else if (e.ID == 23)
            {   //- 时光
                ShowShiPinPart(0);
            }
            else if (e.ID == 24)
            {   //- 神器
                OpenShenQiSystemPart();
            }
            else if (e.ID == 25)
            {   //- 军团
                if (Global.IsOperateUnPermitInKuaFuMapCheck(true)) // 判定是否处于跨服活动地图 是则返回
                {
                    return;
                }
                // Players without an army group get the creation part and members get the group
                // part, once the cross-server map check has passed.
                if (!Global.RoleHaveArmyGroup())
                {
                    ShowArmyGroupCreatPart();
                }
                else
                {
                    ShowArmyGroupPart();
                }
            }
            else if (e.ID == 26)
            {   //- 回忆
                OpenHuiJiPartWindow();
            }
            else if (e.ID == 27)
            {   //- 炼金
                // Alchemy, ShenShi and JueXing each open only after IsGongNengOpenedOrHint reports
                // the function as open; otherwise the handler returns with no window.
                if (!(UIHelper.IsGongNengOpenedOrHint(GongNengIDs.Alchemy, true)))
                { return; }
                OpenAlchemyPartWindow();
            }
            else if (e.ID == 28)
            {//- 神石
                if (!(UIHelper.IsGongNengOpenedOrHint(GongNengIDs.ShenShi, true)))
                { return; }

                OpenShenShiPartWindow();
            }
            else if (e.ID == 29)
            {//- 觉醒
                if (!(UIHelper.IsGongNengOpenedOrHint(GongNengIDs.JueXing, true)))
                { return; }
                OpenJueXingPartWindow();
            }
            else if (e.ID == 30)
            {//- 坐骑
                OpenRidePetPartWindow(RidePetUIType.ZuoQi);
            }
            else if (e.ID == 31)
            {//- 实力
                ShiLiData.OpenShiLiWindow();
            }
            else if (e.ID == 32)
            {//- 圣物
                ShowArmorPart();
            }
            else if (e.ID == 33)
            {//- 神魂
                if (!(UIHelper.IsGongNengOpenedOrHint(GongNengIDs.ShenHunFuTi, true)))
                { return; }
                // After the function-open check, ID 33 also refuses while ShenHunData reports the
                // transformation state, showing a hint instead of opening the FuTi part.
                if (ShenHunData.IsInBianShenState())
                {
                    Super.HintMainText(Global.GetLang("神魂变身状态下无法进行神魂附体操作！"), 10, (int)LMConstants.DarkTip);
                    return;
                }
                OpenShenHunPartWindow(ShenHunType.FuTi);
            }
            else if (e.ID == 34)
            {//--转生
                // rebirthCount is only a 0/1 flag. It becomes 1 when Global.Data and roleData
                // exist and RebornCount is positive, so RebornCount 3 gives 1. A null roleData or
                // a RebornCount of 0 leaves it 0, which opens the first-time rebirth window.
                byte rebirthCount = 0;
                if (null != Global.Data)
                {
                    if(null != Global.Data.roleData)
                    {
                        if(0 < Global.Data.roleData.RebornCount)
                        {
                            rebirthCount = 1;
                        }
                    }
                }
                if(0 == rebirthCount)
                {
                    ShowRebirthFirstPartWind();//第一次进入转生
                }
                else
                {
                    ShowRebirthMianWind();//已经经历过转生
                }
			
            }
            else if (e.ID == 35)
            {//--战队
                // ID 35 blocks KuaFuMap and Comp but, unlike ID 19, lets CompBattle through.
                if (Global.GetMapSceneUIClass() == SceneUIClasses.KuaFuMap)
                {
                    Super.HintMainText(Global.GetLang("该地图不允许操作！"), 10, (int)LMConstants.DarkTip);
                    return;
                }
                else if (Global.GetMapSceneUIClass() == SceneUIClasses.Comp)
                {
                    Super.HintMainText(Global.GetLang("该地图不允许操作！"), 10, (int)LMConstants.DarkTip);
                    return;
                }
               
                // ZhanDuiID 0 or below opens team creation. A null roleData skips that test and
                // opens the main team part.
                if (Global.Data.roleData != null && Global.Data.roleData.ZhanDuiID <= 0)
                {
                    OpenTeamCompeteCreatePart();
                }
                else
                {
                    OpenTeamCompeteMainPart();
                }
            }
        }
        else if (e.IDType == 1)
        {
            // For IDType 1, ID 0 re-applies the current uiVisible state through SetUIVisible.
            // Then, for any ID under this type, GongnengYugaoMgr.img gets OnUIReady when it
            // exists.
            if (e.ID == 0)
            {
                SetUIVisible(uiVisible);
            }
            if (GongnengYugaoMgr.img != null)
            {
                GongnengYugaoMgr.img.OnUIReady();
            }
        }
    }
    void OnPataItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            // ID 0 acts only when the Title equals the localized text returned by GetLang, so the
            // match follows the current language table; any other title under ID 0 does nothing.
            if (e.Title == Global.GetLang("转生BOSS"))
            {
                ShowRebirthBossPartWind();
            }
        }

        if (e.ID == 1)
        {//点击下一个试炼
            // ID 1 moves on to the next trial through OnPataNextIndexEvent; the two ID tests are
            // separate ifs, but one event matches at most one of them.
            OnPataNextIndexEvent();
        }
    }
    static void OnNoOpItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
        }
    }

}
