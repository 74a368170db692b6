/*
 * Routes selection and dialog-close events from the play zone's menus, windows and chat box to the
 * actions they stand for. Each handler reads numeric codes (ID, IDType or Type) from the event
 * args and compares them with fixed values to open or close windows, edit the chat input text, or
 * send a request through GameInstance.Game. Several handlers first check the current map scene
 * class and, when it matches a restricted class, show a hint with Super.HintMainText instead of
 * acting. Handlers that return bool return true on every path except shortcut menu ID 9, which
 * returns false when the portable bag window is missing or hidden.
 */
using UnityEngine;
using System;

using Server.Tools;
using Server.Data;

using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using AldaRix.JavaPlugins;

public partial class PlayZone : BasePlayZone, ISystemHelpPart
{
    private void OnTeamMemberItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // IDType 10 reaches ProcessTeamEvent only when neither scene check matches; each check
        // shows its hint and returns first. Any other IDType is treated as a request to whisper
        // the selected member.
        if (e.IDType == 10)
        {
            // The scene class is read twice. Both the IsKuaFuHuoDongMapSceneUIClass test and the
            // LangHunLingYu comparison must fail before the ShiLiZhengBa map check is reached.
            if (Global.IsKuaFuHuoDongMapSceneUIClass(Global.GetMapSceneUIClass()) 
                || Global.GetMapSceneUIClass() == SceneUIClasses.LangHunLingYu)
            {
                Super.HintMainText(Global.GetLang("挑战激活状态下，无法进行此操作。"), 10, (int)LMConstants.DarkTip);
                return;
            }
            else if (Global.IsInShiLiZhengBaMap())
            {
                Super.HintMainText(Global.GetLang("势力争霸进行中，无法操作"), 10, (int)LMConstants.DarkTip);
                return;
            }
            ProcessTeamEvent();
        }
        else if (null != GameChatBox)
        {
            // The whisper prefill is written only for a non-empty role name. The trailing space in
            // "/w {0} " leaves the cursor ready for the message text.
            if (GameTeamGroupBox.RoleName != string.Empty)
            {
                GameChatBox.ShowInputBox(StringUtil.substitute("/w {0} ", GameTeamGroupBox.RoleName), true);
            }
        }
    }

    private void OnSkillItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.IDType == 0)
        {
            // The quick bar's position on the root is its offset inside BottomMenu plus
            // BottomMenu's own offset. For example, a BottomMenu left of 100 and a MainQuickBar
            // left of 40 give xp 140. The sums are truncated to int.
            int xp = (int)(Canvas.GetLeft(BottomMenu) + Canvas.GetLeft(MainQuickBar));
            int yp = (int)(Canvas.GetTop(BottomMenu) + Canvas.GetTop(MainQuickBar));
            MainQuickBar.NewSkillAnimation(Root, e.ID, e.Index, e.MagicType, xp, yp);
        }
    }

    private void OnFunctionMenuItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // The IDs are tested with separate ifs rather than else-if. Because every compared value
        // differs, at most one branch runs.
        if (e.ID == 0)
        {
            ShowEmailWindow(true, string.Empty);
        }
        if (e.ID == 1)
        {
            ShowAutoPlayWindow(false);
        }
        if (e.ID == 2)
        {
            ShowWorldNavigationWindow(false);
        }
        if (e.ID == 3)
        {
            ProcessExceptionEvent();
        }
        if (e.ID == 4)
        {
            MUDebug.Log(new string[] { "isHaiwai:@" + Context.IsHaiwai + "@ show:@" + Context.IsShowGmMenuInMobile });
            // The GM menu opens through OnF1 only when both Context flags are set. Otherwise the
            // config value decides: a value other than "1" on the platform named "mobile" opens
            // the invite window, and every other case opens the share window.
            if (Context.IsHaiwai && Context.IsShowGmMenuInMobile)
                GlobalPlayZone.OnF1();
            else
            {
                string IsMobileActive = ConfigSystemParam.GetSystemParamByName("IsMobileActive", true);
                if (IsMobileActive != "1")
                {
                    if (PlatSDKMgr.PlatName == "mobile")
                    {
                        ShowInviteWindow(false);
                    }
                    else
                    {
                        ShowShareWindow(false);
                    }
                }
                else
                {
                    ShowShareWindow(false);
                }
            }
        }
        if (e.ID == 5)
        {
            ShowVideoWindow();
        }
        if (e.ID == 6)
        {
            ShowInteractionWindow();
        }
        // ID 7 is ignored unless Context.IsHaiwai is set.
        if (e.ID == 7 && Context.IsHaiwai)
        {
            ShowGoogleWindow();
        }
    }

    private void OnNpcMobaiWindowSelected(object s, DPSelectedItemEventArgs e)
    {
        // Only IDType -10 closes the worship window; other values do nothing.
        if (e.IDType == -10)
        {
            CloseNPCMobaiWindow();
        }
    }

    private bool OnAutoFightNoDrugDialogClosed(object s1, EventArgs e1)
    {
        // The dialog's return code is read before the window is closed. The field is then cleared
        // so it no longer refers to the closed window.
        int id = (s1 as NoTitleWindow).DialogBoxReturn;
        Super.CloseNoTitleWindow(Root, s1 as NoTitleWindow);
        AutoFightingNoDrugDialogBoxWindow = null;
        // A return code of 0 keeps auto fight running and calls SetNoHintNoDrugGoBack. Any other
        // code cancels auto fight and posts an error message plus a message box.
        if (id == 0)
        {
            scene.SetNoHintNoDrugGoBack();
        }
        else
        {
            scene.CancelAutoFight(1, true);
            GGameInfocs.AddGameInfoMessage(GameInfoTypeIndexes.Error, ShowGameInfoTypes.ErrAndBox, Global.GetLang("自动挂机取消,请尽快补充自动药品"), 0);
        }
        return true;
    }

    private void OnMeditateMsgBoxClosed(object s, DPSelectedItemEventArgs e1)
    {
        // The showing flag is reset for every button. Only ID 0 stops meditation, by clearing the
        // local MeditateState and sending the meditate command with 0.
        IsMeditateMsgBoxShowing = false;
        if (e1.ID == 0)
        {
            //Stop meditate state
            Global.Data.MeditateState = 0;
            GameInstance.Game.SpriteStartMeditateCmd(0);
        }
    }

    private bool OnNpcSaleWindowSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == -1)
        {
            CloseNPCSaleWindow();
        }
        return true;
    }

    private bool OnShortcutMenuItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 1)
        {
            ProcessMallEvent(0);
        }
        if (e.ID == 2)
        {
            // An IDType of 1 becomes the second argument of ShowPortableBagWindow.
            ShowPortableBagWindow(false, e.IDType == 1);
        }
        if (e.ID == 3)
        {
            ProcessMarketEvent(0, 0, string.Empty);
        }
        if (e.ID == 6)
        {
            // ID 6 only posts a message and opens nothing.
            string Msg = Global.GetLang("一键回收功能尚未开启，请等下个版本");
            GGameInfocs.AddGameInfoMessage(GameInfoTypeIndexes.Error, ShowGameInfoTypes.ErrAndBox, Msg, 0);
        }

        if (e.ID == 8)
        {
            if (null != GameChatBox)
            {
                // ID 8 inserts the item into the chat input. The colour comes from its quality,
                // and a level above 0 is appended to the title, so title "Ring" at level 3 gives
                // "Ring 3". The whole event args object is passed to addText along with the title.
                uint color = Global.GetEnchanceColor(e.Quality);
                string title = e.Title;
                if (e.Level > 0)
                {
                    title = StringUtil.substitute("{0} {1}", e.Title, e.Level);
                }
                GameChatBox.ChatTextBox.addText(title, e, color, true);
            }
        }
        if (e.ID == 9)
        {
            // ID 9 returns false only when the bag window is absent or not visible. Otherwise
            // control falls through to return true.
            if (null == PortableBagWindow || !PortableBagWindow.Visibility)
            {
                return false;
            }
        }
        if (e.ID == 10)
        {
            ShowYijianChushouWindow(HuiShouType.Equipment);
        }
        if (e.ID == 11)
        {
            ShowYijianChushouWindow(HuiShouType.Pet);
        }
        if (e.ID == 12)
        {
            ShowZaDanCangKuWindow(false, false);
        }

        return true;
    }

    private void OnItemUseSelected(object s, DPSelectedItemEventArgs _e)
    {
        // The meaning of ID depends on IDType. It is passed to the key-based dig-treasure window
        // for 140 and to the sub-forge window for 160. For 20 it is a book ID, which is mapped to
        // a skill ID using the role's occupation.
        int IDType = _e.IDType;
        int ID = _e.ID;
        if (IDType == 140)
        {
            ShowDigTreasureByYaoShiWindow(false, ID);
        }
        if (IDType == 10)
        {
            ShowDigTreasureWindow(false);
        }
        if (IDType == 20)
        {
            int skillID = Global.GetSkillIDByBook(Global.Data.roleData.Occupation, ID);
            ProcessSkillEvent(skillID, false);
        }
        if (IDType == 30)
        {
            bool bOpenWindow = true;
            ProcessHorseEvent(bOpenWindow);
        }
        if (IDType == 40)
        {
            bool bOpenWindow = true;
            ProcessPetEvent(bOpenWindow);
        }
        if (IDType == 160)
        {
            ShowSubForgeWindow(ID);
        }
        // IDTypes 190 and 250 share the Lianlu window and differ only in its first argument, 0 or
        // 1. In the same way, 260 and 270 share the synthesize window with 101 or 1000.
        if (IDType == 190)
        {
            ShowLianluWindow(0, 0);
        }
        if (IDType == 250)
        {
            ShowLianluWindow(1, 0);
        }
        if (IDType == 230)
        {
            ShowZaDanWindow(false);
        }
        if (IDType == 260)
        {
            ShowSyntesizeWindow(false, 101);
        }
        if (IDType == 270)
        {
            ShowSyntesizeWindow(false, 1000);
        }
    }

    //--------VIP----

    private bool OnVipWindowClosed(object s, EventArgs e)
    {
        // vipPart is destroyed before the window is closed. The null check covers the case where
        // the part was never created.
        if (null != vipPart)
        {
            vipPart.Destroy();
        }
        CloseVIPWindow();
        return true;
    }

    private void OnMallItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 1)
        {
            // ID 1 opens the mall at the item given by the config parameter "VIP1_BaseId", cast to
            // int.
            ProcessMallEvent((int)ConfigSystemParam.GetSystemParamIntByName("VIP1_BaseId"));
        }
    }

    private bool OnMUVipItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == -1)
        {
            CloseMUVipWindow();
        }
        else if (e.ID == 1)
        {
            ShowPortableBagWindow(false, false);
        }
        else if (e.ID == 2)
        {
            ShowNPCSaleWindow(100, 31);
        }
        else if (e.ID == 10)
        {
            // ID 10 swaps the VIP window for the recharge window. Recharge ID 1 does the reverse
            // through ShowMUVipWindow(2), so the two windows can hand off to each other.
            CloseMUVipWindow();
            ShowChongZhiWindow();
        }
        return true;
    }

    private bool OnChongZhiItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == -1)
        {
            CloseChongZhiWindow();
        }
        else if (e.ID == 1)
        {
            CloseChongZhiWindow();
            ShowMUVipWindow(2);
        }
        return true;
    }

    //-----聊天---

    private void OnChatBoxItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            CloseGameChatBoxWindow();
        }
        else if (e.ID == 1)
        {
            ShowChatBoxEmotionContainerWindow(); //打开表情按钮
        }
    }

    private void OnChatEmotionItemSelected(object s, DPSelectedItemEventArgs e)
    {
        //表情
        if (e.ID == 1)
        {
            // The emotion code in e.Data is appended to the end of the current input text.
            TextBox tb = GameChatBox.ChatTextBox;
            tb.text = tb.text + e.Data.ToString();
        }
        //物品
        else if (e.ID == 2)
        {
            if (null != GameChatBox)
            {
                if (0 < GameChatBox.ChatTextBox.text.Length)
                {
                    // When the input holds exactly the localized trade-channel text, it is
                    // replaced rather than appended to. In every branch the item marker
                    // "及{title}出" is followed by a space; for example, text "hi" with title "Ring"
                    // becomes "hi及Ring出 ".
                    if (GameChatBox.ChatTextBox.text == Global.GetLang("当前聊天频道：交易"))
                        GameChatBox.ChatTextBox.text = string.Format("及{0}出", (object)e.Title);
                    else
                        GameChatBox.ChatTextBox.text = GameChatBox.ChatTextBox.text + string.Format("及{0}出", (object)e.Title);
                    GameChatBox.ChatTextBox.text = GameChatBox.ChatTextBox.text + " ";
                }
                else
                {
                    GameChatBox.ChatTextBox.text = string.Format("及{0}出", (object)e.Title);
                    GameChatBox.ChatTextBox.text = GameChatBox.ChatTextBox.text + " ";
                }

            }
        }
        //私聊
        else if (e.ID == 3)
        {
            // If no chat box exists, one is created with mode 4 and the target name. The "/w name
            // " prefill is written only once a chat box is present.
            if (null == GameChatBox)
            {
                ShowGameChatBoxWindow(4, e.Title);
            }
            if (null != GameChatBox)
            {
                GameChatBox.ChatTextBox.text = string.Format("/w {0} ", (object)e.Title);
            }
            // After the prefill, the private chat tab for e.Title is opened and the emotion
            // container is closed.
            GameChatBox.OpenPrivateChat(e.Title);
            CloseChatEmotionContainerWindow();
        }
            //关闭表情窗口
        else if (e.ID == 0)
        {
            CloseChatEmotionContainerWindow();
        }
    }

    private void OnArmyTeQuanItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.IDType == 0)
        {
            CloseArmyTeQuanpart();
        }
    }

    private void OnInteractionItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // IDType 1 only closes the window. IDType 2 first performs the interaction named by
        // e.Title and then closes it.
        if (e.IDType == 1)
        {
            CloseInteractionWindow();
        }
        if (e.IDType == 2)
        {
            scene.DoInteractionAction(e.Title);
            CloseInteractionWindow();
        }
    }

    private void OnTopListItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            CloseTopListWindow();
        }
        if (e.ID == 1)
        {
            // Attributes of another role are requested only when IDType is greater than 1, so 0
            // and 1 send nothing.
            if (1 < e.IDType)
            {
                GameInstance.Game.SpriteGetOtherAttrib(e.IDType);
            }
        }
    }

    private void OnGongnengIconItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // The icon window is closed first, for every ID including ones that match no branch.
        CloseGongnengIconWindow();
        if (e.ID == 0)
        {
            ShowMingXiangWindow();
        }
        else if (e.ID == 1)
        {
            ShowEmailWindow(true, string.Empty);
        }
        else if (e.ID == 2)
        {
            QMQJJava.Feedback();
        }
        else if (e.ID == 3)
        {
            ShowSystemSettingWindow(0);
        }
        else if (e.ID == 4)
        {
            ShowAutoPlayWindow(false);
        }
        else if (e.ID == 5)
        {
            ShowGonggaoWindow(string.Empty);
        }
        else if (e.ID == 6)
        {
            // The second-password entry is abandoned when the map check returns true.
            // HasSecondPassword 0 opens setup and 1 opens the options window; any other value is
            // only logged as an error.
            if (Global.IsOperateUnPermitInKuaFuMapCheck(true, false)) return;
            if (Global.HasSecondPassword == 0)
            {
                ShowSetSecondPasswordWindow();
            }
            else if (Global.HasSecondPassword == 1)
            {
                ShowSecondPasswordOptionsWindow();
            }
            else
            {
                MUDebug.LogError(new string[] { Global.GetLang("二级密码,错误的类型:") + Global.HasSecondPassword });
            }
        }
        else if (e.ID == 7)
        {
            // The invite-or-share choice follows the same config and platform rules as function
            // menu ID 4.
            string IsMobileActive = ConfigSystemParam.GetSystemParamByName("IsMobileActive", true);
            if (IsMobileActive != "1")
            {
                if (PlatSDKMgr.PlatName == "mobile")
                {
                    ShowInviteWindow(false);
                }
                else
                {
                    ShowShareWindow(false);
                }
            }
            else
            {
                ShowShareWindow(false);
            }
        }
    }

    //-------其他人属性-----------

    private bool OnOtherAttributeItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == -1)
        {
            CloseOtherAttributeWindow();
        }
        else if (e.ID == 1)//交易
        {
            // A trade request is sent only when e.Type is 6 and the scene is neither a KuaFu
            // activity class nor RebornMap. The request carries the other role's ID with 1 and -1,
            // and the attribute window closes afterwards.
            if (e.Type == 6)
            {
                if (Global.IsKuaFuHuoDongMapSceneUIClass(Global.GetMapSceneUIClass()) || SceneUIClassesGO.IsTheScene(SceneUIClasses.RebornMap))
                {
                    Super.HintMainText(Global.GetLang("挑战激活状态下，无法进行此操作。"), 10, (int)LMConstants.DarkTip);
                }
                else
                {
                    GameInstance.Game.SpriteGoodsExchange(Super.GData.OtherRoleData.RoleID, 1, -1);
                    CloseOtherAttributeWindow();
                }
            }
        }
        else if (e.ID == 2)
        {
            // The name is formatted for chat from the other role's data. An empty result skips
            // private chat, but the window still closes.
            string RoleName = Global.FormatRoleNameByChat(Super.GData.OtherRoleData);
            if (0 < RoleName.Length)
            {
                PrivateChat(RoleName);
            }
            CloseOtherAttributeWindow();
        }
        else if (e.ID == 3)
        {
            // e.Type is the list type to send, and -1 means no action. The role is looked up by
            // e.Tag: when it is not found it is added with DbID -1, and when found with a
            // different type it is resent with its DbID and name. When the type already matches, a
            // hint names the list it is on (type 1 or 2 each have their own label, anything else
            // is the friends label).
            if (e.Type != -1)
            {
                if (Global.IsKuaFuHuoDongMapSceneUIClass(Global.GetMapSceneUIClass()) || SceneUIClassesGO.IsTheScene(SceneUIClasses.RebornMap))
                {
                    Super.HintMainText(Global.GetLang("挑战激活状态下，无法进行此操作。"), 10, (int)LMConstants.DarkTip);
                    // This early return gives the same result, true, as the normal path.
                    return true;
                }
                int sendType = e.Type;
                FriendData fd = Global.FindFriendData(e.Tag.ToString());
                if (fd == null)
                {
                    GameInstance.Game.SpriteAddFriend(-1, e.Tag.ToString(), sendType);
                }
                else if (fd.FriendType != sendType)
                {
                    GameInstance.Game.SpriteAddFriend(fd.DbID, fd.OtherRoleName, sendType);
                }
                else
                {
                    string jwContent = Global.GetLang("好友");
                    if (fd.FriendType == 1)
                    {
                        jwContent = Global.GetLang("仇人");
                    }
                    else if (fd.FriendType == 2)
                    {
                        jwContent = Global.GetLang("黑名单");
                    }
                    Super.HintMainText(StringUtil.substitute(Global.GetLang("{0} 已在你的{1}中"), fd.OtherRoleName, jwContent), 10, (int)LMConstants.DarkTip);
                }
            }
        }
        else if (e.ID == 5)
        {
            if (Global.IsKuaFuHuoDongMapSceneUIClass(Global.GetMapSceneUIClass()) || SceneUIClassesGO.IsTheScene(SceneUIClasses.RebornMap))
            {
                Super.HintMainText(Global.GetLang("挑战激活状态下，无法进行此操作。"), 10, (int)LMConstants.DarkTip);
            }
            else if (Global.IsInShiLiZhengBaMap())
            {
                Super.HintMainText(Global.GetLang("挑战激活状态下，无法进行此操作。"), 10, (int)LMConstants.DarkTip);
            }
            else
            {
                //请求组队
                if (Global.Data.CurrentTeamData == null)
                {
                    GameInstance.Game.SpriteTeam(1, e.GetThingOpt, 0);
                }
                GameInstance.Game.SpriteQueryIDByName(e.Tag.ToString(), 1/*qsType*/);
            }
        }
        return true;
    }
}
