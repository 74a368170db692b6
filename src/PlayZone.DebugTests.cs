/*
 * Debug-menu and dialog-callback helpers for PlayZone, drawn with Unity's immediate-mode
 * GUILayout. Each small sealed class holds the values a callback needs as fields, and one of its
 * methods is then handed to a dialog, message box, list selection or delayed invoke.
 * DebugMenuActions holds one method per test row; each draws its controls every GUI pass and acts
 * only on the pass where its button reports a click. Most test actions first call Owner.off(). The
 * test-input text lives in the static TestGUIData fields, so it persists between passes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameFramework.Logic;
using AldaRix.GameEngine.SilverLight;
using Server.Data;
using Accessors;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public partial class PlayZone : BasePlayZone, ISystemHelpPart {
    private sealed partial class ExchangeConfirmHandler {
        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal bool OnExchangeConfirmed(object s1, EventArgs e1) {
            // The return value is read before the box is closed. Choice 0 stores the exchange ID
            // in Global.Data and sends action code 3; any other choice sends code 2 for the same
            // role and exchange.
            var choice = messageBoxWindow.MessageBoxReturn;
            Super.CloseMessageBox(this.Zone.Container, this.messageBoxWindow);
            if (choice == 0) {
                Global.Data.ExchangeID = this.Request.exchangeID;
                GameInstance.Game.SpriteGoodsExchange(this.Request.roleID, 3, this.Request.exchangeID);
            } else {
                GameInstance.Game.SpriteGoodsExchange(this.Request.roleID, 2, this.Request.exchangeID);
            }
            return true;
        }
    }

    private sealed class FuBenEnterDialogHandler {
        internal int fuBenID;
        internal int fuBenSeqID;
        internal PlayZone Zone;

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal bool OnEnterDialogConfirmed(object s1, EventArgs e1) {
            // The sender must be the NoTitleWindow that raised the event; the cast yields null for
            // any other sender, and the property read then throws.
            var choice = (s1 as NoTitleWindow).DialogBoxReturn;
            Super.CloseDialogBox(this.Zone.Root, s1 as NoTitleWindow);
            // Only choice 0 sends the enter request, using the captured dungeon and sequence IDs;
            // any other choice just closes the dialog.
            if (choice == 0) {
                GameInstance.Game.SpriteNotifyEnterFuBen(this.fuBenID, this.fuBenSeqID);
            }
            return true;
        }
    }

    private sealed class FuBenSelectHandler {
        internal int fuBenID;
        internal int fuBenSeqID;

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void OnFuBenSelected(object s, DPSelectedItemEventArgs e) {
            if (e.ID == 0) {
                GameInstance.Game.SpriteNotifyEnterFuBen(this.fuBenID, this.fuBenSeqID);
            }
        }
    }

    private sealed class HuangFeiDialogHandler {
        internal int huangDiRoleID;
        internal string huangDiRoleName;
        internal int randNum;
        internal PlayZone Zone;

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal bool OnAddHuangFeiConfirmed(object s1, EventArgs e1) {
            var choice = (s1 as NoTitleWindow).DialogBoxReturn;
            Super.CloseDialogBox(this.Zone.Root, s1 as NoTitleWindow);
            // Both branches send the same role ID, name and random number; only the final flag
            // differs, 1 for choice 0 and 0 for any other choice.
            if (choice == 0) {
                GameInstance.Game.SpriteAgreeAddHuangFei(this.huangDiRoleID, this.huangDiRoleName, this.randNum, 1);
            } else {
                GameInstance.Game.SpriteAgreeAddHuangFei(this.huangDiRoleID, this.huangDiRoleName, this.randNum, 0);
            }
            return true;
        }
    }

    private sealed class GoodsMatcher {
        internal SCModGoods ModGoods;

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal bool MatchesGoods(GoodsData e) {
            // Predicate for list searches: a goods entry matches when its Id equals the captured
            // ModGoods.ID.
            return this.ModGoods.ID == e.Id;
        }
    }

    private sealed class KeyHolder {
        internal string theKey;
    }

    private sealed class AngleTempleAwardCloser {
        internal GChildWindow AngleTempleAwardwindow;
        internal PlayZone Zone;

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void OnAngleTempleAwardClosed(object s, DPSelectedItemEventArgs e1) {
            // The window is removed from the zone's child windows before its GameObject is
            // destroyed, and the reference is then cleared.
            this.Zone.CloseChildWindow(this.AngleTempleAwardwindow);
            Object.Destroy(this.AngleTempleAwardwindow.gameObject);
            this.AngleTempleAwardwindow = null;
        }
    }

    private sealed class WindowCloser {
        internal GChildWindow window;
        internal PlayZone Zone;

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void OnWindowClosed(object s, DPSelectedItemEventArgs e1) {
            // Same close-then-destroy sequence as AngleTempleAwardCloser, except that the window
            // field keeps its reference afterwards.
            this.Zone.CloseChildWindow(this.window);
            Object.Destroy(this.window.gameObject);
        }
    }

    private sealed partial class DebugMenuActions {
        internal int left;
        internal int top;
        internal int width;
        internal int height;
        internal PlayZone Owner;

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void DrawPackedGoodsPanel(string[] e) {
            // Lays out three rows: the give button with the two offset fields, the ID field, then
            // five numeric fields.
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("获取装备")) {
                // The click is handled before this pass redraws the text fields, so the request
                // uses the text as it stood after the previous pass. Every numeric text is
                // converted with SafeToInt32, passing 0; PackedGoodsID is passed as raw text.
                Owner.GMGetPackedGoodsByIDs(TestGUIData.PackedGoodsID, TestGUIData.PackedGoodsCount.SafeToInt32(0),
                    TestGUIData.PackedGoodsLevel.SafeToInt32(0), TestGUIData.PackedGoodsAppLev.SafeToInt32(0),
                    TestGUIData.PackedGoodsLuck.SafeToInt32(0), TestGUIData.PackedGoodsExcelence.SafeToInt32(0),
                    TestGUIData.PackedGoodsOffset_X.SafeToInt32(0), TestGUIData.PackedGoodsOffset_Y.SafeToInt32(0));
            }
            GUILayout.Label("偏移X");
            // The second argument of TextField is the maximum length: 4 characters for each
            // offset, 80 for the ID list, 2 for count, level and app level, 1 for luck and 11 for
            // excellence.
            TestGUIData.PackedGoodsOffset_X = GUILayout.TextField(TestGUIData.PackedGoodsOffset_X, 4);
            GUILayout.Label("偏移Y");
            TestGUIData.PackedGoodsOffset_Y = GUILayout.TextField(TestGUIData.PackedGoodsOffset_Y, 4);
            GUILayout.EndHorizontal();
            GUILayout.BeginHorizontal();
            TestGUIData.PackedGoodsID = GUILayout.TextField(TestGUIData.PackedGoodsID, 80);
            GUILayout.EndHorizontal();
            GUILayout.BeginHorizontal();
            TestGUIData.PackedGoodsCount = GUILayout.TextField(TestGUIData.PackedGoodsCount, 2);
            TestGUIData.PackedGoodsLevel = GUILayout.TextField(TestGUIData.PackedGoodsLevel, 2);
            TestGUIData.PackedGoodsAppLev = GUILayout.TextField(TestGUIData.PackedGoodsAppLev, 2);
            TestGUIData.PackedGoodsLuck = GUILayout.TextField(TestGUIData.PackedGoodsLuck, 1);
            TestGUIData.PackedGoodsExcelence = GUILayout.TextField(TestGUIData.PackedGoodsExcelence, 11);
            GUILayout.EndHorizontal();
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void ShowBloodCastleEndTest(string[] e) {
            if (GUILayout.Button("血色城堡")) {
                // Fixed sample values fill the result panel. The first argument is true here and
                // false in the matching Demon test below.
                this.Owner.ShowBloodCastleEndPart(true, 999, 5252525, 30000, "999", "猜的");
                this.Owner.off();
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void ShowDemonEndTest(string[] e) {
            if (GUILayout.Button("恶魔广场")) {
                this.Owner.ShowDemonEndPart(false, 999, 5252525, 30000, "999", "猜的");
                this.Owner.off();
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void InitWizardWithGoodsTest(string[] e) {
            if (GUILayout.Button("智慧面板")) {
                // Looks up a goods entry of category (0, 0) and falls back to (0, 1). If neither
                // exists, the click does nothing.
                var goods = Global.GetGoodsDataByCatetoriy(Global.Data.roleData.GoodsDataList, 0, 0);
                if (goods == null) {
                    goods = Global.GetGoodsDataByCatetoriy(Global.Data.roleData.GoodsDataList, 0, 1);
                }
                if (goods != null) {
                    this.Owner._SystemWizardPart.GoodsDbID = goods.Id;
                    // Each click appends a random digit, because Random.Range(0, 10) on ints
                    // returns 0 to 9. For example, 123 becomes 1230 + d. A value above 1000000 is
                    // reset first, so 1000001 becomes just d and the value stays bounded.
                    if (this.Owner._SystemWizardPart.ZhanLiUp > 1000000) {
                        this.Owner._SystemWizardPart.ZhanLiUp = 0;
                    }
                    this.Owner._SystemWizardPart.ZhanLiUp = (this.Owner._SystemWizardPart.ZhanLiUp * 10) +
                                                            Random.Range(0, 10);
                    this.Owner._SystemWizardPart.InitPartData(5);
                }
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void InitWizardWithAchievementTest(string[] e) {
            if (GUILayout.Button("成就面板")) {
                this.Owner._SystemWizardPart.NewChengJiuName = "name";
                this.Owner._SystemWizardPart.GoodsCount = 100;
                this.Owner._SystemWizardPart.InitPartData(57);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void ToggleRoleModelTest(string[] e) {
            if (GUILayout.Button("猜装备")) {
                // Toggles a preview model. The first click creates it, parents it to the zone and
                // places it 100 units right; the next click destroys it. RoleModal is shared with
                // ToggleWingsModelTest, so either button removes a model the other created.
                if (this.Owner.RoleModal == null) {
                    this.Owner.RoleModal = U3DUtils.NEW<Modal3DShow>();
                    U3DUtils.AddChild(this.Owner.gameObject, this.Owner.RoleModal.gameObject, false);
                    this.Owner.RoleModal.transform.localPosition = new Vector3(100f, 0f, 0f);
                    // The model is dressed from the current role's flags, occupation, name, goods
                    // list and wing data at scale 1.
                    UIHelper.LoadRoleRes(this.Owner.RoleModal,
                        Global.Data.roleData.SettingBitFlags, Global.Data.roleData.Occupation,
                        Global.Data.roleData.SubOccupation, Global.Data.RoleName,
                        Global.Data.roleData.GoodsDataList, null, Global.Data.roleData.MyWingData, 1f,
                        0, null, false);
                } else {
                    Object.Destroy(this.Owner.RoleModal.gameObject);
                    this.Owner.RoleModal = null;
                }
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void AddSkillTest(string[] e) {
            if (GUILayout.Button("添加技能")) {
                // The current skill count is passed as the slot index. With 2 skills,
                // AddTempSkill(2, 1) is called; at 4 or more skills the bar is reset instead.
                var skillCount = Global.Data.roleData.SkillDataList.Count;
                if (skillCount < 4) {
                    this.Owner.GameCtrlBar.AddTempSkill(skillCount, 1);
                } else {
                    this.Owner.GameCtrlBar.ResetSkillBar();
                }
            }
        }

        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        internal void ShowMessageBoxTest(string[] e) {
            if (GUILayout.Button(LangKeys.GetString(335362))) {
                this.Owner.off();
                // The handler only logs the ID of the button the user pressed in the two-button
                // box.
                var handler = new DPSelectedItemEventHandler(delegate(object s, DPSelectedItemEventArgs e0) {
                    MUDebug.Log(LangKeys.GetString(339100) + e0.ID);
                });
                Super.ShowMessageBoxExt(LangKeys.GetString(1581), LangKeys.GetString(338675), 12f, handler, new[] { "确定", "取消" });
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void SendLianSaiEnterTest(string[] e) {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button(LangKeys.GetString(335382))) {
                this.Owner.off();
                int bhID;
                // Text that does not parse as an int sends nothing. On the first pass the field
                // may still be empty, because the default is filled in below, after the button.
                if (
                    int.TryParse(TestGUIData.LianSaiGuanZhanBHID, out bhID))
                {
                    GameInstance.Game.SendZhanMengLianSaiCompetitionEnter(bhID);
                }
            }
            // An empty field is prefilled with the role's Faction value, so the next click targets
            // the player's own faction.
            if (string.IsNullOrEmpty(TestGUIData.LianSaiGuanZhanBHID))
            {
                TestGUIData.LianSaiGuanZhanBHID = Global.Data.roleData.Faction.ToString();
            }
            TestGUIData.LianSaiGuanZhanBHID = GUILayout.TextField(TestGUIData.LianSaiGuanZhanBHID, 12);
            GUILayout.EndHorizontal();
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void ToggleWingsModelTest(string[] e) {
            if (GUILayout.Button("猜坐骑")) {
                if (this.Owner.RoleModal == null) {
                    this.Owner.RoleModal = U3DUtils.NEW<Modal3DShow>();
                    U3DUtils.AddChild(this.Owner.gameObject, this.Owner.RoleModal.gameObject, false);
                    this.Owner.RoleModal.transform.localPosition = new Vector3(100f, 0f, 0f);
                    // Loads goods 1010801 into the shared preview model under the "SpriteMount"
                    // name. The toggle rules are the same as in ToggleRoleModelTest.
                    UIHelper.LoadGoodsRes(this.Owner.RoleModal, 1010801, 100f, 0.005f, 0,
                        "SpriteMount", true);
                } else {
                    Object.Destroy(this.Owner.RoleModal.gameObject);
                    this.Owner.RoleModal = null;
                }
            }
        }

        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        internal void ShowFuBenTongGuanTest(string[] e) {
            if (GUILayout.Button(LangKeys.GetString(335409))) {
                var passHandler = new FuBenPassHandler();
                // Owner is set to this DebugMenuActions instance, not to the PlayZone.
                passHandler.Owner = this;
                this.Owner.off();
                // Hard-coded sample result data for dungeon 1, followed by four reward goods IDs.
                passHandler.fuBenTongGuanData = new FuBenTongGuanData {
                    FuBenID = 1,
                    TotalScore = 1950,
                    KillNum = 35,
                    KillScore = 1750,
                    MaxKillScore = 1750,
                    UsedSecs = 540,
                    TimeScore = 240,
                    MaxTimeScore = 300,
                    DieCount = 9,
                    DieScore = 50,
                    MaxDieScore = 500,
                    AwardExp = 120000,
                    AwardJinBi = 600000
                };
                var list = new List<int> {2000, 2001, 2002, 2003};
                passHandler.fuBenTongGuanData.GoodsIDList = list;
                // The result panel appears 3 seconds after the click, through the handler's
                // ShowFuBenPass.
                UIHelper.DelayInvoke(3f, new EventHandler(passHandler.ShowFuBenPass));
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void ShowAngleTempleAwardTest(string[] e) {
            if (GUILayout.Button("天庭寻宝")) {
                this.Owner.off();
                this.Owner.ShowAngleTempleAwardPart(1, 10000, 20000, "ddd", "ddd", true);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void ShowTaskTest(string[] e) {
            if (GUILayout.Button("neiting")) {
                this.Owner.off();
                this.Owner.ShowTaskPart(0, 0, 0, 0, false, 0);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void BattleHandleTest(string[] e) {
            if (GUILayout.Button("怪物攻击")) {
                // The sprite is looked up by name only while Owner.roleSprite is null, and the
                // result is cached for later clicks.
                if (this.Owner.roleSprite == null) {
                    this.Owner.roleSprite = Global.FindSprite("JingGui_Stand");
                }
                // Runs a battle effect on the cached sprite with fixed sample numbers.
                Global.BattleHandleEx(this.Owner.roleSprite, 0, 127d, 888d, 0);
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void PlayNewTaskAnimTest(string[] e) {
            if (GUILayout.Button("计时开始")) {
                this.Owner.GameTaskBoxMini.PlayNewTaskAnim();
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void AddRoleTest(string[] e) {
            if (GUILayout.Button("随机增加角色")) {
                this.Owner.AddRole();
            }
        }

        [DebuggerStepThrough]
        [DebuggerNonUserCode]
        internal void AddRoleByConfigTest(string[] e) {
            if (GUILayout.Button(LangKeys.GetString(335512))) {
                this.Owner.AddRoleByConfig();
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void AddRoleByConfig13Test(string[] e) {
            if (GUILayout.Button("指定NPCID增加角色")) {
                this.Owner.AddRoleByConfig13();
            }
        }

        [DebuggerNonUserCode]
        [DebuggerStepThrough]
        internal void DrawTestKeyButtons(string[] e) {
            // These buttons are drawn on every platform except the Windows editor. Each one
            // forwards a fixed key code to OnTestKey: F5, F6, F8 and F9.
            if (Application.platform != RuntimePlatform.WindowsEditor) {
                if (GUILayout.Button("后退")) {
                    this.Owner.OnTestKey(KeyCode.F5);
                }
                if (GUILayout.Button("前进")) {
                    this.Owner.OnTestKey(KeyCode.F6);
                }
                if (GUILayout.Button("向上")) {
                    this.Owner.OnTestKey(KeyCode.F8);
                }
                if (GUILayout.Button("向下")) {
                    this.Owner.OnTestKey(KeyCode.F9);
                }
            }
        }
    }
}
