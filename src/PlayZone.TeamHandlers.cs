/*
 * Routes clicks and selections from PlayZone's popup windows, menus and buttons to window open and
 * close actions or to requests sent through GameInstance.Game. Most selection handlers branch on
 * the event's ID and IDType codes. A negative ID usually closes the window, and other codes open a
 * related window or send a request. The window and part references live in the fields at the end
 * of the class. Handlers that close a window also null those fields, so null checks such as the
 * one that guards the cash window will build it again. Menu-click handlers share one shape: cast
 * the sender to GMenuItem, act on its MenuItemID, then close the menu window and forget it.
 */
using System;
using AldaRix.GameFramework.Logic;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using Server.Tools;

public partial class PlayZone : BasePlayZone, ISystemHelpPart
{
       /// <summary>
       /// ID -1 closes the reborn bag. ID -2 opens the cash management child window. ID -3 swaps
       /// the reborn bag for the portable bag. Other IDs do nothing, and the method always reports
       /// true.
       /// </summary>
       private bool HandlePortableBagMenuSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.ID == -1)
            {
                ClosePortableRebornBagWindow();
            }
            else if (e.ID == -2)
            {
                // The cash window is built only while the field is null, so a second -2 while it
                // is open does nothing.
                if (null == saveGetGChildWindow)
                {
                   saveGetGChildWindow = U3DUtils.NEW<GChildWindow>();
                   InitChildWindow(saveGetGChildWindow, "现金管理");
                   Container.Children.Add(saveGetGChildWindow);
                   // The window is modal with the TransBak backdrop, so it blocks the play zone
                   // until its close button runs.
                   saveGetGChildWindow.ModalType = ChildWindowModalType.TransBak;
                   saveGetGChildWindow.IsShowModal = true;
                   // The money part is created only together with a new window. Its close lambda
                   // closes the window and nulls both fields, so the next -2 rebuilds both from
                   // scratch.
                   if (null == saveGetMoneyPart)
                   {
                       saveGetMoneyPart = U3DUtils.NEW<SaveGetMoneyPart>();
                       saveGetGChildWindow.SetContent(saveGetGChildWindow.BodyPresenter, saveGetMoneyPart, 0, 0, true);
                       saveGetMoneyPart.close.MouseLeftButtonUp = (ss, ee) =>
                       {
                           CloseChildWindow(saveGetGChildWindow);
                           this.saveGetGChildWindow = null;
                           this.saveGetMoneyPart = null;
                       };
                   }
                }
            }
            else if (e.ID == -3)
            {
                // The reborn bag is closed before the portable bag opens, so the two are never
                // shown together by this path.
                ClosePortableRebornBagWindow();
                ShowPortableBagWindow(false, false);
            }
            return true;
        }
       private void HandleJiFenHuiShouSelected(object s, DPSelectedItemEventArgs e)
       {
           if (e.ID == -1)
           {
               CloseJiFenHuiShouWindow();
           }
       }
       /// <summary>
       /// ID -1 closes the role window, then opens the window chosen by IDType 1 to 4. ID 1 opens
       /// the share window. ID -2 closes the role window and jumps to one of many systems by
       /// IDType. IDType 0, or any value without a case, leaves only the close.
       /// </summary>
       private bool HandlePayerRoleMenuSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.ID == -1)
            {
                CloseGamePayerRoleWindow();
                if (e.IDType == 1)
                {
                    ShowSyntesizeWindow(false, 201);
                }
                else if (e.IDType == 2)
                {
                    ShowMuDuiHuanWindow(0, 0);
                }
                else if (e.IDType == 3)
                {
                    ShowJingLingPart(jinglingSystemPart.BtnType.JingLing);
                }
                else if (e.IDType == 4)
                {
                    this.OpenRidePetPartWindow(RidePetUIType.ZuoQi);
                }
            }
            else if (e.ID == 1)
            {
                // Only IDType 1 gives true. For example, IDType 0 or 2 opens the share window with
                // false.
                bool shareAllTrain = e.IDType == 1;
                ShowShareWindow(shareAllTrain);
            }
            else if (e.ID == -2)
            {
                CloseGamePayerRoleWindow();
                switch (e.IDType)
                {
                    case 0:
                        break;
                    case 1:
                        ShowMallWindow(false, 0, 1);
                        break;
                    case 2:
                        // The NPC ID comes from a lookup by its localized name, and 31 is passed
                        // on unchanged as the second argument.
                        ShowNPCSaleWindow(ConfigNPCs.FindNPCIDByName(Global.GetLang("卖卖卖")), 31);
                        break;
                    case 3:
                        ShowMallWindow(false, 0, 3);
                        break;
                    case 4:
                        ShowMuDuiHuanWindow(0, 0);
                        break;
                    case 5:
                        OpenChengJiuSystem();
                        break;
                    case 6:
                        ShowArenaWindow();
                        // Besides showing the arena window, this case raises the static
                        // needToOpenJunxian flag on ArenaPart.
                        ArenaPart.needToOpenJunxian = true;
                        break;
                    case 7:
                        ShowGamePayerRoleWindow(GamePayerRolePart_PartID.GamePayerRolePart_XingHun);
                        break;
                    case 8:
                        ShowJingLingPart(jinglingSystemPart.BtnType.JingLing);
                        break;
                    case 9:
                        ShowJingLingPart(jinglingSystemPart.BtnType.YuanSuZhiXin);
                        break;
                    case 10:
                        ShowLianluWindow(9, 0);
                        break;
                    case 11:
                        ShowGuardStatueWindow();
                        break;
                    case 12:
                        ShowTianTiJingSaiWindow();
                        break;
                    case 13:
                        ShowFluorescentDiamondWindow(FluorescentOpenTypes.DiamondInlay);
                        break;
                    case 14:
                        ShowFluorescentDiamondWindow(FluorescentOpenTypes.SoulCometStone);
                        break;
                    case 15:
                        OpenShenQiSystemPart();
                        break;
                    case 16:
                        OpenTeamCompetePart(false);
                        break;
                    case 17:
                        ShowQiFuWindow(false);
                        break;
                    case 18:
                        // Builds a fresh event argument with only ID set to 1535 and hands it to
                        // ProcessGuideRequest instead of opening a window directly.
                        DPSelectedItemEventArgs e2 = new DPSelectedItemEventArgs();
                        e2.ID = 1535;
                        ProcessGuideRequest(e2);
                        break;
                }
            }
            return true;
        }
       private void HandleYijianChushouSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.ID == 0)
            {
                CloseYijianChushouWindow();
            }
        }
       private void HandleYabiaoSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.ID == 0)
            {
                CloseYabiaoWindow();
                ShowToubaoWindow(Global.Data.roleData.MyYaBiaoData.YaBiaoID);
            }
        }
       private bool HandleSyntesizeSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.ID == -1)
            {
                CloseSyntesizeWindow();
            }
            return true;
        }
       /// <summary>
       /// The two checks are independent ifs. IDType 1 closes the team window and opens the chat
       /// box in mode 4 with the event's Title. IDType -10 refreshes the member count, then closes.
       /// </summary>
       private void HandleTeamWindowSelected(object s, DPSelectedItemEventArgs e)
       {
         if (e.IDType == 1)
          {
              CloseTeamWindow();
              ShowGameChatBoxWindow(4, e.Title);
          }
         if (e.IDType == -10)
         {
             // Without a current team the group box keeps its previous member count. For example,
             // a team of 3 roles sets MemberNum to 3.
             if (null != Global.Data.CurrentTeamData)
             {
                 this.GameTeamGroupBox.MemberNum = Global.Data.CurrentTeamData.TeamRoles.Count;
             }
             CloseTeamWindow();
         }
       }
       /// <summary>
       /// ID 1 sends team command 1 with the event's GetThingOpt, and only when the player has no
       /// team. ID 2 sends command 9, and only while in a team. ID 10 saves the settings before
       /// applying them.
       /// </summary>
       private void HandleTeamOptionSelected(object s, DPSelectedItemEventArgs e)
       {
           if (e.ID == 1)
           {
               if (null == Global.Data.CurrentTeamData)
               {
                   GameInstance.Game.SpriteTeam(1,e.GetThingOpt,0);
               }
           }
           else if (e.ID == 2)
           {
               if (null != Global.Data.CurrentTeamData)
               {
                   GameInstance.Game.SpriteTeam(9,0,0);
               }
           }
           else if (e.ID == 10)//保存设置
           {
               Global.SaveSystemSettings();
               ExecuteSystemSettings();
           }
       }
       /// <summary>
       /// Pending requests are refused first, while the part still exists. The sender is then cast
       /// to GChildWindow and closed, and the part is destroyed and released. The method always
       /// reports true.
       /// </summary>
       private bool HandleTeamRequestClosed(object s, EventArgs e)
       {      
            if (null != team_Part_Request)
            {
                team_Part_Request.RefuseAllRequest();
            }
            CloseChildWindow((GChildWindow)s);
            if (null != teamRequestWindow)
            {
                teamRequestWindow = null;
            }
            if (null != team_Part_Request)
            {
                team_Part_Request.Destroy(); 
                team_Part_Request = null;
            }
            return true;
        }
       /// <summary>
       /// The event's Tag is cast to TeamUIItem before any branch. IDType 1 sends command 7 when
       /// the item's TeamCmd is 4, otherwise command 6. IDType 2 sends command 5. IDType 10 tears
       /// down the request window.
       /// </summary>
       private void HandleTeamRequestItemSelected(object s, DPSelectedItemEventArgs e)
       {      
            TeamUIItem reqItem = (TeamUIItem)e.Tag;
            if (e.IDType == 1)
            {
                if (reqItem.TeamCmd == 4)
                {
                    GameInstance.Game.SpriteTeam(7, reqItem.OtherRoleID, 0);
                }
                else
                {
                    GameInstance.Game.SpriteTeam(6, reqItem.OtherRoleID, 0);
                }
            }
            if (e.IDType == 2)
            {
                GameInstance.Game.SpriteTeam(5, reqItem.OtherRoleID, 0);
            }
            else if (e.IDType == 10)
            {
                // The window is closed before the part is destroyed, and both fields end null, so
                // a new request window can be created later.
                CloseChildWindow(teamRequestWindow);
                if (null != teamRequestWindow)
                {
                    teamRequestWindow = null;
                }
                if (null != team_Part_Request)
                {
                    team_Part_Request.Destroy();
                    team_Part_Request = null;
                }
                teamRequestWindow = null;
                team_Part_Request = null;
            }
        }
       /// <summary>
       /// Only IDType 1 acts. When e.ID matches the player's own RoleID nothing is sent, so only
       /// another role's attributes are requested.
       /// </summary>
       private static void HandleOtherRoleAttribRequest(object s, DPSelectedItemEventArgs e)
        {
            if (e.IDType == 1)
            {
                if (e.ID != Global.Data.roleData.RoleID)
                {
                    GameInstance.Game.SpriteGetOtherAttrib(e.ID);
                }
            }
        }
       /// <summary>
       /// Same rule as the handler above: IDType 1 with another role's ID requests that role's
       /// attributes, and the player's own ID is ignored.
       /// </summary>
       private static void HandleRoleAttribRequest(object s, DPSelectedItemEventArgs e)
        {
            if (e.IDType == 1)
            {
                if (e.ID != Global.Data.roleData.RoleID)
                {
                    GameInstance.Game.SpriteGetOtherAttrib(e.ID);
                }
            }
        }
       /// <summary>
       /// ID 0 closes the exception window and drops both the window and its view part.
       /// </summary>
       private void HandleAppExceptionSelected(object s, DPSelectedItemEventArgs e)
       {
            if (e.ID == 0)
            {
                CloseChildWindow(AppExceptionWindow);
                AppExceptionWindow = null;
                viewExceptionPart = null;
            }
        }
       /// <summary>
       /// ID 1 cancels auto-fight if it is running, then sends battle request 4. This path does not
       /// close the hint window. ID 2 closes the hint window.
       /// </summary>
       private void HandleBattleConfirmSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.ID == 1)
            {
                if (Global.IsAutoFighting())
                {
                    Global.Data.GameScene.CancelAutoFight(0, true);
                }
                GameInstance.Game.SpriteBattle(4, 0);
            }
            else if (e.ID == 2)//取消
            {
                CloseBattleHintWindow();
            }
        }
       /// <summary>
       /// Mirrors the battle confirm handler but sends the arena battle request. Auto-fight is
       /// cancelled first when active.
       /// </summary>
       private void HandleArenaBattleConfirmSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.ID == 1)
            {
                if (Global.IsAutoFighting())
                {
                    Global.Data.GameScene.CancelAutoFight(0, true);
                }
                GameInstance.Game.SpriteArenaBattle(4, 0);
            }
            else if (e.ID == 2)//取消
            {
                CloseArenaBattleHintWindow();
            }
        }
       /// <summary>
       /// Menu IDs 0 to 7 each open one equipment or forge window. The menu is closed and its field
       /// nulled after any click from a non-null item, including IDs outside 0 to 7.
       /// </summary>
       private void HandleQuickItemMenuClick(object s, EventArgs e)
        {
            GMenuItem menuItem = (GMenuItem)s;
            if (null == menuItem)
            {
                return;
            }
            if (menuItem.MenuItemID >= 0)
            {
                if (menuItem.MenuItemID == 0)
                {
                    ShowForgeWindow();
                }
                else if (menuItem.MenuItemID == 1)
                {
                    ShowEnhanceWindow();
                }
                else if (menuItem.MenuItemID == 2)
                {
                    ShowEquipUpgradeWindow();
                }
                else if (menuItem.MenuItemID == 3)
                {
                    // -1 is passed on unchanged to the sub-forge window.
                    ShowSubForgeWindow(-1);
                }
                else if (menuItem.MenuItemID == 4)
                {
                    ShowEnchaseBijouWindow();
                }
                else if (menuItem.MenuItemID == 5)
                {
                    ShowSyntesizeWindow(false, 0);
                }
                else if (menuItem.MenuItemID == 6)
                {
                    ShowTianShengXiLianWindow();
                }
                else if (menuItem.MenuItemID == 7)
                {
                    ShowZhuangBeiChuanChengWindow();
                }
            }
            CloseNoBorderWindow(QuickItemMenuWindow);
            QuickItemMenuWindow = null;
        }
       /// <summary>
       /// Closes the quick shop menu and forgets it after a click from a non-null item.
       /// </summary>
       private void HandleQuickShopMenuClick(object s, EventArgs e)
        {
            GMenuItem menuItem = (GMenuItem)s;
            if (null == menuItem)
            {
                return;
            }
            if (menuItem.MenuItemID >= 0)
            {
                if (menuItem.MenuItemID < 3)
                {
                }
            }
            CloseNoBorderWindow(QuickShangDianMenuWindow);
            QuickShangDianMenuWindow = null;
        }
       /// <summary>
       /// IDs 0 to 4 become the chat box send mode, applied only while the chat box exists. The
       /// shared menuPart field is also cleared here.
       /// </summary>
       private void HandleChatChannelMenuClick(object s, EventArgs e)
        {
            GMenuItem menuItem = (GMenuItem)s;
            if (null == menuItem)
            {
                return;
            }
            if (menuItem.MenuItemID >= 0)
            {
                if (menuItem.MenuItemID < 5)
                {
                    if (null != GameChatBox)
                    {
                        GameChatBox.SetSendMode(menuItem.MenuItemID);
                    }
                }
            }
            CloseNoBorderWindow(ChatChannelMenuWindow);
            ChatChannelMenuWindow = null;
            menuPart = null;
        }
       /// <summary>
       /// The popup is closed and nulled before ProcessOtherRoleMenuClick runs, so that method
       /// works with the popup already gone.
       /// </summary>
       private void HandleOtherRoleMenuClick(object s, EventArgs e)
        {
            GMenuItem menuItem = (GMenuItem)s;
            if (null == menuItem)
            {
                return;
            }
            CloseNoBorderWindow(OtherRolePopupMenuWindow);
            OtherRolePopupMenuWindow = null;
            ProcessOtherRoleMenuClick(menuItem.MenuItemID);
        }
       /// <summary>
       /// The role text comes from menuPart.Tag cast to String, so menuPart must still hold the
       /// part built for this menu. The chat channel handler clears that same field.
       /// </summary>
       private void HandleFormatedRoleMenuClick(object s, EventArgs e)
        {
            GMenuItem menuItem = (GMenuItem)s;
            if (null == menuItem)
            {
                return;
            }
            CloseNoBorderWindow(FormatedRoleMenuWindow);
            FormatedRoleMenuWindow = null;
            ProcessFormatedRoleMenuClick(menuItem.MenuItemID, (String)menuPart.Tag);
        }
       /// <summary>
       /// As with the other role menu, the leader popup is closed before the click is processed.
       /// </summary>
       private void HandleLeaderMenuClick(object s, EventArgs e)
        {
            GMenuItem menuItem = (GMenuItem)s;
            if (null == menuItem)
            {
                return;
            }
            CloseNoBorderWindow(LeaderPopupMenuWindow);
            LeaderPopupMenuWindow = null;
            ProcessLeaderMenuClick(menuItem.MenuItemID);
        }
       /// <summary>
       /// Closes and forgets the server line menu after a click from a non-null item.
       /// </summary>
       private void HandleServerLineMenuClick(object s, EventArgs e)
        {
            GMenuItem menuItem = (GMenuItem)s;
            if (null == menuItem)
            {
                return;
            }
            if (menuItem.MenuItemID == 0)
            {
            }
            else if (menuItem.MenuItemID == 1)
            {
            }
            CloseNoBorderWindow(ChangeServerLineMenuWindow);
            ChangeServerLineMenuWindow = null;
        }
       /// <summary>
       /// Acts only while the window field is set. The part's heartbeat is stopped before the part
       /// reference is dropped.
       /// </summary>
       private void HandleTrackingTaskInfoClosed(object s, EventArgs e)
        {      
            if (null != TrackingTaskInfoWindow)
            {
                CloseNoTitleWindow(TrackingTaskInfoWindow);
                TrackingTaskInfoWindow = null;
                trackingTaskInfoPart.StopHeart();
                trackingTaskInfoPart = null;
            }
        }
       /// <summary>
       /// The help part is destroyed, then removed from Root, and only then is the field cleared.
       /// </summary>
       private void HandleSystemHelpClosed(object s, EventArgs e)
        {      
            if (null != systemHelpPart)
            {
                systemHelpPart.Destroy();
                Root.Children.Remove(systemHelpPart, true);
                systemHelpPart = null;
            }
        }
       /// <summary>
       /// IDType 1 hides the upgrade window without closing it, so the window and its field stay
       /// alive. The current local time is stored as the moment it was hidden.
       /// </summary>
       private void HandleEquipUpgradeSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.IDType == 1)
            {
                HideEquipUpgradeWindowTicks = Global.GetCorrectLocalTime();
                EquipUpgradeWindow.Visibility = false;
            }
        }
       /// <summary>
       /// Acting as a closing check, this returns false while goods remain unclaimed and posts an
       /// error with the count in place of {0}; for example, 2 untaken goods puts 2 there.
       /// Otherwise it closes the window and returns true.
       /// </summary>
       private bool HandleDigTreasureClosing(object s, EventArgs e)
       {
           if (digtrPart.CanGetwaBaoGoods() == true)
           {
               GGameInfocs.AddGameInfoMessage(GameInfoTypeIndexes.Error, ShowGameInfoTypes.ErrAndBox, StringUtil.substitute(Global.GetLang("红色的可以取走,绿色的必须战斗取得,您有 {0}件物品可以领取！"), digtrPart.GoodsNotTaken), 0, -1, -1, 0);
               return false;
           }
           else
           {
               CloseDigTreasureWindow();
               return true;
           }
        }
       /// <summary>
       /// The part is notified of the hide, when it exists, before the window closes. The method
       /// always reports true.
       /// </summary>
       private bool HandleTiLianClosing(object s, EventArgs e)
        {
            if (null != tiLianPart)
            {
                tiLianPart.NotifyHide();
            }
            CloseTiLianWindow();
            return true;
        }
       private static void HandleEmptySelection(object s, DPSelectedItemEventArgs e)
        {
            if (e.IDType == 1)
            {
            }
            else if (e.IDType == 2)
            {
            }
        }
       /// <summary>
       /// ID -1 closes the exchange window, and every call reports true.
       /// </summary>
       private bool HandleMuDuiHuanSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.ID == -1)
            {
                CloseMuDuiHuanWindow();
            }
            return true;
        }
       /// <summary>
       /// ID -1 closes the window. IDs 1 to 4 open, in order: the exchange window in mode 1, the
       /// warehouse, mall tab 2 through the static GlobalPlayZone, and the description with an
       /// empty key.
       /// </summary>
       private void HandleQiFuSelected(object s, DPSelectedItemEventArgs e)
       {
                if (e.ID == -1)
                {
                    CloseQiFuWindow();
                }
                if (e.ID == 1)//自然木兑换
                {
                    ShowMuDuiHuanWindow(1, 0);
               }
                else if (e.ID == 2)       //打开仓库          
                {
                    ShowZaDanCangKuWindow(false, false);
                }
                else if (e.ID == 3)       //购买物品        
                {
                    GlobalPlayZone.ShowMallWindow(false, 0, 2);
                }
                else if (e.ID == 4)       //祈福说明        
                {
                    OpenQiFuShuoMing(string.Empty);
                }
        }
       /// <summary>
       /// Same layout as the QiFu handler, but with exchange mode 2, the spirit warehouse mode and
       /// its own description key.
       /// </summary>
       private void HandleJingLingZhaoHuanSelected(object s, DPSelectedItemEventArgs e)
       {
                if (e.ID == -1)
                {
                    CloseJingLingZhaoHuanWindow();
                }
                if (e.ID == 1)//精灵果兑换
                {
                    ShowMuDuiHuanWindow(2, 0);
                }
                else if (e.ID == 2)       //打开仓库          
                {
                    ShowJingLingCangKuWindow(false, false, BaoGuoMode.JingLingCangKu);
                }
                else if (e.ID == 3)       //购买物品        
                {
                    GlobalPlayZone.ShowMallWindow(false, 0, 2);
                }
                else if (e.ID == 4)       //说明        
                {
                    OpenQiFuShuoMing("精灵召唤说明");
                }
            }
       /// <summary>
       /// IDType 1 sends a request to fetch the award whose ID is e.ID, then removes the award link
       /// image.
       /// </summary>
       private void HandleChengJiuAwardSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.IDType == 1)
            {
                GameInstance.Game.SpriteFetchChengJiuAward(e.ID);
                OnRemoveChengJiuURLImg();
            }
        }
       /// <summary>
       /// Opens the window only if it is not already shown. Propagation is stopped in either case,
       /// so the click does not reach elements underneath.
       /// </summary>
       private void HandleShouChongDaLiClick(object sender, MouseEvent e)
        {
            if (!IsShowShouChongDaLiWindow())
            {
                ShowShouChongDaLiWindow();
            }
            e.stopPropagation();
        }
       /// <summary>
       /// Opens with argument 1 only when the window is not shown, and always stops propagation.
       /// </summary>
       private void HandleJiqinHuikuiClick(object sender, MouseEvent e)
        {
            if (!IsJiqinHuikuiWindow())
            {
                ShowJiqinHuikuiWindow(1);
            }
            e.stopPropagation();
        }
        /// <summary>
        /// Only ID 1 acts, opening the warehouse with both flags false.
        /// </summary>
        private void HandleZaDanCangKuSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.ID ==1)
            {
                ShowZaDanCangKuWindow(false, false);
            }
        }

       /// <summary>
       /// Opens the window only when it is not already shown, and always stops the click from
       /// propagating.
       /// </summary>
       private void HandleYueduDazhunpanClick(object sender, MouseEvent e)
        {
            if (!IsYueduDazhunpanWindow())
            {
                ShowYueduDazhunpanWindow();
            }
            e.stopPropagation();
        }
    //start class PlayZone
    public ChatBox GameChatBox;
    
    
    /// <summary>
    /// Its MemberNum is refreshed from the current team when the team window closes with IDType
    /// -10.
    /// </summary>
    protected TeamGroupBox GameTeamGroupBox;
    protected GChildWindow EquipUpgradeWindow;//装备升级窗口
    protected GChildWindow AppExceptionWindow;
    public GChildWindow saveGetGChildWindow;
    public SaveGetMoneyPart saveGetMoneyPart;
    
   
    
    /// <summary>
    /// This window and the part below are set and cleared together by the team request handlers.
    /// </summary>
    protected GChildWindow teamRequestWindow;
    protected Team_Part_Request team_Part_Request;
    protected ViewExceptionPart viewExceptionPart;
    /// <summary>
    /// One field shared by the chat channel menu and the formatted role menu. The latter reads its
    /// Tag.
    /// </summary>
    protected GMenuPart menuPart;
    /// <summary>
    /// Each popup is closed and set to null by its own click handler.
    /// </summary>
    protected NoBorderWindow ChatChannelMenuWindow, OtherRolePopupMenuWindow, FormatedRoleMenuWindow, LeaderPopupMenuWindow, ChangeServerLineMenuWindow;
    protected TrackingTaskInfoPart trackingTaskInfoPart;
    protected NoTitleWindow TrackingTaskInfoWindow;
    
    
    protected SystemHelpPart systemHelpPart;
    protected NoBorderWindow QuickItemMenuWindow;
    protected NoBorderWindow QuickShangDianMenuWindow;
    /// <summary>
    /// Local time of the last hide by the equipment upgrade handler, or 0 until the first hide.
    /// </summary>
    protected double HideEquipUpgradeWindowTicks = 0;
    /// <summary>
    /// Consulted by the dig treasure closing check for goods not yet taken.
    /// </summary>
    protected DigTreasurePart digtrPart;
    protected TiLianPart tiLianPart;

    /// <summary>
    /// Static reference used by the QiFu and spirit summon handlers to reach ShowMallWindow.
    /// </summary>
    public static PlayZone GlobalPlayZone = null;
} //end class PlayZone
