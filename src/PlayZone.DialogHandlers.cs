/*
 * Nested handler classes for PlayZone dialogs and windows. Each one holds a reference to its
 * owning PlayZone plus whatever state a dialog needs later, such as a level snapshot, a window, an
 * id or a callback. Its methods match the signatures of close, selection, tab-change and shown
 * events. Close handlers return bool after acting, while selection handlers branch on the ID or
 * IDType of the event args and then call back into the Owner's close/show methods. The two tab
 * handlers lazily fill static maps on PlayZone that link localized tab text to a tab index, and
 * every instance shares those maps.
 */
using System;
using System.Collections.Generic;
using Server.Data;
using Object = UnityEngine.Object;
using UnityEngine;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;

public partial class PlayZone : BasePlayZone, ISystemHelpPart
{
    private sealed partial class LevelRefreshCloseHandler
    {
        /// <summary>
        /// Reads the role level now and compares it with the oldLevel snapshot. The qiFu part
        /// refreshes its good icons only when the level has changed, for example from 40 to 41 but
        /// not from 40 to 40, and only if that part exists. The storage window is closed in every
        /// case.
        /// </summary>
        internal bool HandleStorageClosed(object s, EventArgs e)
        {
            int newLevel = Global.Data.roleData.Level;
            if (newLevel != oldLevel)
            {
                if (Owner.qiFuPart != null)
                {
                    Owner.qiFuPart.RefreshGoodIcons();
                }
            }

            Owner.CloseZaDanCangKuWindow();
            return true;
        }

