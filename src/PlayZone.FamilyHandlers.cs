/*
 * Handlers on PlayZone that answer selection and close events from its child windows: the other
 * player's menu, friends, forging and refining windows, goods packs, mall, mail, family (guild)
 * windows and the portable bag. Selection handlers branch on the event's ID, IDType or Type codes,
 * then close or open windows or send a GameInstance.Game request. Close handlers return true once
 * the window is closed, its window field cleared and its part destroyed and nulled. While a
 * forging, enhancing or refining part reports work in progress, they show an error and return
 * false instead. Window and part fields are cleared together, so a null part marks a window that
 * is no longer open.
 */
using UnityEngine;
using System;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameEngine.Logic;
using Server.Tools;
using Server.Data;
using AldaRix.GameEngine.Network;
using AldaRix.GameFramework.Logic;

//玩法区
public partial class PlayZone : BasePlayZone, ISystemHelpPart
{
    //激活其他的人的角色属性窗口的处理
    private bool HandleOtherRoleMenuSelected(object s, DPSelectedItemEventArgs e)
    {

        // ID -1 closes through CloseOtherRebornAttributeWindow; the other branches close through
        // CloseOtherAttributeWindow.
        if (e.ID == -1)
        {
            CloseOtherRebornAttributeWindow();
        }
        else if (e.ID == 1)
        {
            // Under ID 1 only Type 6 does anything; any other Type falls through to return true
            // with the window left open.
            if (e.Type == 6) //魔王试炼转交令
            {
                // Cross-server activity maps and the reborn map block the request: only a hint is
                // shown, and the attribute window stays open.
                if (Global.IsKuaFuHuoDongMapSceneUIClass(Global.GetMapSceneUIClass())
                    || SceneUIClassesGO.IsTheScene(SceneUIClasses.RebornMap))
                {
                    Super.HintMainText(Global.GetLang("该地图无法请求圣物好友"), 10, (int)LMConstants.DarkTip);
                }
                else
                {
                    // The target is the role currently held in Super.GData.OtherRoleData; the
                    // window closes only after the request is sent.
                    GameInstance.Game.SpriteGoodsExchange(Super.GData.OtherRoleData.RoleID, 1, -1);
                    CloseOtherAttributeWindow();
                }
            }
        }
        else if (e.ID == 2)
        {
            // An empty formatted name skips the private chat, but the window is closed either way.
            string rolename = Global.FormatRoleNameByChat(Super.GData.OtherRoleData);
            if (0 < rolename.Length)
            {
                PrivateChat(rolename);
            }
            CloseOtherAttributeWindow();
        }
        else if (e.ID == 3)
        {
            // Type -1 means no relation was chosen, so nothing is sent.
            if (e.Type != (-1))
            {
                if (Global.IsKuaFuHuoDongMapSceneUIClass(Global.GetMapSceneUIClass())
                || SceneUIClassesGO.IsTheScene(SceneUIClasses.RebornMap))
                {
                    Super.HintMainText(Global.GetLang("该地图无法请求圣物好友"), 10, (int)LMConstants.DarkTip);
                    return true;
                }

                // e.Tag carries the other player's name, which is used both to look up the local
                // friend list and as the name sent to the server.
                int FriendType = e.Type;
                FriendData fd = Global.FindFriendData(e.Tag.ToString());
                if (fd == null)
                {
                    // The name is not in the local list, so DbID -1 is sent with the requested
                    // type.
                    GameInstance.Game.SpriteAddFriend((-1), e.Tag.ToString(), FriendType);
                }
                else
                {
                    // An existing entry with a different type is resent with its own DbID and the
                    // new type; only a matching type produces the "already" hint.
                    if (fd.FriendType != FriendType)
                    {
                        GameInstance.Game.SpriteAddFriend(fd.DbID, fd.OtherRoleName, FriendType);
                    }
                    else
                    {
                        string typename = Global.GetLang("好友");
                        // Type 1 and type 2 have their own labels; any other stored type keeps the
                        // default label. For example, a stored and requested type of 2 gives the
                        // type-2 label in the hint.
                        if (fd.FriendType == 1)
                        {
                            typename = Global.GetLang("仇人");
                        }
                        else if (fd.FriendType == 2)
                        {
                            typename = Global.GetLang("黑名单");
                        }
                        string msg = Global.GetLang("玩家{0}已经是您的{1}了");
                        // {0} receives the player's name and {1} the label chosen above.
                        msg = StringUtil.substitute(msg, fd.OtherRoleName, typename);
                        Super.HintMainText(msg, 10, (int)LMConstants.DarkTip);
                    }
                }
            }
        }
        else if (e.ID == 5)
        {
            // ID 5 is refused on cross-server activity maps, the reborn map and the ShiLiZhengBa
            // map, each with the same hint.
            if (Global.IsKuaFuHuoDongMapSceneUIClass(Global.GetMapSceneUIClass())
                || SceneUIClassesGO.IsTheScene(SceneUIClasses.RebornMap))
            {
                Super.HintMainText(Global.GetLang("该地图无法邀请"), 10, (int)LMConstants.DarkTip);
            }
            else if (Global.IsInShiLiZhengBaMap())
            {
                Super.HintMainText(Global.GetLang("该地图无法邀请"), 10, (int)LMConstants.DarkTip);
            }
            else
            {
                // With no current team, a SpriteTeam request using e.GetThingOpt is sent first.
                // The name-to-ID query is sent in every allowed case, after that request.
                if (null == Global.Data.CurrentTeamData)
                {
                    GameInstance.Game.SpriteTeam(1, e.GetThingOpt, 0);
                }
                GameInstance.Game.SpriteQueryIDByName(e.Tag.ToString(), 1);
            }
        }

        // Every ID returns true, unrecognised ones included.
        return true;
    }
    #region 好友
    private void HandleFriendsItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // IDType 1 closes the friend list and opens the chat box in mode 4 for e.Title; IDType -10
        // only closes the list.
        if (e.IDType == 1)
        {
            CloseFriendsWindow();
            ShowGameChatBoxWindow(4, e.Title);
        }
        else
        {
            if (e.IDType == (-10))
            {
                CloseFriendsWindow();
            }
        }
    }
    #endregion


    //装备传承窗口    
    private bool HandleZhuangBeiChuanChengWindowClosed(object s, EventArgs e)
    {
        // A null part means the window was already torn down, so false is returned and nothing is
        // touched.
        if (null != zhuangBeiChuanChengPart)
        {
            // s is the window that raised the close event.
            CloseChildWindow(s as GChildWindow);
            ZhuangBeiChuanChengWindow = null;
            zhuangBeiChuanChengPart.Destroy();
            zhuangBeiChuanChengPart = null;
            return true;
        }
        return false;
    }

    //试炼塔界面
    private void HandleShiLianTaItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 1)
        {
            CloseShiLianTaWindow();
        }
    }
    //打宝界面关闭窗口响应 
    private bool HandleForgeWindowClosed(object s, EventArgs e)
    {
        // While forgePart.Forging is true the window and part are kept, an error naming the item
        // is shown, and false is returned.
        if (forgePart.Forging == false)
        {
            CloseChildWindow(s as GChildWindow);
            ForgeWindow = null;
            forgePart.Destroy();
            forgePart = null;
            return true;
        }
        else
        {
            GGameInfocs.AddGameInfoMessage(GameInfoTypeIndexes.Error, ShowGameInfoTypes.ErrAndBox, StringUtil.substitute(Global.GetLang("{0}锻冶中,请等待"), forgePart.GoodsName), 0, -1, -1, 0);
            return false;
        }
    }

    private void HandleForgeWindowItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // IDType 1 hides the window rather than closing it, so the part and its Forging state
        // survive. The local time of hiding is recorded in HideForgeWindowTicks.
        if (e.IDType == 1)
        {
            //取消快捷键的显示状态
            HideForgeWindowTicks = Global.GetCorrectLocalTime();
            ForgeWindow.Visibility = false;
        }
    }

    //专用武器打宝界面关闭窗口响应
    private bool HandleSubForgeWindowClosed(object s, EventArgs e)
    {
        // Same rule as the forge window, applied to MySubForgePart and SubForgeWindow.
        if (MySubForgePart.Forging == false)
        {
            CloseChildWindow(s as GChildWindow);
            SubForgeWindow = null;
            MySubForgePart.Destroy();
            MySubForgePart = null;
            return true;
        }
        else
        {
            GGameInfocs.AddGameInfoMessage(GameInfoTypeIndexes.Error, ShowGameInfoTypes.ErrAndBox, StringUtil.substitute(Global.GetLang("{0}锻冶中,请等待"), MySubForgePart.GoodsName), 0, -1, -1, 0);
            return false;
        }
    }

    private void HandleSubForgeWindowItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.IDType == 1)
        {
            //取消快捷键的显示状态
            HideSubForgeWindowTicks = Global.GetCorrectLocalTime();
            // Hiding keeps MySubForgePart alive. HideSubForgeWindowTicks records when the window
            // was hidden.
            SubForgeWindow.Visibility = false;
        }
    }

    //附魂关闭窗口响应
    private bool HandleEnhanceWindowClosed(object s, EventArgs e)
    {
        // enhancePart.Enchancing blocks the close in the same way Forging does for the forge
        // window.
        if (enhancePart.Enchancing == false)
        {
            CloseChildWindow(s as GChildWindow);
            EnhanceWindow = null;
            enhancePart.Destroy();
            enhancePart = null;

            return true;
        }
        else
        {
            GGameInfocs.AddGameInfoMessage(GameInfoTypeIndexes.Error, ShowGameInfoTypes.ErrAndBox, StringUtil.substitute(Global.GetLang("{0}淬灵中,请等待"), enhancePart.GoodsName), 0, -1, -1, 0);
            return false;
        }
    }
    private void HandleEnhanceWindowItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // IDType 1 hides the enhance window and stamps HideEnchanceWindowTicks with the local
        // time; the part is kept.
        if (e.IDType == 1)
        {
            //取消快捷键的显示状态
            HideEnchanceWindowTicks = Global.GetCorrectLocalTime();
            EnhanceWindow.Visibility = false;
        }
    }

    //天生洗炼关闭窗口响应
    private bool HandleTianShengXiLianWindowClosed(object s, EventArgs e)
    {
        // The refining part also reports its busy state through an Enchancing flag.
        if (tianShengXiLianPart.Enchancing == false)
        {
            CloseChildWindow(s as GChildWindow);
            TianShengXiLianWindow = null;
            tianShengXiLianPart.Destroy();
            tianShengXiLianPart = null;

            return true;
        }
        else
        {
            GGameInfocs.AddGameInfoMessage(GameInfoTypeIndexes.Error, ShowGameInfoTypes.ErrAndBox, StringUtil.substitute(Global.GetLang("{0}洗练中,请等待"), tianShengXiLianPart.GoodsName), 0, -1, -1, 0);
            return false;
        }
    }


    //获取物品窗口响应 
    private bool HandleGetThingWindowClosed(object s, EventArgs e)
    {
        // Unlike the forge windows, this close never refuses. When a part exists, the pack's
        // AutoID is reported with 0 before the part and the current goods pack list are cleared.
        CloseChildWindow(s as GChildWindow);
        GetThingWindow = null;
        if (null != getThingPart)
        {
            GameInstance.Game.SpriteClickOnGoodsPack(getThingPart.AutoID, 0);
        }
        getThingPart = null;
        Super.GData.CurrentGoodsPackListData = null;
        return true;
    }
    private void HandleGetThingWindowItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // ID 0 requests the goods of the pack identified by getThingPart.AutoID and leaves the
        // window open.
        if (e.ID == 0)
        {
            GameInstance.Game.SpriteGetThing(getThingPart.AutoID, (-1));
        }
        else
        {
            // Any other ID shows a hint, then repeats the teardown of HandleGetThingWindowClosed:
            // close, report the pack with 0, clear the part and the pack list.
            GGameInfocs.AddGameInfoMessage(GameInfoTypeIndexes.Hot, ShowGameInfoTypes.ErrAndBox, Global.GetLang("该道具现在不能领取"), 0, -1, -1, 0);
            CloseChildWindow(GetThingWindow);
            GetThingWindow = null;
            if (null != getThingPart)
            {
                GameInstance.Game.SpriteClickOnGoodsPack(getThingPart.AutoID, 0);
            }
            getThingPart = null;
            Super.GData.CurrentGoodsPackListData = null;
        }
    }

    private void HandleWorldNavigationItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.IDType == (-10))
        {
            CloseWorldNavigationWindow();
        }
    }

    #region 交易

    private void HandlePlayerTradingItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 1)
        {
            // The trading window closes only when ID is 1 and IDType is -1 together.
            if (e.IDType == (-1))
            {
                ClosePlayerTradingWindow();
            }
        }
    }
    #endregion

    #region 商城

    private void HandleMallWindowItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // IDType -10 is tested first, so it closes the mall whatever the ID. ID 1 and ID 2 close
        // it before opening the top-up or activity window.
        if (e.IDType == (-10))
        {
            CloseMallWindow();
        }
        else if (e.ID == 1) //充值
        {
            CloseMallWindow();
            ShowChongZhiWindow();
        }
        else if (e.ID == 2) //元宝活动
        {
            CloseMallWindow();
            OPenHuoDongWindow(1, 0);
        }
    }


    private void HandleMallDialogItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // Same dispatch as HandleMallWindowItemSelected.
        if (e.IDType == (-10))
        {
            CloseMallWindow();
        }
        else if (e.ID == 1) //充值
        {
            CloseMallWindow();
            ShowChongZhiWindow();
        }
        else if (e.ID == 2) //元宝活动
        {
            CloseMallWindow();
            OPenHuoDongWindow(1, 0);
        }
    }

    private void HandleMallPopupItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // Same dispatch as HandleMallWindowItemSelected.
        if (e.IDType == (-10))
        {
            CloseMallWindow();
        }
        else if (e.ID == 1) //充值
        {
            CloseMallWindow();
            ShowChongZhiWindow();
        }
        else if (e.ID == 2) //元宝活动
        {
            CloseMallWindow();
            OPenHuoDongWindow(1, 0);
        }
    }
    #endregion

    #region 邮件
    private void HandleEmailItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // ID 0 closes the mail window.
        if (e.ID == 0)
        {
            CloseEmailWindow();
        }
        if (e.ID == 1)
        {
            // ID 1 reloads the mail part's data only while the window is visible.
            if (EmailWindow.Visibility == true)
            {
                emailPart.InitPartData();
            }
        }
    }


    #endregion

    #region 星运兑换
    private void HandleXingYunExchangeItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // IDType 1 opens the exchange window; other codes are ignored.
        if (e.IDType == 1)
        {
            ShowXingYunZhiDuiHuanWindow();
        }
    }
    #endregion

    #region 宝库大奖
    private void HandleBaokuDaJiangItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 1)
        {
            // The prize window is closed through NotifyClose(0) before the hint window is shown.
            BaokuDaJiangWindow.NotifyClose(0);
            ShowOpenYangGongHintWindow();
        }
    }
    #endregion

    //连陆界面
    private void HandleLianluItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.IDType == 0)
        {
            // Only ID 0 with IDType 0 closes the window.
            if (e.ID == 0)
            {
                CloseLianluWindow();
            }
        }
    }

    #region 家族系统
    private void HandleFamilyItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // Each branch runs before the shared close at the end. Every ID except 10 and 11, unknown
        // ones included, ends with the family window closed.
        if (e.ID == 0)
        {
            ShowFamilyListWindow(false);
        }
        else if (e.ID == 1)
        {
            // e.IDType is passed through to the rules window.
            ShowZhengDuoGuizeWindow(e.IDType);

            // The flag update is only marked for delayed display, and only when familyLingdiPart
            // exists.
            if (e.ShowFlagUpdate)
            {
                if (null != familyLingdiPart)
                {
                    familyLingdiPart.DelayShowFlagUpdateWindow = true;
                }
            }

        }
        else if (e.ID == 2) //聊天 
        {
            CloseFamilyWindow();
            ShowGameChatBoxWindow(4, e.Title);
        }
        else if (e.ID == 3) //皇城
        {
            ShowFamilyHuangChengWindow(false);
        }
        else if (e.ID == (-1)) //返回家族首页
        {
            CloseFamilyWindow();
            ShowFamilyCreateWindow(false);
        }
        else if (e.ID == 10) //家族处理
        {
            if ((null != familyPart) && (null != familyPart.MyBangHuiDetailData))
            {
                // The level comes from the family's detail data and falls back to 0 when the part
                // or its data has not been loaded.
                ShowMuDuiHuanWindow(3, familyPart.MyBangHuiDetailData.QiLevel); //家族处理
            }
            else
            {
                ShowMuDuiHuanWindow(3, 0);
            }
        }
        else if (e.ID == 11) //神殿
        {
            OpenShenDianWindow();
        }

        if ((e.ID != 10) && (e.ID != 11))//特殊按钮不关闭家族界面
        {
            CloseFamilyWindow();
        }
    }



    private void HandleBangHuiRequestItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // The request row travels in e.Tag as a BangHuiUIItem.
        BangHuiUIItem item = (e.Tag as BangHuiUIItem);
        // BangHuiCmd 1 accepts through SpriteAddBHMember. Any other command accepts through
        // SpriteAgreeToBHMember with flag 1.
        if (e.IDType == 1) //同意
        {
            if (item.BangHuiCmd == 1)/*Request*/
            {
                GameInstance.Game.SpriteAddBHMember(item.BHID, item.OtherRoleID, item.OtherRoleName, 0);
            }
            else
            {
                GameInstance.Game.SpriteAgreeToBHMember(item.OtherRoleID, item.BHID, item.BHName, 1);
            }
        }

        // Refusal mirrors acceptance: command 1 refuses through SpriteRefuseApplyToBHMember,
        // others through SpriteAgreeToBHMember with flag 0. The request window stays open after
        // either answer.
        if (e.IDType == 2) //拒绝
        {
            if (item.BangHuiCmd == 1)/*Request*/
            {
                GameInstance.Game.SpriteRefuseApplyToBHMember(item.BHID, item.OtherRoleID);
            }
            else
            {
                GameInstance.Game.SpriteAgreeToBHMember(item.OtherRoleID, item.BHID, item.BHName, 0);
            }

        }
        else if (e.IDType == 10) //关闭
        {

            // IDType 10 closes the window and then destroys and releases the request part, when it
            // exists.
            CloseChildWindow(familyRequestWindow);
            if (null != familyRequestWindow)
            {
                familyRequestWindow = null;
            }

            if (null != family_Part_Request)
            {
                family_Part_Request.Destroy();
                family_Part_Request = null;
            }

        }


    }


    private void HandleFamilyListItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // ID 1 and ID -9 both close the list and hand off to ProcessFactionEvent.
        if (e.ID == 1)
        {
            CloseFamilyListWindow();
            ProcessFactionEvent();
        }
        else if (e.ID == 0)
        {
            CloseFamilyListWindow();
            // ID 0 opens the family window for the family given by e.IDType.
            ShowFamilyWindow(e.IDType, false);
        }
        else if (e.ID == (-9))
        {
            CloseFamilyListWindow();
            ProcessFactionEvent();
        }
        else if (e.ID == (-10))
        {
            // ID -10 only closes the list.
            CloseFamilyListWindow();
        }

    }

    private void HandleFamilyCreateItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // IDType 1 closes the create window and hands off to ProcessFactionEvent. IDType -10 only
        // closes it.
        if (e.IDType == 1)
        {
            CloseFamilyCreateWindow();
            ProcessFactionEvent();
        }
        else if (e.IDType == (-10))
        {
            CloseFamilyCreateWindow();
        }
    }
    #endregion

    #region 随身仓库

    private bool HandlePortableBagItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == -1) //收起
        {
            ClosePortableBagWindow();
        }
        else if (e.ID == -2)
        {
            // ID -2 builds the modal money save/get window on first use. While one is open,
            // further -2 events do nothing.
            if (null == saveGetGChildWindow)
            {
                saveGetGChildWindow = U3DUtils.NEW<GChildWindow>();
                InitChildWindow(saveGetGChildWindow, "随身仓库");
                Container.Children.Add(saveGetGChildWindow);
                saveGetGChildWindow.ModalType = ChildWindowModalType.TransBak;
                saveGetGChildWindow.IsShowModal = true;
                if (null == saveGetMoneyPart)
                {
                    saveGetMoneyPart = U3DUtils.NEW<SaveGetMoneyPart>();
                    saveGetGChildWindow.SetContent(saveGetGChildWindow.BodyPresenter, saveGetMoneyPart, 0, 0, true);
                    // The close button clears both fields, so the next ID -2 event builds a fresh
                    // window and part.
                    saveGetMoneyPart.close.MouseLeftButtonUp = (ss, ee) => {
                        CloseChildWindow(saveGetGChildWindow);
                        saveGetGChildWindow = null;
                        saveGetMoneyPart = null;
                    };
                }
            }
        }
        else if (e.ID == -3) //随身轮回仓库
        {
            // ID -3 switches from the ordinary bag to the reborn bag window.
            ClosePortableBagWindow();
            ShowPortableRebornBagWindow();
        }
        // Every ID returns true.
        return true;
    }
    #endregion
}
