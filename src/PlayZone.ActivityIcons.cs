/*
 * Handles clicks on the main UI's activity icons and the selection callbacks raised by the windows
 * those icons open, all as members of PlayZone. Most click handlers first ask whether their window
 * is already showing and open it only if not. Some also turn off the icon's hint, and then every
 * one stops the mouse event from travelling further. The selection callbacks switch on e.ID or
 * e.IDType to close windows, hide icons, refresh lists, start a ReLoadGame coroutine or write
 * checkbox states into Global.Data.SysSetting. Handlers that close a window usually also null the
 * field holding it, so later null checks treat it as gone.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;
using AldaRix.GameFramework.Logic;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameEngine.Network;


public partial class PlayZone
	: BasePlayZone, ISystemHelpPart
{
	/// <summary>
	/// 砸蛋仓库按钮回调
	/// </summary>
	/// <param name="s"></param>
	/// <param name="e"></param>
	void OnCangKuItemSelected(System.Object s, DPSelectedItemEventArgs e)
    {

        // IDType 1 calls ShowZaDanCangKuWindow with false. IDType 2 pushes the current
        // Global.Data.JinDanGoodsDataList into the warehouse part, and does nothing if the part is
        // null. Any other IDType is ignored.
        if (e.IDType == 1)
        {
            ShowZaDanCangKuWindow(false);
        }
        else if (e.IDType == 2)
        { 
            //回执刷新仓库用的物品列表
            if (zadancangkuPart != null)
                zadancangkuPart.RefreshGoodsDataList(Global.Data.JinDanGoodsDataList);
        }
    }

    /// <summary>
    /// 每日好礼 icon
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnMeiriHaoliClicked(object sender, MouseEvent e)
    {
        // The IsMeiriHaoliWindow check stops a second click from opening another copy of the
        // window. Propagation is stopped whether or not the window opens, so the click does not
        // also reach whatever lies under the icon.
        if (!IsMeiriHaoliWindow())
        {
            ShowMeiriHaoliWindow();
        }

        //阻止事件冒泡
        e.stopPropagation();
    }

    /// <summary>
    /// 节日活动 icon
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnJieriHuodongClicked(object sender, MouseEvent e)
    {

        // Same open-once pattern as the daily gift icon, but this window is opened with argument
        // 1.
        if (!IsJieriHuodongWindow())
        {
            ShowJieriHuodongWindow(1);
        }

        //阻止事件冒泡
        e.stopPropagation();
    }

    private void OnJieriHuodongIconSelected(System.Object s, DPSelectedItemEventArgs e)
    {

        // Only IDType 0 acts here: it hides the festival icon, and does nothing if the icon is
        // null.
        if (e.IDType == 0)
        {
            if (this.JieriHuodongIcon != null)
            {
                this.JieriHuodongIcon.Visibility = false;
            }
        }
    }


    /// <summary>
    /// 合服回馈 icon
    /// </summary>
    /// <param name="ss"></param>
    /// <param name="e"></param>
    private void OnHefuHuikuiClicked(object ss, MouseEvent e)
    {

        // Same open-once pattern, opening the merge-server window with argument 0.
        if (!IsHefuHuikuiWindow())
        {
            ShowHefuHuikuiWindow(0);
        }

        //阻止事件冒泡
        e.stopPropagation();
    }

    private void OnHefuHuikuiIconSelected(System.Object s, DPSelectedItemEventArgs e)
    {

        // Mirrors OnJieriHuodongIconSelected: IDType 0 hides HefuHuikuiIcon if it exists, and
        // other types are ignored.
        if (e.IDType == 0)
        {
            if (this.HefuHuikuiIcon != null)
            {
                this.HefuHuikuiIcon.Visibility = false;
            }
        }
    }


    /// <summary>
    /// 登录抽奖 icon
    /// </summary>
    /// <param name="ss"></param>
    /// <param name="e"></param>
    private void OnDengluChoujiangClicked(object ss, MouseEvent e)
    {
        // Opens the login lottery window only when it is not already showing.
        if (!IsDengluChoujiangWindow())
        {

            ShowDengluChoujiangWindow();
        }

        //阻止事件冒泡
        e.stopPropagation();
    }



    /// <summary>
    /// 充值返利 icon 点击事件
    /// </summary>
    /// <param name="ss"></param>
    /// <param name="e"></param>
    private void OnChongzhiFanliClicked(object ss, MouseEvent e)
    {
        // Opens the recharge rebate window only when it is not already showing.
        if (!IsChongzhiFanliWindow())
        {

            ShowChongzhiFanliWindow();
        }
        //阻止事件冒泡
        e.stopPropagation();
    }

    private void OnHuiKuiHuodongSelected(System.Object ss, DPSelectedItemEventArgs e)
    {
        // Only IDType 1 opens the HuiKui window; every other value is ignored.
        if (e.IDType == 1)
        {
            ShowHuiKuiHuodongWindow();
        }
    }

    /// <summary>
    /// 未领取提示图标
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    private void OnWeiDuanHaoLiIconSelected(System.Object s, DPSelectedItemEventArgs e)
    {
        // This callback tests e.ID, not e.IDType as the other icon-hiding callbacks do, so only ID
        // 1 hides WeiDuanHaoLiIcon.
        if (e.ID == 1)
        {
            if (WeiDuanHaoLiIcon != null)
            {
                WeiDuanHaoLiIcon.Visibility = false;
            }
        }
    }

    /// <summary>
    /// 打开微端好礼 window
    /// </summary>
    /// <param name="ss"></param>
    /// <param name="e"></param>
    private void OnWeiDuanHaoLiClicked(object ss, MouseEvent e)
    {
        // Opens the WeiDuanHaoLi window only when it is not already showing.
        if (!IsWeiDuanHaoLiWindow())
        {
            ShowWeiDuanHaoLiWindow();
        }

        //阻止事件冒泡
        e.stopPropagation();
    }

    /// <summary>
    /// 打开宝库 界面
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnBaoKuClicked(object sender, MouseEvent e)
    {
        // The open check uses IsShowingBaoKuDaJiangWindow, and the window it opens comes from
        // ShowZaDanWindow(false).
        if (!IsShowingBaoKuDaJiangWindow())
        {
            ShowZaDanWindow(false);
        }


        // The hint is turned off on every click, even when the window was already open. BaoKuIcon
        // is used here without a null check.
        BaoKuIcon.EnableHint = false;
        //阻止事件冒泡
        e.stopPropagation();
    }

    /// <summary>
    /// 打开礼包界面(第4页)
    /// </summary>
    /// <param name="ss"></param>
    /// <param name="e"></param>
    private void OnGiftBag4Clicked(object ss, MouseEvent e)
    {
        // Pages 4 and 5 share one gift bag window. If it is already open on some other page, this
        // click does not switch pages.
        if (!IsShowGiftBagsWindow())
        {
            ShowGiftBagsWindow(false, 4);
        }

        //阻止事件冒泡
        e.stopPropagation();
    }

    /// <summary>
    /// 打开礼包界面(第5页)
    /// </summary>
    /// <param name="ss"></param>
    /// <param name="e"></param>
    private void OnGiftBag5Clicked(object ss, MouseEvent e)
    {
        if (!IsShowGiftBagsWindow())
        {
            ShowGiftBagsWindow(false, 5);
        }

        //阻止事件冒泡
        e.stopPropagation();
    }

    /// <summary>
    /// 打开登陆大礼界面
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnDengluDaliClicked(object sender, MouseEvent e)
    {
        if (!IsShowDengluDaliWindow())
        {
            // Rather than calling a Show method, the window is opened by calling the
            // data-completed handler directly with 0.
            OnGetDengluDaliLingquDataCompleted(0);
        }
        // The hint is cleared on every click, whether or not the window was opened.
        DengluDaliIcon.EnableHint = false;
        //阻止事件冒泡
        e.stopPropagation();
    }

    /// <summary>
    /// 打开新区活动界面
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnXinQuDaLiClicked(object sender, MouseEvent e)
    {
        if (!IsShowHuoDongWindow())
        {
            // Opens the activity window with arguments false and 0, then clears the icon hint
            // regardless of the result.
            ShowHuoDongWindow(false, 0);
        }
        XinQuDaLiIcon.EnableHint = false;
        //阻止事件冒泡
        e.stopPropagation();
    }

    /// <summary>
    /// 打开新的VIP
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnVipClicked(object sender, MouseEvent e)
    {
        if (!IsShowNewVIPWindow())
        {
            // The VIP window opens on the VIP_WINDOW_TEHUI tab.
            ShowMUVipWindow((int)MUVipWindowTypes.VIP_WINDOW_TEHUI);
        }
        //阻止事件冒泡
        e.stopPropagation();
    }

    /// <summary>
    /// 强制传送到牢房
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    private static void OnLaoFangRequested(System.Object s, System.EventArgs e)
    {

        // Static handler that ignores both the sender and the event args and forces the player's
        // sprite to LaoFang.
        GameInstance.Game.SpriteForceToLaoFang();
    }

    /// <summary>
    /// 关闭仙境界面
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    private void OnFirstWorldClosed(System.Object s, DPSelectedItemEventArgs e)
    {
        // The steps run in this order: restore the main UI, remove the part from Root, clean up
        // its child windows, then null the field. The null check makes a repeated close harmless.
        if (firstWorldPart != null)
        {
            Super.SwitchSelfWindowAndMainUI(firstWorldPart.gameObject, false);
            Root.Children.Remove(firstWorldPart, true);
            firstWorldPart.CleanUpChildWindows();
            firstWorldPart = null;
        }
    }

	/// <summary>
	/// Empty handler: any selection routed here has no effect.
	/// </summary>
	private static void IgnoreSelectionOne(System.Object s1, DPSelectedItemEventArgs e1)
    {
    }

	/// <summary>
	/// Second empty handler with the same signature; it also does nothing.
	/// </summary>
	private static void IgnoreSelectionTwo(System.Object s1, DPSelectedItemEventArgs e1)
    {
    }

	/// <summary>
	/// 传送到自动寻路的终点
	/// </summary>
	/// <param name="s"></param>
	private static void TeleportToLastAutoRoad( GameObject s )
    {
        // In the ShiLiZhengBa map, teleporting is refused unless the player stands on their own
        // camp's map. If the camp lookup returns null, this check is skipped and the VIP check
        // below still applies.
        if( Global.IsInShiLiZhengBaMap() )
        {
            XMLCreater.MUComp selfComp = ShiLiData.GetMUCompById( ShiLiData.GetSelfCompType() );
	        if( selfComp != null )
	        {
                if( Global.Data.roleData.MapCode != selfComp.MapCode )
                {
                    Super.HintMainText( Global.GetLang( "处于副本地图或者战场状态不允许使用传送戒指" ), 10, (int)LMConstants.DarkTip );
                    return;
                }    
            }
        }

	    // Requires VIP level 2 or above. The last entry of AutoRoadItemsList is taken as the
	    // destination, so with 3 road items, index 2 supplies MapID and ToPos. A null or empty
	    // list does nothing and shows no hint.
	    if( Global.GetVIPLeve() >= 2 )
	    {
		    if( Global.Data.AutoRoadItemsList != null && Global.Data.AutoRoadItemsList.Count > 0 )
		    {
			    RoadItem roadItem = ( RoadItem )Global.Data.AutoRoadItemsList[ Global.Data.AutoRoadItemsList.Count - 1 ];
			    if( roadItem != null )
			    {
                    GameInstance.Game.SpriteTaskTransport( roadItem.MapID, roadItem.ToPos.X, roadItem.ToPos.Y, 0 );
			    }
		    }
	    }
	    else
	    {
		    Super.HintMainText( Global.GetLang( "VIP2级或更换传送戒指拥有该功能!" ), 10, (int)LMConstants.DarkTip );
	    }
    }

	/// <summary>
	/// 处理游戏内重新开始的回调事件
	/// </summary>
	/// <param name="s"></param>
	/// <param name="e"></param>
	void OnSystemSettingOptionSelected(System.Object s, DPSelectedItemEventArgs e)
    {
        // Each ID is tested with a separate if rather than else-if, but each value matches only
        // one branch. IDs 101, 103 and 104 run the same four steps and differ only in the
        // ReLoadGame argument: 0, 1 and 4.
        if (e.ID == 101)
        {
            VideoSystem.GetInstance().CloseVideoView();
            StartCoroutine(ReLoadGame(0));
            alreadyRequestedNotice = false;
            MUVoiceManager.GetInstance().ExitRealTimeSceneWhenChangeSystemSetting();
        }
        if (e.ID == 102)
        {
            ShowAutoPlayWindow(false);
        }

        if (e.ID == 103)
        {
            VideoSystem.GetInstance().CloseVideoView();
            StartCoroutine(ReLoadGame(1));
            alreadyRequestedNotice = false;
            MUVoiceManager.GetInstance().ExitRealTimeSceneWhenChangeSystemSetting();
        }
        if (e.ID == 104)
        {
            VideoSystem.GetInstance().CloseVideoView();
            StartCoroutine(ReLoadGame(4));
            alreadyRequestedNotice = false;
            MUVoiceManager.GetInstance().ExitRealTimeSceneWhenChangeSystemSetting();
        }
        if (e.ID == 105)
        {
            ExitGame();
        }

        if (e.ID == 106)
        {
            // ID 106 applies the screen size, saves the settings and then closes the settings
            // window.
            Global.ApplyScreenSizeSetting();
            Global.SaveSystemSettings();

            CloseSystemSetting();
        }
        /*以下代码为响应ID为201~306的回调事件该ID所属的是用于设定Icon改变的事件*/
        if (e.ID == 201)
        {
            // Every ID from 201 onward casts the sender to GCheckBox. If the sender is not a
            // GCheckBox, the cast throws InvalidCastException.
            GCheckBox checkBox = ( GCheckBox )( s );
            if( checkBox.Check) 
            {
                // For ID 201, checked means music off. Unchecking restarts the music chosen for
                // the player's current MapCode.
                Global.Data.SysSetting.CloseGameMusic = true;
                Global.BackgroundAudio43D.StopPlay();//为true时关掉背景音乐
            }
            else
            {
                Global.BackgroundAudio43D.PlayAudio(ConfigSettings.GetMapMusicFileByCode(Global.Data.roleData.MapCode, false), true);
                Global.Data.SysSetting.CloseGameMusic = false;//为false时打开背景音乐
            } 
        }
        if (e.ID == 202)
        {
            GCheckBox checkBox = ( GCheckBox )( s );
            // IDs 202, 204, 205, 206, 208 and 303 copy the checkbox state into memory only and are
            // not saved here. ID 106 is one path that saves them.
            Global.Data.SysSetting.CloseGameAudio = checkBox.Check;
        }
        if (e.ID == 203)
        {
            GCheckBox checkBox = ( GCheckBox )( s );
            // ID 203 is inverted: a checked box turns AutoAcceptTeamApply off.
            Global.Data.SysSetting.AutoAcceptTeamApply = !checkBox.Check;
        }
        if (e.ID == 204)
        {
            GCheckBox checkBox = ( GCheckBox )( s );
            Global.Data.SysSetting.RefuseExchangeRequest = checkBox.Check;

        }
        if (e.ID == 205)
        {
            GCheckBox checkBox = ( GCheckBox )( s );
            Global.Data.SysSetting.RefusePrivateChat = checkBox.Check;
        }
        if (e.ID == 206)
        {
            GCheckBox checkBox = ( GCheckBox )( s );
            Global.Data.SysSetting.HideChatPopupWin = checkBox.Check;
        }
        if (e.ID == 207)
        {
            GCheckBox checkBox = ( GCheckBox )( s );
            // ID 207 refreshes the radar's hide icon when RadarMap exists and saves the settings
            // at once.
            Global.Data.SysSetting.HideOtherRoles = checkBox.Check;

            if( RadarMap != null )
            {
                RadarMap.RefreshHideIcon();
            }

            Global.SaveSystemSettings();
        }
        if (e.ID == 208)
        {
            GCheckBox checkBox = ( GCheckBox )( s );
            if (checkBox.Check )
            {
                Global.Data.SysSetting.HideGameEffect = true;
            }
            else
            {
               Global.Data.SysSetting.HideGameEffect = false;
            } 
        }
        if (e.ID == 301)
        {
            // IDs 301 and 302 act only when their box becomes checked. Unchecking either one
            // leaves GraphicsQuality and PerformanceType unchanged.
            GCheckBox checkBox = ( GCheckBox )( s );
            if (checkBox.Check)
            {
                Global.Data.SysSetting.GraphicsQuality = true;
                // 301 pairs high quality with HiUsage, and 302 below pairs low quality with
                // LowUsage.
                PerformanceCtrl.PerformanceType = PerformanceTypes.HiUsage;
            }
        }
        if (e.ID == 302)
        {
            GCheckBox checkBox = ( GCheckBox )( s );
            if (checkBox.Check)
            {
                Global.Data.SysSetting.GraphicsQuality = false;
                PerformanceCtrl.PerformanceType = PerformanceTypes.LowUsage;
            }
        }
        if (e.ID == 303)
        {
            GCheckBox checkBox = (GCheckBox)(s);
            if (checkBox.Check)
            {
                Global.Data.SysSetting.ScreenLockSize = true;
            }
            else
            {
                Global.Data.SysSetting.ScreenLockSize = false; 
            }
        }

        if( e.ID == 305 )
        {
            GCheckBox checkBox = ( GCheckBox )( s );
            // Checking 305 clears HideChiBang if it was set and refreshes the radar icon.
            // Unchecking skips this step.
            if( checkBox.Check )
            {
                //如果勾选全部隐藏，发现隐藏别人勾选了，发送消息取消
                if( Global.Data.SysSetting.HideChiBang == true )
                {
                    Global.Data.SysSetting.HideChiBang = false;
                    if( RadarMap != null )
                    {
                        RadarMap.RefreshHideIcon();
                    }
                }
            }
            // Both 305 and 306 write the two status flags as opposites, so after either one
            // exactly one of the two flags is true. The result is saved immediately.
            Global.Data.SysSetting.HideOtherRolesStatus = checkBox.Check;
            Global.Data.SysSetting.HideOtherRolesChiBangStatus = !(checkBox.Check);
            Global.SaveSystemSettings();
        }

        if( e.ID == 306)
        {
            GCheckBox checkBox = ( GCheckBox )( s );
            // Checking 306 clears HideOtherRoles if it was set and refreshes the radar icon, then
            // the status flags are written as opposites.
            if( checkBox.Check )
            {
                //如果勾选隐藏别人翅膀，发现隐藏全部勾选了，发送消息取消
                if( Global.Data.SysSetting.HideOtherRoles == true )
                {
                    Global.Data.SysSetting.HideOtherRoles = false;
                    if( RadarMap != null )
                    {
                        RadarMap.RefreshHideIcon();
                    }
                }
            }
            Global.Data.SysSetting.HideOtherRolesChiBangStatus = checkBox.Check;
            Global.Data.SysSetting.HideOtherRolesStatus = !(checkBox.Check);
            Global.SaveSystemSettings();
        }

    }

	/// <summary>
	/// 处理图标popmenu事件
	/// </summary>
	/// <param name="s"></param>
	/// <param name="e"></param>
	bool HandleMainPanelChoice(System.Object s, DPSelectedItemEventArgs e)
    {
        // Always returns true, whatever the ID. ID 3 opens the mall. ID 10 calls CloseFuhuo and
        // closes the plunder-count window if it exists, clearing its field.
        if (e.ID == 3)
        {
            //打开商城
            ShowMallWindow(false);
        }
        if (e.ID == 10)/*跨服掠夺次数*/
        {
            CloseFuhuo();
            if (mKuaFuPlunderActionNumberPartWind != null)
            {
                Super.CloseChildWindow(Children, mKuaFuPlunderActionNumberPartWind);
                mKuaFuPlunderActionNumberPartWind = null;
            }
        }

        return true;
    }

	/// <summary>
	/// 断线重连的提示框
	/// </summary>
	/// <param name="s"></param>
	/// <param name="e"></param>
	bool HandleReconnectChoice( System.Object s, DPSelectedItemEventArgs e )
    {
        // ID 1 reloads with 3 and ID 2 with 1. The reconnect window is closed for every ID,
        // including ones that match neither branch.
        if (e.ID == 1)
        {
            StartCoroutine(ReLoadGame(3));
        }
        if (e.ID == 2)
        {
            StartCoroutine(ReLoadGame(1));
        }
        CloseReconnectionWindow();
        return true;
    }

	/// <summary>
	/// 活动界面选中回调
	/// </summary>
	/// <param name="s"></param>
	/// <param name="e"></param>
	void OnHuoDongCloseSelected(System.Object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 1)
        {
            // Only ID 1 closes the activity window.
            CloseHuoDongWindow();
        }
    }

	/// <summary>
	/// 结婚倒计时界面选中回调
	/// </summary>
	/// <param name="s"></param>
	/// <param name="e"></param>
	void HandleMarryTokenChoice( System.Object s, DPSelectedItemEventArgs e )
    {
        // ID 1 closes the token window and opens a chat box with 4 and e.Title. ID 4 closes it and
        // opens the love instance part. IDs 2 and 3 leave it open and pass
        // m_MarryLoveTockenPart.CloseCallBack, so they need that field to be set.
        if (e.ID == 1)
        {
            CloseMarryTockenWindow();

            ShowGameChatBoxWindow(4, e.Title);
        }
        else if (e.ID == 2)
        {
            OpenBuyRingPart(m_MarryLoveTockenPart.CloseCallBack);
        }
        else if (e.ID == 3)
        {
            OpenHunYanPart(1, 1, null, m_MarryLoveTockenPart.CloseCallBack);
        }
        else if (e.ID == 4)
        {
            CloseMarryTockenWindow();
            OpenLoveFuBenPart();
        }
    }

	/// <summary>
	/// 加入婚宴按钮 回调方法
	/// </summary>
	/// <param name="s"></param>
	/// <param name="e"></param>
	void OnJoinHunYanCloseSelected(System.Object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 1)
        {
            // Only ID 1 closes the join-banquet window.
            CloseJoinHunYanWindow();
        }
    }

    /// <summary>
    /// 宴会窗口关闭回调
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="ee"></param>
    private void OnYanHuiWindowClosed(System.Object sender, DPSelectedItemEventArgs ee)
    {
        // yanHuiWindow and yanhuiJoinPart are cleared together, so a later open builds both again.
        if (yanHuiWindow != null)
        {
            CloseChildWindow(yanHuiWindow);
            yanHuiWindow = null;
            yanhuiJoinPart = null;
        }
    }

	/// <summary>
	/// 选择结婚日期按钮 回调函数
	/// </summary>
	/// <param name="s"></param>
	/// <param name="e"></param>
	void OnSelectDateChoice( System.Object s, DPSelectedItemEventArgs e )
    {
        if (e.ID == 1)
        {
            // ID 1 copies the year, month and day from m_SelectDatePart into m_HunYanPart before
            // closing the window. ID 2 closes without copying, and other IDs leave the window
            // open.
            if (m_HunYanPart != null)
            {
                m_HunYanPart.SetDateTime(m_SelectDatePart.GetYear(), m_SelectDatePart.GetMonth(), m_SelectDatePart.GetDay());
            }

            CloseSelectDateWindow();
        }
        else if (e.ID == 2)
        {
            CloseSelectDateWindow();
        }
    }


	/// <summary>
	/// 竞技场界面回调
	/// </summary>
	/// <param name="s"></param>
	/// <param name="e"></param>
	void OnArenaChoice( System.Object s, DPSelectedItemEventArgs e )
    {
        // ID 0 closes the arena and opens the top list with 3. ID 1 only closes the arena.
        if (e.ID == 0)
        {
            CloseArenaWindow();
            //打开排行榜
            ShowTopListPartWindow(3);
        }
        else if (e.ID == 1)
        {
            CloseArenaWindow();
        }
    }

	/// <summary>
	/// 竞技场界面点击确定之后的回调
	/// </summary>
	/// <param name="s"></param>
	/// <param name="e"></param>
	void OnArenaResultClosed(System.Object s, DPSelectedItemEventArgs e)
    {
        // Only ID 1 closes the arena result window.
        if (e.ID == 1)
        {
            CloseArenaResultWindow();
        }
    }

	/// <summary>
	/// 跨服联盟赛阶段一比赛界面点击确定之后的回调
	/// </summary>
	/// <param name="s"></param>
	/// <param name="e"></param>
	void OnZhanMengResultClosed( System.Object s, DPSelectedItemEventArgs e )
    {
        // Only ID 1 closes the stage-one alliance match result window.
        if( e.ID == 1 )
        {
            CloseZhanMengLianSaiCompetitionResultWindow();
        }
    }

	/// <summary>
	/// 罗兰城战界面点击确定按钮的回调
	/// </summary>
	/// <param name="s"></param>
	/// <param name="e"></param>
	void OnLuolanResultClosed(System.Object s, DPSelectedItemEventArgs e)
    {
        // Only ID 1 closes the Luolan city battle result window.
        if (e.ID == 1)
        {
            CloseLuolanchengzhanResultWindow();
        }
    }

	/// <summary>
	/// 处理截图按钮点击事件
	/// </summary>
	/// <param name="s"></param>
	/// <param name="e"></param>
	void OnShareChoice(System.Object s, DPSelectedItemEventArgs e)
    {
        // ID -10 closes the window. ID 1 closes it and shares with 0, but only when RadarMap
        // exists; otherwise the window stays open.
        if (e.ID == -10)
        {
            CloseShareWindow();
        }
        else if(e.ID == 1)
        {
            if (RadarMap != null)
            {
                CloseShareWindow();
                RadarMap.ShareImg(0);
            }
        }
    }

    /// <summary>
    /// 处理截图图片点击事件
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
	void OnInviteChoice(System.Object s, DPSelectedItemEventArgs e)
    {
        // A positive ID is passed straight to ShareImg, so ID 2 becomes ShareImg(2). Zero and
        // negative IDs other than -10 are ignored.
        if (e.ID == -10)
        {
            CloseInviteWindow();
        }
        else if (0 < e.ID)
        {
            if (RadarMap != null)
            {
                CloseInviteWindow();
                RadarMap.ShareImg(e.ID);
            }
        }
    }

    /// <summary>
    /// 玄夫 代言 界面
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    void OnXuanFuClosed(System.Object s, DPSelectedItemEventArgs e)
    {
        // Only ID 1 closes the XuanFu window.
        if (e.ID ==1)
        {
            CloseXuanFuWindow();
        }
    }

    /// <summary>
    /// 开服 活动 关闭
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    void OnOpenServerActiveClosed(System.Object s,DPSelectedItemEventArgs e)
    {
        // Only ID 1 closes the open-server activity window.
        if (e.ID == 1) {
            CloseOpenServerActiveWindow();
        }
    }

	/// <summary>
	/// 签到抽奖界面回调
	/// </summary>
	/// <param name="s"></param>
	/// <param name="e"></param>
	void OnDengluChoujiangChoice(System.Object s, DPSelectedItemEventArgs e)
    {

        // Only ID 1 closes the login lottery window.
        if (e.ID == 1)
        {
            CloseDengluChoujiangWindow();
        }
    }

    /// <summary>
    /// 交易所回调
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    void OnJiaoYiSuoClosed(System.Object s, DPSelectedItemEventArgs e)
    {
        // Only ID -1 closes the exchange window.
        if (e.ID == -1)
        {
            CloseJiaoYiSuo();
        }
    }

    /// <summary>
    /// 祈福说明
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    void OnQiFuShuoMingClosed(System.Object s, DPSelectedItemEventArgs e)
    {
        // Only ID -1 closes the blessing description window.
        if (e.ID == -1)
        {
            CloseQiFuShuoMing();
        }
    }

    /// <summary>
    /// 变强界面回调
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    void OnBianQiangChoice(System.Object s, DPSelectedItemEventArgs e)
    {
        // Every ID closes the BianQiang window. Any ID other than -1 is also passed on to
        // ProcessGuideRequest after the close.
        if (e.ID == -1)
        {
            CloseBianQiang();
        }
        else
        {
            CloseBianQiang();
            ProcessGuideRequest(e);
        }
    }
}