        /// <summary>
        /// Only an item with ID -1 runs the level check and closes the window, so any other
        /// selection leaves the window open and does nothing here.
        /// </summary>
        internal void HandleStorageSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.ID == -1)
            {
                int newLevel = Global.Data.roleData.Level;
                if (newLevel != oldLevel)
                {
                    if (Owner.qiFuPart != null)
                    {
                        Owner.qiFuPart.RefreshGoodIcons();
                    }
                }

                Owner.CloseZaDanCangKuWindow();
            }
        }
    }

    /// <summary>
    /// Same level-snapshot pattern as the storage handler, but it refreshes the jingLingZhaoHuan
    /// part and closes the JingLing storage window.
    /// </summary>
    private sealed class JingLingStorageHandler
    {
        /// <summary>
        /// Level taken before the window opened. It must be assigned before either handler fires,
        /// or the comparison runs against 0.
        /// </summary>
        internal int oldLevel;
        internal PlayZone Owner;

        internal bool HandleJingLingClosed(object s, EventArgs e)
        {
            int newLevel = Global.Data.roleData.Level;
            if (newLevel != oldLevel)
            {
                if (Owner.jingLingZhaoHuanPart != null)
                {
                    Owner.jingLingZhaoHuanPart.RefreshGoodIcons();
                }
            }
            Owner.CloseJingLingCangKuWindow();
            return true;
        }

        /// <summary>
        /// Acts only for ID -1; other selections are ignored.
        /// </summary>
        internal void HandleJingLingSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.ID == -1)
            {
                int newLevel = Global.Data.roleData.Level;
                if (newLevel != oldLevel)
                {
                    if (Owner.jingLingZhaoHuanPart != null)
                    {
                        Owner.jingLingZhaoHuanPart.RefreshGoodIcons();
                    }
                }
                Owner.CloseJingLingCangKuWindow();
            }
        }
    }

    /// <summary>
    /// Keeps the window that was opened so that later events close that same instance.
    /// </summary>
    private sealed class MingXiangWindowHandler
    {
        internal GChildWindow mingXiangWindow;
        internal PlayZone Owner;

        internal bool HandleMingXiangClosed(object s, EventArgs e)
        {
            Owner.CloseChildWindow(mingXiangWindow);
            return true;
        }

        /// <summary>
        /// ID 1 calls ShowChongZhiWindow and leaves this window open. Any other ID closes the
        /// window, destroys its GameObject and clears Owner.mingXiangPart. The close comes before
        /// the Destroy, so it still works on a live object.
        /// </summary>
        internal void HandleMingXiangSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.ID == 1)
            {
                Owner.ShowChongZhiWindow();
            }
            else
            {
                Owner.CloseChildWindow(mingXiangWindow);
                Object.Destroy(mingXiangWindow.gameObject);
                Owner.mingXiangPart = null;
            }
        }
    }

    private sealed class ChangeServerLineHandler
    {
        internal GTabControl TabControl;
        internal PlayZone Owner;

        internal bool HandleServerLineClosed(object s, EventArgs e)
        {
            Owner.CloseChangeServerLineWin();
            return true;
        }

        /// <summary>
        /// The window is closed before the IDType check, so every selection closes it. Only IDType
        /// 1 goes on to call DoChangeLine.
        /// </summary>
        internal void HandleServerLineSelected(object s, DPSelectedItemEventArgs e)
        {
            Owner.CloseChangeServerLineWin();

            if (e.IDType == 1)
            {
                Owner.DoChangeLine();
            }
        }

        /// <summary>
        /// Tab text comes from the item args. A null text, or a text that is not a key in the map,
        /// changes nothing.
        /// </summary>
        internal void HandleServerLineTabChanged(object sender, object item)
        {
            GTabControl navigationTabControl = Accessors.GTabControlCaster.AsGTabControl(sender);
            string tabText = Accessors.BaseEventArgsCaster.AsBaseEventArgs(item).Text;
            if (tabText != null)
            {
                // The map is static and built on the first tab change. Its key is the localized
                // text, so a tab is matched only if its text equals the LangKeys string exactly.
                if (null == PlayZone.serverLineTabIndex)
                {
                    Dictionary<string, int> map = new Dictionary<string, int>(1);
                    map.Add(Accessors.LangKeys.GetText(300342), 0);
                    PlayZone.serverLineTabIndex = map;
                }

                int tabIndex;
                if (PlayZone.serverLineTabIndex.TryGetValue(tabText, out tabIndex))
                {
                    switch (tabIndex)
                    {
                        // Index 0 sets the container background, puts the change-line part into
                        // the tab body, and then asks that part for fresh data.
                        case 0:
                            TabControl.Container.BackgroundURL =
                                new ImageURL(Global.GetGameResImageURL(Accessors.LangKeys.GetText(300351)), false, 0);
                            navigationTabControl.SetBody(Owner.changeServerLinePart);
                            Owner.changeServerLinePart.GetNewData();
                            break;
                    }
                }
            }
        }
    }

    private sealed class MarketTabHandler
    {
        internal GTabControl TabControl;
        internal PlayZone Owner;

        internal bool HandleMarketClosed(object s, EventArgs e)
        {
            Owner.CloseMarketWin();
            return true;
        }

        /// <summary>
        /// Resolves the clicked tab to index 0 or 1 through the static marketTabIndex map. Null or
        /// unknown text is ignored.
        /// </summary>
        internal void HandleMarketTabChanged(object sender, object item)
        {
            GTabControl navigationTabControl = Accessors.GTabControlCaster.AsGTabControl(sender);
            string tabText = Accessors.BaseEventArgsCaster.AsBaseEventArgs(item).Text;
            if (tabText != null)
            {
                // Built once with two entries and shared by all MarketTabHandler instances from
                // then on.
                if (null == PlayZone.marketTabIndex)
                {
                    Dictionary<string, int> map = new Dictionary<string, int>(2);
                    map.Add(Accessors.LangKeys.GetText(300544), 0);
                    map.Add(Accessors.LangKeys.GetText(300553), 1);
                    PlayZone.marketTabIndex = map;
                }

                int tabIndex;
                if (PlayZone.marketTabIndex.TryGetValue(tabText, out tabIndex))
                {
                    switch (tabIndex)
                    {
                        // Stall list tab: sets its background, sets the body, then requests data
                        // with 0 and an empty string.
                        case 0:
                            TabControl.Container.BackgroundURL =
                                new ImageURL(Global.GetGameResImageURL(Accessors.LangKeys.GetText(300413)), false, 0);
                            navigationTabControl.SetBody(Owner.markStallListPart);
                            Owner.markStallListPart.GetNewData(0, string.Empty);
                            break;

                        // Item list tab: same sequence, but requests data with -1.
                        case 1:
                            TabControl.Container.BackgroundURL =
                                new ImageURL(Global.GetGameResImageURL(Accessors.LangKeys.GetText(300474)), false, 0);
                            navigationTabControl.SetBody(Owner.markItemListPart);
                            Owner.markItemListPart.GetNewData(-1);
                            break;
                    }
                }
            }
        }
    }

    private sealed class FangChenHandler
    {
        internal int mode;
        internal PlayZone Owner;

        /// <summary>
        /// With mode 0 the window is closed and the method returns true. Any other mode returns
        /// false without closing anything.
        /// </summary>
        internal bool HandleFangChenClosed(object s, EventArgs e)
        {
            if (mode == 0)
            {
                Owner.CloseFangChenWindow();
            }
            else
            {
                return false;
            }
            return true;
        }
    }

    private sealed class NpcScriptHandler
    {
        internal int npcID;
        internal int scriptID;
        internal PlayZone Owner;

        internal bool HandleNpcScriptClosed(object s1, EventArgs e1)
        {
            // The choice is read from the sender window. Only 0 runs the scene cleanup and the NPC
            // script; any other value just closes the window.
            int choice = Accessors.NoTitleWindowCaster.AsNoTitleWindow(s1).DialogBoxReturn;
            if (choice == 0)
            {
                // Leaves the real-time voice scene first if the current map is one of the two
                // real-time map kinds.
                if (MUVoiceManager.GetInstance().IsJunTuanRealTimeMap() || MUVoiceManager.GetInstance().IsZhanMengRealTimeMap())
                {
                    MUVoiceManager.GetInstance().ExitRealTimeScene();
                }

                if (Global.IsInZhanMengLianSaiCompetetionMap())
                {
                    Owner.IsShowUIInZhanMengLianSaiCompetition = true;
                }

                // Clears the global spectating flag so that it does not carry over past the script
                // run.
                if (Global.IsCompetitionGuanKan)
                {
                    Global.IsCompetitionGuanKan = false;
                }

                if (Global.IsInKuaFuPlunderBattleMap())
                {
                    Owner.IsShowGuaJi = true;
                    Owner.IsShowHintQueueIcon = true;
                }

                // The script runs only after all the UI and voice flags above have been adjusted.
                GameInstance.Game.SpriteRunNPCScript(npcID, scriptID);

                // When the KuafuLiansha part exists, the window is closed and the part reference,
                // the window reference and the global liansha object list are all cleared
                // together.
                if (Owner._KuafuLianshaPart != null)
                {
                    Owner.CloseKuafuLianshaWindow();
                    Owner._KuafuLianshaPart = null;
                    Owner.KuafuLianshaWindow = null;
                    Global.listLianShaObject.Clear();
                }
            }

            // Closes the no-title window from Owner.Root whichever choice was made.
            AldaRix.GameFramework.Logic.Super.CloseNoTitleWindow(Owner.Root, Accessors.NoTitleWindowCaster.AsNoTitleWindow(s1));
            return true;
        }
    }

    private sealed class FuBenHintHandler
    {
        internal int fubenID;
        internal PlayZone Owner;

        /// <summary>
        /// Only ID 1 acts. It closes the hint window through the static GlobalPlayZone rather than
        /// through Owner, and then enters fubenID.
        /// </summary>
        internal void HandleFuBenConfirm(object s, DPSelectedItemEventArgs e)
        {
            if (e.ID == 1)
            {
                PlayZone.GlobalPlayZone.CloseFuBenTiShiPartWindow();
                GameInstance.Game.SpriteEnterFuBen(fubenID);
            }
        }

        /// <summary>
        /// Closes the hint window for any selection. If the mini fuben box exists, it then
        /// simulates a click on its leave icon, passing the box as the sender and null args.
        /// </summary>
        internal void HandleFuBenHintSelected(object s, DPSelectedItemEventArgs e)
        {
            Owner.CloseFuBenTiShiPartWindow();
            if (Owner.GameFubenBoxMini != null)
            {
                Owner.GameFubenBoxMini.OnLeaveFuBenIconClick(Owner.GameFubenBoxMini, null);
            }
        }
    }

    private sealed class NpcTaskHandler
    {
        internal NPCData npcData;
        internal int taskID;
        internal PlayZone Owner;

        internal void HandleNpcTaskClicked(object s, EventArgs e)
        {
            // Opens the doing-task window with the stored NPC's NPCID and ExtensionID and the
            // captured taskID. npcData must be set before the click.
            Owner.ShowNPCDoingTaskWindow(npcData.NPCID, taskID, npcData.ExtensionID, false, false);
        }
    }

    private sealed class NpcDeleteHandler
    {
        internal NPCData npcData;
        internal PlayZone Owner;

        internal void HandleNpcDeleteClicked(object s, EventArgs e)
        {
            // Sends a delete request for the NPC's ExtensionID on the role's current MapCode.
            Owner.scene.ServerDelNPC(npcData.ExtensionID, Global.Data.roleData.MapCode);
        }
    }

    /// <summary>
    /// Holds goods data by reference for GoodsModifyHandler. GoodsInfo is read only when the dialog
    /// closes, so whatever it holds at that moment is what gets sent.
    /// </summary>
    private sealed class GoodsDataHolder
    {
        internal GoodsData GoodsInfo;
        internal PlayZone Owner;
    }

    private sealed class GoodsModifyHandler
    {
        internal GChildWindow messageBoxWindow;
        internal GoodsDataHolder GoodsHolder;
        internal PlayZone Owner;

        internal bool HandleGoodsModifyClosed(object s1, EventArgs e1)
        {
            // The return value is read before the message box is closed. Choice 0 then sends
            // SpriteModGoods with 5 and the goods' id, type, using flag, site, count and bag
            // index; any other choice sends nothing.
            int choice = messageBoxWindow.MessageBoxReturn;
            AldaRix.GameFramework.Logic.Super.CloseMessageBox(Owner.parcelPart.Container, messageBoxWindow);
            if (choice == 0)
            {
                GoodsData goods = GoodsHolder.GoodsInfo;
                GameInstance.Game.SpriteModGoods(5, goods.Id, goods.GoodsID, goods.Using, goods.Site, goods.GCount, goods.BagIndex, string.Empty);
            }
            return true;
        }
    }

    private sealed class HunYanHandler
    {
        internal DPSelectedItemEventHandler closeCallBack;
        internal PlayZone Owner;

        internal bool HandleHunYanClosed(object s, EventArgs e)
        {
            Owner.CloseHunYanWindow();
            return true;
        }

        /// <summary>
        /// ID 1 first notifies closeCallBack, if one is set, with new args of ID 2 and m_HunYanPart
        /// as the sender, and then closes the window. ID 2 passes the first three EquipIDs to
        /// SetDateTime, so the array must hold at least three values. Other IDs are ignored.
        /// </summary>
        internal void HandleHunYanSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.ID == 1)
            {
                if (closeCallBack != null)
                {
                    DPSelectedItemEventArgs args = new DPSelectedItemEventArgs();
                    args.ID = 2;
                    closeCallBack(Owner.m_HunYanPart, args);
                }
                Owner.CloseHunYanWindow();
            }
            else if (e.ID == 2)
            {
                Owner.m_HunYanPart.SetDateTime(e.EquipIDs[0], e.EquipIDs[1], e.EquipIDs[2]);
            }
        }
    }

    private sealed class NumberKeyboardHandler
    {
        internal UILabel label;
        internal DPSelectedItemEventHandler DPSelectedItem;
        internal PlayZone Owner;

        internal bool HandleNumKeyboardClosed(object s, EventArgs e)
        {
            Owner.CloseNumberKeyboardPart();
            return true;
        }

        /// <summary>
        /// Cancel does exactly what close does.
        /// </summary>
        internal bool HandleNumKeyboardCancel(object s, EventArgs e)
        {
            Owner.CloseNumberKeyboardPart();
            return true;
        }

        /// <summary>
        /// IDType 0 only closes. IDType 1 with a nonzero ID writes the number into the label (ID 25
        /// gives "25") and forwards the original args with NumKeyboardPart as the sender. Both
        /// happen before the close, so the callback still sees the open part. An ID of 0 skips both
        /// steps and just closes.
        /// </summary>
        internal void HandleNumKeyboardSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.IDType == 0)
            {
                Owner.CloseNumberKeyboardPart();
            }
            if (e.IDType == 1)
            {
                if (e.ID != 0)
                {
                    if (label != null)
                    {
                        label.text = e.ID.ToString();
                    }
                    if (DPSelectedItem != null)
                    {
                        DPSelectedItem(Owner.NumKeyboardPart, e);
                    }
                }
                Owner.CloseNumberKeyboardPart();
            }
        }
    }

    private sealed class LuoLanResultHandler
    {
        internal LuoLanChengZhanResultInfo item;
        internal PlayZone Owner;

        internal void HandleLuoLanResultShown(object s2, EventArgs e2)
        {
            // Fills the result part with the item captured when this handler was created.
            Owner.m_LuolanchengzhanResultPart.Init(item);
        }
    }

    private sealed class LangHunAwardsHandler
    {
        internal LangHunLingYuAwardsData item;
        internal PlayZone Owner;

        internal void HandleLangHunAwardsShown(object s2, EventArgs e2)
        {
            // Same pattern for the LangHun awards result part.
            Owner.langhunlingyuResult.Init(item);
        }
    }

    /// <summary>
    /// Carries the push response data together with its owner.
    /// </summary>
    private sealed class PostPushHolder
    {
        internal ServerPostPushIDData responseData;
        internal PlayZone Owner;
    }

    private sealed class TianTiArenaHandler
    {
        internal GChildWindow tianTiArenaPartWindow;
        internal PlayZone Owner;

        internal bool HandleTianTiClosed(object s, EventArgs e)
        {
            Owner.CloseChildWindow(tianTiArenaPartWindow);
            return true;
        }

        /// <summary>
        /// Closes the window, removes it from the Owner's container children with the flag set to
        /// true, and then clears the field.
        /// </summary>
        internal void HandleTianTiSelected(object s, DPSelectedItemEventArgs e)
        {
            Owner.CloseChildWindow(tianTiArenaPartWindow);
            Owner.Container.Children.Remove(tianTiArenaPartWindow, true);
            tianTiArenaPartWindow = null;
        }
    }

    private sealed class EquipGoodsHandler
    {
        internal DPSelectedItemEventHandler equipGoodsCallBack;
        internal PlayZone Owner;

        /// <summary>
        /// ID 0 closes. ID 1 forwards e.Data under the new ID 1000, with the available-goods
        /// GameObject as the sender, and then closes. Any other ID is ignored.
        /// </summary>
        internal void HandleEquipGoodsSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.ID == 0)
            {
                Owner.CloseAvailableGoodsWindow();
            }
            else if (e.ID == 1)
            {
                if (equipGoodsCallBack != null)
                {
                    GameObject sender = Owner.availableGoods.gameObject;
                    DPSelectedItemEventArgs args = new DPSelectedItemEventArgs();
                    args.ID = 1000;
                    args.Data = e.Data;
                    equipGoodsCallBack(sender, args);
                }
                Owner.CloseAvailableGoodsWindow();
            }
        }
    }

    private sealed class DiamondUplevelHandler
    {
        internal DPSelectedItemEventHandler uplevelCallBack;
        internal PlayZone Owner;

        internal bool HandleDiamondUplevelClosed(object s, EventArgs e)
        {
            Owner.CloseDiamondUplevelWindow();
            return true;
        }

        /// <summary>
        /// ID 0 closes. ID 101 forwards e.Data under ID 101 with the uplevel GameObject as the
        /// sender, but only when a callback is set, and the window stays open. Other IDs do
        /// nothing.
        /// </summary>
        internal void HandleDiamondUplevelSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.ID == 0)
            {
                Owner.CloseDiamondUplevelWindow();
            }
            else if (e.ID == 101 && uplevelCallBack != null)
            {
                GameObject sender = Owner.diamondUplevel.gameObject;
                DPSelectedItemEventArgs args = new DPSelectedItemEventArgs();
                args.ID = 101;
                args.Data = e.Data;
                uplevelCallBack(sender, args);
            }
        }

        /// <summary>
        /// Closes the uplevel window, then also closes the fluorescent diamond window if one is
        /// open.
        /// </summary>
        internal void HandleFluorescentDiamondClosed(object s, DPSelectedItemEventArgs e)
        {
            Owner.CloseDiamondUplevelWindow();
            if (null != Owner.fluorescentDiamondWindow)
            {
                Owner.CloseChildWindow(Owner.fluorescentDiamondWindow);
            }
        }
    }

    private sealed class DiamondDigHandler
    {
        internal DPSelectedItemEventHandler digTypeCallBack;
        internal PlayZone Owner;

        /// <summary>
        /// ID 0 closes. Any other ID is forwarded with the same ID only, so e.Data is not copied,
        /// and the animation window stays open. Nothing happens when no callback is set.
        /// </summary>
        internal void HandleDiamondDigSelected(object s, DPSelectedItemEventArgs e)
        {
            if (e.ID == 0)
            {
                Owner.CloseDiamondDigAnimationWindow();
            }
            else if (digTypeCallBack != null)
            {
                GameObject sender = Owner.diamondDigAnimation.gameObject;
                DPSelectedItemEventArgs args = new DPSelectedItemEventArgs();
                args.ID = e.ID;
                digTypeCallBack(sender, args);
            }
        }

        /// <summary>
        /// Same two-step close as HandleFluorescentDiamondClosed, but for the dig animation window.
        /// </summary>
        internal void HandleDiamondDigClosed(object s, DPSelectedItemEventArgs e)
        {
            Owner.CloseDiamondDigAnimationWindow();
            if (null != Owner.fluorescentDiamondWindow)
            {
                Owner.CloseChildWindow(Owner.fluorescentDiamondWindow);
            }
        }
    }

    private sealed class ReLoadMessageHandler
    {
        internal ZhangHaoJingGao messageBoxPart;
        internal GChildWindow messageBoxWindow;
        internal AldaRix.GameEngine.SilverLight.Canvas root;
        internal PlayZone Owner;

        internal void HandleReLoadSelected(object s, DPSelectedItemEventArgs e)
        {
            // Only ID 101 acts. It starts the ReLoadGame(0) coroutine on the Owner and resets the
            // alreadyRequestedNotice flag on BasePlayZone.
            if (e.ID == 101)
            {
                Owner.StartCoroutine(Owner.ReLoadGame(0));
                BasePlayZone.alreadyRequestedNotice = false;
            }
        }

        /// <summary>
        /// The part's return value is read first and passed to NotifyClose. The static
        /// m_MessageBoxPart is then cleared before the window is closed from root.
        /// </summary>
        internal void HandleMessageBoxClosed(object s, EventArgs e)
        {
            int result = messageBoxPart.MyMessageBoxPartReturn;
            messageBoxWindow.NotifyClose(result);
            AldaRix.GameFramework.Logic.Super.m_MessageBoxPart = null;
            AldaRix.GameFramework.Logic.Super.CloseChildWindow(root, messageBoxWindow);
        }
    }

    private sealed class LowPowerHandler
    {
        internal DPSelectedItemEventHandler CloseLowPowerHandler;

        /// <summary>
        /// Passes the sender and args on unchanged when a handler is set; otherwise the event is
        /// dropped.
        /// </summary>
        internal void HandleLowPowerSelected(object s, DPSelectedItemEventArgs e)
        {
            if (CloseLowPowerHandler != null)
            {
                CloseLowPowerHandler(s, e);
            }
        }
    }

    private sealed partial class TeleportTargetData
    {
        /// <summary>
        /// Plain data fields for a teleport target: target type, task, NPC, map code, destination
        /// coordinates, boss and teleport ids, plus the world-map and auto-path flags. Nothing in
        /// this class reads or writes them.
        /// </summary>
        internal int targetType;
        internal int taskID;
        internal int npcID;
        internal int mapCode;
        internal int ToPosX;
        internal int ToPosY;
        internal bool isWordMap;
        internal int bossID;
        internal int teleportId;
        internal bool BAutoFindRode;
        internal bool BComeFromTTaskBoxMini;
        internal PlayZone Owner;
    }
}
