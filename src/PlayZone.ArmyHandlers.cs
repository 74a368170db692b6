/*
 * Handlers in this part of PlayZone react to selection events raised by child windows. Each one
 * reads the code carried in DPSelectedItemEventArgs (Index, ID, IDType or Type) and then does one
 * of three things: closes its window, opens a follow-up window, or sends a request through
 * GameInstance.Game. Windows are tracked in PlayZone fields for both the window and its part.
 * Teardown closes the window through Super.CloseChildWindow, destroys the part's GameObject and
 * nulls both fields, so that a later open builds fresh ones. A few handlers pass the choice on to
 * another part's own handler instead of acting on it themselves.
 */
using System;
using AldaRix.GameFramework;
using AldaRix.GameFramework.Logic;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using UnityEngine;


public partial class PlayZone :BasePlayZone, ISystemHelpPart
{
    /// <summary>
    /// Routes on e.Index rather than ID: 0 closes the army group window, and 11, 12 and 13 each
    /// open the list window in a different list mode. Any other index does nothing.
    /// </summary>
    private void OnArmyGroupItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e.Index == 0)
        {
            CloseArmyGroupPart();
        }
        else if(e.Index == 11)
        {
            ShowArmyGroupListPart(ArmyGropListPart.ArmyGroupListType.ArmyGroupJingYing);
        }
        else if(e.Index == 12)
        {
            ShowArmyGroupListPart(ArmyGropListPart.ArmyGroupListType.ShenQingLst);
        }
        else if(e.Index == 13)
        {
            ShowArmyGroupListPart(ArmyGropListPart.ArmyGroupListType.AllArmyGroupList);
        }
    }

    /// <summary>
    /// ID 0 only closes the task window. ID 1 closes it and then asks the army group part to show
    /// its application list, which is skipped when that part is not open.
    /// </summary>
    private void OnArmyGroupRenWuItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e.ID == 0)
        {
            CloseArmyGroupRenWuPart();
        }
        else if(e.ID == 1)
        {
            CloseArmyGroupRenWuPart();
            if(m_ArmyGroupPart != null)
            {
                m_ArmyGroupPart.ShowArmyGroupShenQingLieBiaoPart();
            }
        }
    }

    private void OnXingyunChoujiangItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e.ID == 1)
        {
            CloseXingyunChoujiangWindow();
        }
    }

    /// <summary>
    /// Static because it touches no instance state: ID 1 asks the game to claim the award, and
    /// other IDs are ignored.
    /// </summary>
    private static void OnXingyunChoujiangAwardSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e.ID == 1)
        {
            GameInstance.Game.GetXingyunChoujiangAward();
        }
    }

    /// <summary>
    /// Keys on IDType, not ID as the handlers around it do.
    /// </summary>
    private void OnYaoSaiJingLingAwardsSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e.IDType == 0)
        {
            CloseYaoSaiJingLingBattleAwardsPart();
        }
    }

    /// <summary>
    /// ID 22 opens the equip window inside the existing shenshi part, or opens the shenshi part
    /// itself when none exists yet.
    /// </summary>
    private void OnShenShiGetSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e.ID == 22)
        {
            if(shenshiPart != null)
            {
                shenshiPart.OpenPeiDaiShenShiWindow();
            }
            else
            {
                OpenShenShiPartWindow();
            }
        }
        // Runs for every ID, so the get window closes whether or not 22 was chosen.
        CloseShenShiPartGetShenShiWindow();
    }

    /// <summary>
    /// A null e does nothing. Type 0 tears the window down, and any other Type leaves it open.
    /// </summary>
    private void OnZhanMengLianSaiGloryhallClosed(object s, DPSelectedItemEventArgs e)
    {
        if(e != null)
        {
            if(e.Type == 0)
            {
                // The part's GameObject is destroyed before its window is closed, and both fields
                // are then nulled so the next open creates new instances.
                UnityEngine.Object.Destroy(mZhanMengLianSaiGloryhallPart.gameObject);
                Super.CloseChildWindow(Children, mZhanMengLianSaiGloryhallPartWind);
                mZhanMengLianSaiGloryhallPart = null;
                mZhanMengLianSaiGloryhallPartWind = null;
            }
        }
        return;
    }

    /// <summary>
    /// Same shape as the other close handlers: a null e or a non-zero Type leaves the window open.
    /// </summary>
    private void OnKuaFuPlunderClosed(object s, DPSelectedItemEventArgs e)
    {
        if(e != null)
        {
            if(e.Type == 0)
            {
                CloseKuaFuPlunderPart();
            }
        }
        return;
    }

    private void OnKuaFuPlunderSeverListClosed(object s, DPSelectedItemEventArgs e)
    {
        if(e != null)
        {
            if(e.Type == 0)
            {
                CloseKuaFuPlunderSeverListPart();
            }
        }
        return;
    }

    /// <summary>
    /// ID and MyID only feed a log line, and only when both are positive. Closing depends solely on
    /// Type 0, so one event with a positive ID and Type 0 both logs and closes.
    /// </summary>
    private void OnKuaFuPlunderBiddingSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e != null)
        {
            if(0 < e.ID)
            {
                if(0 < e.MyID)
                {
                    MUDebug.Log<string>(new string[] { "服务器ID#" + AldaRix.GameEngine.Logic.Global.GetLang("#排名前一半的服务器ID") + e.ID + "#" + e.MyID + "#" });
                }
            }
            if(e.Type == 0)
            {
                CloseKuaFuPlunderBiddingPart();
            }
        }
        return;
    }

    private void OnKuaFuPlunderServerInClosed(object s, DPSelectedItemEventArgs e)
    {
        if(e != null)
        {
            if(e.Type == 0)
            {
                CloseKuaFuPlunderServerInFPart();
            }
        }
        return;
    }

    /// <summary>
    /// Type 0 closes. Failing that, ID 13 also closes, so either code dismisses the preview.
    /// </summary>
    private void OnActivityShiPinPreviewSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e != null)
        {
            if(e.Type == 0)
            {
                CloseActivityCommonShiPinPreviewPart();
            }
            else if(e.ID == 13)
            {
                CloseActivityCommonShiPinPreviewPart();
            }
        }
        return;
    }

    private void OnKuaFuPlunderAwardClosed(object s, DPSelectedItemEventArgs e)
    {
        if(e != null)
        {
            if(e.Type == 0)
            {
                CloseKuaFuPlunderAwardPart();
            }
        }
        return;
    }

    /// <summary>
    /// The window is closed unconditionally, but the GameObject is destroyed only while the part
    /// reference still exists. A second call after the fields are nulled therefore destroys
    /// nothing.
    /// </summary>
    private void OnChangeableRuleClosed(object s, DPSelectedItemEventArgs e)
    {
        Super.CloseChildWindow(Children, mChangeableRulePartWind);
        if(mChangeableRulePart != null)
        {
            UnityEngine.Object.Destroy(mChangeableRulePart.gameObject);
        }
        mChangeableRulePartWind = null;
        mChangeableRulePart = null;
    }

    private void OnJueXingShopClosed(object s, DPSelectedItemEventArgs e)
    {
        Super.CloseChildWindow(Children, mJueXingShopPartWind);
        if(mJueXingShopPart != null)
        {
            UnityEngine.Object.Destroy(mJueXingShopPart.gameObject);
        }
        mJueXingShopPartWind = null;
        mJueXingShopPart = null;
    }

    private void OnKuaFuPlunderChoseFightClosed(object s, DPSelectedItemEventArgs e)
    {
        Super.CloseChildWindow(Children, mKuaFuPlunderChoseFightPartWind);
        if(mKuaFuPlunderChoseFightPart != null)
        {
            UnityEngine.Object.Destroy(mKuaFuPlunderChoseFightPart.gameObject);
        }
        mKuaFuPlunderChoseFightPartWind = null;
        mKuaFuPlunderChoseFightPart = null;
    }

    /// <summary>
    /// Type 0 closes the window and clears its field; other types leave it open.
    /// </summary>
    private void OnKuaFuPlunderActionNumberClosed(object s, DPSelectedItemEventArgs e)
    {
        if(e.Type == 0)
        {
            Super.CloseChildWindow(Children, mKuaFuPlunderActionNumberPartWind);
            mKuaFuPlunderActionNumberPartWind = null;
        }
    }

    /// <summary>
    /// Turns the recycle window's choice into a recycle code and hands it to the parcel part's own
    /// selection handler, so the parcel logic runs as if the choice had been made there.
    /// </summary>
    private void OnRecycleSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e != null)
        {
            if(0 <= e.ID)
            {
                // 101 is the default for any ID of 3 or more. For example, ID 0 becomes 10, ID 1
                // becomes 11, ID 2 becomes 102 and ID 5 stays 101.
                int recycleType = 101;
                if(e.ID == 0)
                {
                    recycleType = 10;
                }
                else if(e.ID == 1)
                {
                    recycleType = 11;
                }
                else if(e.ID == 2)
                {
                    recycleType = 102;
                }
                // Forwarding happens only when the parcel part has a subscriber. The new args
                // carry the code as ID, with IDType 0.
                if(Super._ParcelPart.DPSelectedItem != null)
                {
                    DPSelectedItemBoolEventHandler handler = Super._ParcelPart.DPSelectedItem;
                    DPSelectedItemEventArgs args = new DPSelectedItemEventArgs();
                    args.ID = recycleType;
                    args.IDType = 0;
                    handler.Invoke(this, args);
                }
            }
            else if(e.ID == -1)
            {
                // ID -1 calls Huishou(true) on the parcel part directly. IDs below -1 neither
                // forward nor call it.
                Super._ParcelPart.Huishou(true);
            }
            // Closing does not depend on ID: IDType 0 closes the recycle window after any
            // forwarding, so one event can both forward and close.
            if(e.IDType == 0)
            {
                CloseRecyclePartWind();
            }
        }
    }

    private void OnCompetitionResultClosed(object s, DPSelectedItemEventArgs e)
    {
        if(e != null)
        {
            if(e.Type == 0)
            {
                CloseCompetitionResultPart();
            }
        }
        return;
    }

    /// <summary>
    /// The window closes only when Type is 0 and ID is also 0.
    /// </summary>
    private void OnArmorClosed(object s, DPSelectedItemEventArgs e)
    {
        if(e.Type == 0)
        {
            if(e.ID == 0)
            {
                CloseArmorPart();
            }
        }
    }

    /// <summary>
    /// Type 0 with ID 0 closes. Type 2 opens the chosen feature: ID 1 goes through ShiLiData and ID
    /// 2 opens the cave main window.
    /// </summary>
    private void OnShiLiSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e.Type == 0)
        {
            if(e.ID == 0)
            {
                CloseShiLiSelectPart();
            }
        }
        else if(e.Type == 2)
        {
            if(e.ID == 1)
            {
                ShiLiData.ShowShiLiZhengDuo();
            }
            else if(e.ID == 2)
            {
                ShowShiLiMiDongMainPart();
            }
            // Any Type 2 ID except -1 closes the selection window, including IDs that opened
            // nothing; for example, ID 3 closes it without opening anything.
            if(e.ID != -1)
            {
                CloseShiLiSelectPart();
            }
        }
    }

    /// <summary>
    /// Type 2 with ID 1 opens the reward window and ID 2 opens the fight selection window. In both
    /// cases the main window stays open behind them.
    /// </summary>
    private void OnShiLiMiDongMainSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e.Type == 0)
        {
            CloseShiLiMiDongMainPart();
        }
        else if(e.Type == 2)
        {
            if(e.ID == 1)
            {
                OnOpenRewardWindow();
            }
            else if(e.ID == 2)
            {
                ShowShiLiMiDongChoseFightPart();
            }
        }
    }

    /// <summary>
    /// Types 0 and 1 close only the fight selection window. Type 2 also closes the main window, and
    /// closes it first.
    /// </summary>
    private void OnShiLiMiDongChoseFightSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e.Type == 0)
        {
            CloseShiLiMiDongChoseFightPart();
        }
        else if(e.Type == 1)
        {
            CloseShiLiMiDongChoseFightPart();
        }
        else if(e.Type == 2)
        {
            CloseShiLiMiDongMainPart();
            CloseShiLiMiDongChoseFightPart();
        }
    }

    /// <summary>
    /// The checks are separate ifs, but each compares the same ID, so at most one runs. ID 2
    /// submits the role's amount for money type 8 to board 1, and ID 3 submits e.Index to board 2.
    /// </summary>
    private void OnGoogleSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e.ID == 0)
        {
            CloseChildWindow(m_GoogleWindow);
            m_GoogleWindow = null;
            m_GooglePart = null;
        }
        if(e.ID == 1)
        {
            AndroidSDKPlugin.showAchievements();
        }
        if(e.ID == 2)
        {
            AndroidSDKPlugin.ShowSubmitScore(1,AldaRix.GameEngine.Logic.Global.GetRoleOwnNumByMoneyType(8));
        }
        if(e.ID == 3)
        {
            AndroidSDKPlugin.ShowSubmitScore(2,e.Index);
        }
    }

    /// <summary>
    /// Quits the application whatever the event carries.
    /// </summary>
    private static void OnApplicationQuit(object s0, DPSelectedItemEventArgs e0)
    {
        Application.Quit();
    }

    /// <summary>
    /// Empty handler: the selection is accepted and has no effect.
    /// </summary>
    private static void OnNoOpSelected(object sender, DPSelectedItemEventArgs args)
    {
    }

    /// <summary>
    /// Empty handler with no effect.
    /// </summary>
    private static void OnNoActionSelectionOne(object s, DPSelectedItemEventArgs args)
    {
    }

    /// <summary>
    /// Empty handler with no effect.
    /// </summary>
    private static void OnNoActionSelectionTwo(object sender, DPSelectedItemEventArgs args)
    {
    }

    /// <summary>
    /// Empty handler with no effect.
    /// </summary>
    private static void OnNoActionSelectionThree(object sender, DPSelectedItemEventArgs args)
    {
    }

    /// <summary>
    /// Only ID 0 sends the entry request, and it always passes argument 0.
    /// </summary>
    private static void OnZhanMengLianSaiEnterSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e.ID == 0)
        {
            GameInstance.Game.SendZhanMengLianSaiCompetitionEnter(0);
        }
    }

    /// <summary>
    /// Ignores the incoming args and dispatches a fixed OpenPanel event through the global
    /// dispatcher, with fixed NPC, script and hint values.
    /// </summary>
    private static void DispatchPlayGameControlEvent(object s, DPSelectedItemEventArgs e1)
    {
        string eventType = "OpenPanel";
        ScriptEventArgs scriptEventArgs = new ScriptEventArgs();
        scriptEventArgs.NpcID = 1000000;
        scriptEventArgs.ScriptID = 10;
        scriptEventArgs.Hint = 0;
        Global.GlobalEventDispatcher.dispatchEvent(new PlayGameContolEvent(eventType, scriptEventArgs));
    }

    /// <summary>
    /// When the stored preference differs from the checkbox, ID 0 sets the don't-prompt flag to
    /// false and any other ID sets it to true. When they already match, the flag is kept. Either
    /// way the settings are saved and the hint icon is refreshed before the window closes.
    /// </summary>
    private void OnZhuanShengPromptSelected(object sender, DPSelectedItemEventArgs e)
    {
        if(Global.Data.ZSPSetting.DontPromptingZhuanSheng != zhuanShengPart.zhuanShengPrompting.Check)
        {
            if(e.ID == 0)
            {
                Global.Data.ZSPSetting.DontPromptingZhuanSheng = false;
            }
            else{
                Global.Data.ZSPSetting.DontPromptingZhuanSheng = true;
            }
        }
        Global.SaveZhuanShengPromptingSettings();
        if(GameHintQueueIcon != null)
        {
            GameHintQueueIcon.OnLevelChanged();
        }
        // Closes under Root rather than Children, then clears both references.
        Super.CloseChildWindow(Root, ZhuanShengWindow);
        zhuanShengPart = null;
        ZhuanShengWindow = null;
    }

    /// <summary>
    /// Pata end processing runs before the window closes, and both happen for every ID. Only ID 201
    /// then advances to the next index.
    /// </summary>
    private void OnPataEnded(object sender, DPSelectedItemEventArgs e)
    {
        GameFubenBoxMini.ProcessPataEnd();
        ClosePataPassWindow();
        if(e.ID == 201)
        {
            OnPataNextIndexEvent();
        }
    }

    /// <summary>
    /// ID -10 only closes. ID 1 closes this window and the parcel-related windows before opening
    /// the summoning window with false.
    /// </summary>
    private void OnJingLingSelected(object sender, DPSelectedItemEventArgs e)
    {
        if(e.ID == -10)
        {
            CloseJingLingPartWindow();
        }
        else if(e.ID == 1)
        {
            CloseJingLingPartWindow();
            CloseRelatedToParcelPart();
            ShowJingLingZhaoHuanWindow(false);
        }
    }

    /// <summary>
    /// ID 1 shows the network waiting indicator and requests the award for e.Index. ID -1 closes
    /// the end window, destroys its GameObject and clears the field.
    /// </summary>
    private void OnBloodCastleAwardSelected(object s, DPSelectedItemEventArgs e1)
    {
        if(e1.ID == 1)
        {
            Super.ShowNetWaiting(null);
            GameInstance.Game.SpriteGetBloodcastleAwardCmd(e1.Index);
        }
        if(e1.ID == -1)
        {
            CloseChildWindow(BloodCastleEndwindow);
            UnityEngine.Object.Destroy(BloodCastleEndwindow.gameObject);
            BloodCastleEndwindow = null;
        }
    }

    /// <summary>
    /// Follows the same pattern as the blood castle handler, applied to the daimon square end
    /// window.
    /// </summary>
    private void OnErMoGuongChangAwardSelected(object s, DPSelectedItemEventArgs e1)
    {
        if(e1.ID == 1)
        {
            Super.ShowNetWaiting(null);
            GameInstance.Game.SpriteGetDaimonSquareAwardCmd(e1.Index);
        }
        if(e1.ID == -1)
        {
            CloseChildWindow(ErMoGuongChangEndwindow);
            UnityEngine.Object.Destroy(ErMoGuongChangEndwindow.gameObject);
            ErMoGuongChangEndwindow = null;
        }
    }

    /// <summary>
    /// Inside the league competition map a hint text is shown and the window does not open.
    /// </summary>
    private void OnAngelTempleClicked(object s, MouseEvent e)
    {
        if(Global.IsInZhanMengLianSaiCompetetionMap())
        {
            Super.HintMainText(Global.GetLang("138082"), 10, (int)LMConstants.DarkTip);
            return;
        }
        ShowAngelTempleGuWuPart();
    }

    /// <summary>
    /// ID 1 requests meditation experience with argument 0. ID 2 opens the meditation window and
    /// removes the award bar.
    /// </summary>
    private void OnMeditateSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e.ID == 1)
        {
            GameInstance.Game.SpriteGetMeditateExpCmd(0);
        }
        else if(e.ID == 2)
        {
            ShowMingXiangWindow();
            CloseMingXiangAwardBar();
        }
    }

    /// <summary>
    /// ID 0 enters with argument 0, closes the countdown window and clears both references. ID 1
    /// enters with argument 1 and leaves the window open.
    /// </summary>
    private void OnKuafuDaojishiSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e.ID == 0)
        {
            GameInstance.Game.EnterHuanYing(0);
            CloseChildWindow(KuafuDaojishiWindow);
            KuafuDaojishiWindow = null;
            _KuafuDaojishiPart = null;
        }
        if(e.ID == 1)
        {
            GameInstance.Game.EnterHuanYing(1);
        }
    }

    private void OnFortressSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e.ID == 0)
        {
            CloseFortressPart();
        }
    }

    /// <summary>
    /// Type 1 casts e.ID to RebirthType. Sections that replace the main window close it after
    /// showing the new one, while yinji, furnace and mibao open on top of it; RebirthMap does
    /// nothing.
    /// </summary>
    private void OnRebirthSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e.Type == 1)
        {
            RebirthType rebirthType = (RebirthType)e.ID;
            switch(rebirthType)
            {
                case RebirthType.RebirthMap:
                break;
                case RebirthType.RebirthJinJie:
                    // At or above the maximum reborn count a hint is shown and the method returns
                    // early, leaving the main window open.
                    if(Global.Data.roleData.RebornCount >= ConfigRebirth.Instance.GetMaxRebornCount())
                    {
                        Super.HintMainText(Global.GetLang("337587"), 10, (int)LMConstants.DarkTip);
                        return;
                    }
                    ShowRebirthFirstPartWind();
                    CloseRebirthMianWind();
                    break;
                case RebirthType.RebirthYinJi:
                    OpenChongShengYinJiPart();
                    break;
                case RebirthType.RebirthRongLu:
                    OpenChongShengLianLuWindow(ChongShenLianLuTypes.ZhuangBeiDaKong);
                    break;
                case RebirthType.RebirthBoss:
                    ShowRebirthBossPartWind();
                    CloseRebirthMianWind();
                    break;
                case RebirthType.RebirthRanks:
                    ShowRebirthRankPartWind();
                    CloseRebirthMianWind();
                    break;
                case RebirthType.RebirthMiBao:
                    OpenMoShenMiBaoWindow();
                    break;
            }
        }
        // This is a separate if, but Type cannot be both 1 and 0, so only Type 0 closes the main
        // window here.
        if(e.Type == 0)
        {
            CloseRebirthMianWind();
        }
    }

    /// <summary>
    /// Types 3 and 0 both close the boss window; other types do nothing.
    /// </summary>
    private void OnRebirthBossSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e.Type == 3)
        {
            CloseRebirthBossPartWind();
        }
        else if(e.Type == 0)
        {
            CloseRebirthBossPartWind();
        }
    }

    /// <summary>
    /// Type 4 reopens the main rebirth window before closing the first window, which returns the
    /// player to the main menu.
    /// </summary>
    private void OnRebirthFirstSelected(object s, DPSelectedItemEventArgs e)
    {
        if(e.Type == 0)
        {
            CloseRebirthFirstPartWind();
        }
        else if(e.Type == 4)
        {
            ShowRebirthMianWind();
            CloseRebirthFirstPartWind();
        }
    }
}
