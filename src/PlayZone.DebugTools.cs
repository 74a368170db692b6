/*
 * Draws rows of a Unity immediate-mode debug menu, where each row pairs a button with text fields.
 * Field values live in TestGUIData or on Owner and are reassigned on every GUI pass, so typed text
 * persists across frames. Clicking either builds a GM command string for Owner.SendGmMsg or calls
 * a game or PlayZone method directly. Some rows share Owner fields: activeHelpID is used by two
 * rows, and SetLevelLevel by two others. Most actions also call Owner.off.
 */
using System;
using System.Linq;
using UnityEngine;
using Server.Data;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Decoration;
using AldaRix.GameFramework.Logic;
using AldaRix.Drawing;

partial class PlayZone : BasePlayZone, ISystemHelpPart
{
    /// <summary>
    /// 测试类
    /// </summary>
    private sealed partial class DebugMenuActions
    {
        internal void DrawPingTimeoutButton(string[] e)
        {
            // Each BeginHorizontal must be matched by an EndHorizontal in the same GUI pass,
            // whether or not the button was clicked, or Unity's layout stack goes out of balance.
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("Ping超时"))
            {
                GameInstance.Game.PingTimeOut();
                Owner.off();
            }
            GUILayout.EndHorizontal();
        }

        internal void DrawServerTimeGmButton(string[] e)
        {
            GUILayout.BeginHorizontal();
            // GUILayout.TextField returns the edited text each pass, and assigning it back is what
            // keeps the input between frames.
            TestGUIData.ServerTime = GUILayout.TextField(TestGUIData.ServerTime);
            if (GUILayout.Button("设置服务器时间"))
            {
                // Every ASCII colon becomes a full-width colon, so a value of 12:30:00 is sent as
                // "@servertime 12：30：00".
                string gmStr = string.Format("@servertime {0}", TestGUIData.ServerTime).Replace(':', '：');
                Owner.SendGmMsg(gmStr);
                Owner.off();
            }
            GUILayout.EndHorizontal();
        }

        internal void DrawViewRegionButton(string[] e)
        {
            if (GUILayout.Button("计算视野"))
            {
                Owner.CalcViewRegion();
            }
        }

        internal void DrawDestroyGoodsButton(string[] e)
        {
            if (GUILayout.Button("一键销毁物品"))
            {
                Owner.OneKeyDestoryGoods();
            }
        }

        internal void DrawTriggerPlotById(string[] e)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("请求神格任务"))
            {
                // Only a converted value above zero triggers a request, but Owner.off runs in
                // either case.
                int plotID = Owner.activeHelpID.SafeToInt32(0);
                if (plotID > 0)
                {
                    Owner.TriggerTaskPlotByID(plotID);
                }
                Owner.off();
            }
            // activeHelpID is also edited and read by DrawShowHelpHint, so both rows show and use
            // the same text, capped at 6 characters.
            Owner.activeHelpID = GUILayout.TextField(Owner.activeHelpID, 6);
            GUILayout.EndHorizontal();
        }

        internal void DrawShowHelpHint(string[] e)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("ShowHint"))
            {
                // The converted ID is stored in SystemHelpMgr.ActiveHelpID first, and that stored
                // value is then passed to ShowHint along with the constant 2.
                AldaRix.GameFramework.Logic.SystemHelpMgr.ActiveHelpID = Owner.activeHelpID.SafeToInt32(0);
                AldaRix.GameFramework.Logic.SystemHelpMgr.ShowHint(AldaRix.GameFramework.Logic.SystemHelpMgr.ActiveHelpID, 2);
                Owner.off();
            }
            Owner.activeHelpID = GUILayout.TextField(Owner.activeHelpID, 6);
            GUILayout.EndHorizontal();
        }

        internal void DrawFlyingImageButton(string[] e)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("发送GM"))
            {
                // Unlike most rows, Owner.off runs before the action, here the flying-image
                // animation on Owner.Root for the converted GonegNengID.
                Owner.off();
                GongnengYugaoMgr.ReadyFlyingImgAnimation(Owner.Root, Owner.GonegNengID.SafeToInt32(0));
            }
            Owner.GonegNengID = GUILayout.TextField(Owner.GonegNengID, 7);
            GUILayout.EndHorizontal();
        }

        internal void DrawSetLevelFields(string[] e)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("设置级别"))
            {
                // A blank or whitespace-only point field drops the fourth argument. With level
                // "80", ZhuanSheng "2" and empty point, the command is "@legend <name> level 80
                // 2".
                if (string.IsNullOrEmpty(Owner.SetLevelPoint.Trim()))
                {
                    string gmStr = string.Format("@legend {0} level {1} {2}", Owner.GetFormatRoleName(Global.Data.roleData), Owner.SetLevelLevel, Owner.SetLevelZhuanSheng);
                    Owner.SendGmMsg(gmStr);
                }
                else
                {
                    string gmStr = string.Format("@legend {0} level {1} {2} {3}", Owner.GetFormatRoleName(Global.Data.roleData), Owner.SetLevelLevel, Owner.SetLevelZhuanSheng, Owner.SetLevelPoint);
                    Owner.SendGmMsg(gmStr);
                }
            }
            // Field widths are capped at 2, 3 and 24 characters. SetLevelLevel is shared with
            // DrawExpToLevelButton.
            Owner.SetLevelZhuanSheng = GUILayout.TextField(Owner.SetLevelZhuanSheng, 2);
            Owner.SetLevelLevel = GUILayout.TextField(Owner.SetLevelLevel, 3);
            Owner.SetLevelPoint = GUILayout.TextField(Owner.SetLevelPoint, 24);
            GUILayout.EndHorizontal();
        }

        internal void DrawExpToLevelButton(string[] e)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("加人物经验"))
            {
                // SendExp accumulates the experience still needed, and is sent and reset whenever
                // a batch is flushed.
                double SendExp = 0;
                int setlevel = ConvertExt.SafeConvertToInt32(Owner.SetLevelLevel);
                // The loop walks each level from the current one up to one below the target. If
                // the target is not above the current level, nothing is sent.
                for (int i = Global.Data.roleData.Level; i < setlevel; i++)
                {
                    // The entry at i + 1 is taken as the experience for the step from level i to i
                    // + 1. It is scaled when LevelUpExpProportionList has a factor for the role's
                    // ChangeLifeCount.
                    double add = Global.Data.LevelUpExperienceList[i + 1];
                    double value = 0;
                    if (Global.Data.LevelUpExpProportionList.TryGetValue(Global.Data.roleData.ChangeLifeCount, out value))
                    {
                        add = add * value;
                    }

                    // Only the first step subtracts the experience the role already has, and it
                    // overwrites rather than adds. At level 10 with 300 exp, a target of 12, and
                    // table entries 1000 and 2000, the first step gives 700 and the second 2700.
                    if (i == Global.Data.roleData.Level)
                    {
                        SendExp = add - Global.Data.roleData.Experience;
                    }
                    else
                    {
                        SendExp += add;
                    }

                    // A batch is flushed when one step alone exceeds 1,000,000,000 or on the last
                    // step, so the example above sends a single "addexp 2700". The amount is
                    // truncated to long when formatted.
                    if (add > 1000000000 || i == setlevel - 1)
                    {
                        string gmStr = string.Format("@legend {0} addexp {1} ", Owner.GetFormatRoleName(Global.Data.roleData), (long)SendExp);
                        Owner.SendGmMsg(gmStr);
                        SendExp = 0;
                    }
                }
            }
            Owner.SetLevelLevel = GUILayout.TextField(Owner.SetLevelLevel, 3);
            GUILayout.EndHorizontal();
        }

        internal void DrawSetTaskButton(string[] e)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("直接跳到任务编号"))
            {
                // The handler's Owner is this debug-actions object, and its currentTask is the
                // task ID currently shown in GameTaskBoxMini.
                TaskCompleteHandler handler = new TaskCompleteHandler();
                handler.Owner = this;
                Owner.off();
                var SetToTaskID = Owner.SetToTaskID.SafeToInt32(0);
                handler.currentTask = Owner.GameTaskBoxMini.TaskID;
                // A target of 0 clears the duplicate main task instead of jumping.
                if (SetToTaskID == 0)
                {
                    Owner.ClearDupMainTask();
                }
                else
                {
                    // For a target at or beyond the current task, the target is stored in
                    // nSetToTaskID and handler.CompleteTask runs after a 0.5-second delay. For an
                    // earlier target, the current task is completed directly and nSetToTaskID is
                    // set to -1.
                    if (handler.currentTask <= SetToTaskID)
                    {
                        Owner.nSetToTaskID = SetToTaskID;
                        UIHelper.DelayInvoke(0.5f, handler.CompleteTask);
                    }
                    else
                    {
                        Owner.SetTaskToComplete(handler.currentTask);
                        Owner.nSetToTaskID = -1;
                    }
                }
                AldaRix.GameFramework.Logic.Super.HintMainText("正在跳转任务编号" + handler.currentTask, 10, (int)LMConstants.DarkTip);
            }
            Owner.SetToTaskID = GUILayout.TextField(Owner.SetToTaskID, 6);
            GUILayout.EndHorizontal();
        }

        internal void DrawNpcClickButton(string[] e)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("触发NPC"))
            {
                // The click does nothing unless both npcID and mapID hold text.
                if (Owner.npcID != string.Empty)
                {
                    if (Owner.mapID != string.Empty)
                    {
                        Owner.off();
                        // RoleID is the converted NPC ID plus 0x7F000000, while ExtensionID is the
                        // bare ID. For npcID "123", RoleID is 2130706432 + 123 = 2130706555.
                        Owner.ProcessNpcClickOnStart(new SpriteNotifyEventArgs()
                        {
                            RoleID = Owner.npcID.SafeToInt32(0) + 0x7F000000,
                            ExtensionID = Owner.npcID.SafeToInt32(0),
                            SpriteType = GSpriteTypes.NPC
                        });
                    }
                }
            }
            Owner.npcID = GUILayout.TextField(Owner.npcID, 5);
            GUILayout.EndHorizontal();
        }

        internal void DrawDecorationButton(string[] e)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("GetDecoration"))
            {
                Owner.off();
                // The position is the leader's x and z scaled by 100 and truncated, so x = 12.345
                // becomes 1234. The decoration loops and is requested with true and a null final
                // argument.
                GDecoration d = Global.GetDecoration(Owner.DecoID.SafeToInt32(0), GDecorationTypes.Loop, new Point((int)(LeaderInfo.LeaderPos.x * 100), (int)(LeaderInfo.LeaderPos.z * 100)), true, null);
            }
            Owner.DecoID = GUILayout.TextField(Owner.DecoID, 6);
            GUILayout.EndHorizontal();
        }

        internal void DrawUiDecorationButton(string[] e)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("GetUIDecoration"))
            {
                GDecoration d;
                Point start = new Point();
                // The UI decoration starts at a default Point on the "UI2D" layer. Unity's
                // NameToLayer returns -1 if no layer has that name.
                d = Global.GetDecoration(Owner.UIDecoID.SafeToInt32(0), GDecorationTypes.Smooth, start, true, null, -1, LayerMask.NameToLayer("UI2D"));
            }
            Owner.UIDecoID = GUILayout.TextField(Owner.UIDecoID, 6);
            GUILayout.EndHorizontal();
        }

        internal void DrawSubStrongButton(string[] e)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("增加力量"))
            {
                Owner.off();
                // The command has the form "@legend <name> 153 <SubStrong> 0", with SubStrong
                // taken as typed (up to 6 characters).
                Owner.SendGmMsg(string.Format("@legend {0} 153 {1} 0", Owner.GetFormatRoleName(Global.Data.roleData), TestGUIData.SubStrong));
            }
            TestGUIData.SubStrong = GUILayout.TextField(TestGUIData.SubStrong, 6);
            GUILayout.EndHorizontal();
        }

        internal void DrawEmblemFields(string[] e)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("设置徽记"))
            {
                Owner.off();
                int ID = -1;
                // m_DicStar is filled lazily from AddDicEmblemStart the first time it is found
                // empty.
                if (Global.m_DicStar.Count <= 0)
                {
                    Global.m_DicStar = Global.AddDicEmblemStart();
                }
                // Every entry whose level and star both match overwrites ID, so the last match
                // wins. With no match, ID stays -1 and is still sent.
                foreach (var item in Global.m_DicStar)
                {
                    if (item.Value.EmblemLevel == TestGUIData.HuiJiUp.SafeToInt32(0))
                    {
                        if (item.Value.EmblemStar == TestGUIData.HuiJiStar.SafeToInt32(0))
                        {
                            ID = item.Value.ID;
                        }
                    }
                }

                // The first argument is always the literal 0, and HuiJiEXP is passed as raw text.
                Owner.SendGmMsg(string.Format("@huiji {0} {1} {2}", 0, ID, TestGUIData.HuiJiEXP));
            }

            TestGUIData.HuiJiUp = GUILayout.TextField(TestGUIData.HuiJiUp, 2);
            TestGUIData.HuiJiStar = GUILayout.TextField(TestGUIData.HuiJiStar, 2);
            TestGUIData.HuiJiEXP = GUILayout.TextField(TestGUIData.HuiJiEXP, 7);

            GUILayout.EndHorizontal();
        }

        internal void DrawGoodsFields(string[] e)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("GM发放道具"))
            {
                // Seven text fields are converted with a fallback of 0 and passed in order: ID,
                // count, bind, level, append level, luck and excellence.
                Owner.GMGetGoodsByID(TestGUIData.GoodsID.SafeToInt32(0), TestGUIData.GoodsCount.SafeToInt32(0), TestGUIData.GoodsBind.SafeToInt32(0), TestGUIData.GoodsLevel.SafeToInt32(0), TestGUIData.GoodsAppLev.SafeToInt32(0), TestGUIData.GoodsLuck.SafeToInt32(0), TestGUIData.GoodsExcelence.SafeToInt32(0));
            }
            TestGUIData.GoodsID = GUILayout.TextField(TestGUIData.GoodsID, 10);

            TestGUIData.GoodsCount = GUILayout.TextField(TestGUIData.GoodsCount, 10);

            TestGUIData.GoodsBind = GUILayout.TextField(TestGUIData.GoodsBind, 1);
            TestGUIData.GoodsLevel = GUILayout.TextField(TestGUIData.GoodsLevel, 2);
            GUILayout.EndHorizontal();
            // The item fields wrap onto a second row, so this method opens and closes two
            // horizontal groups.
            GUILayout.BeginHorizontal();
            TestGUIData.GoodsAppLev = GUILayout.TextField(TestGUIData.GoodsAppLev, 2);
            TestGUIData.GoodsLuck = GUILayout.TextField(TestGUIData.GoodsLuck, 1);
            TestGUIData.GoodsExcelence = GUILayout.TextField(TestGUIData.GoodsExcelence, 11);
            GUILayout.EndHorizontal();
        }

        internal void DrawLuoLanButton(string[] e)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("测试战斗"))
            {
                Owner.off();
                // The battle test calls LuoLanChengZhan with 0 after Owner.off.
                GameInstance.Game.LuoLanChengZhan(0);
            }
            GUILayout.EndHorizontal();
        }

        internal void DrawAutoTaskToggle(string[] e)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("自动战斗快跑BUFF /创建怪"))
            {
                // The go icon's MouseLeftButtonUp handler is invoked with null arguments, the
                // auto-run flag is flipped, and the menu is hidden through showMenu rather than
                // Owner.off.
                Owner.GameTaskBoxMini.GoIcon.MouseLeftButtonUp.Invoke(null, null);
                isAutoRuningTask = !isAutoRuningTask;
                Owner.showMenu = false;
            }
            GUILayout.EndHorizontal();
        }

        internal void DrawActivityCountButton(string[] e)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("接活动前置1和2任务"))
            {
                // Two commands are sent, for 1 and 2. With count "5", they are "@legend <name> 1
                // addact 5 24 " and "@legend <name> 2 addact 5 24 ".
                for (int i = 1; i <= 2; i++)
                {
                    string gmStr = string.Format("@legend {0} {1} addact {2} 24 ", Owner.GetFormatRoleName(Global.Data.roleData), i, TestGUIData.HuoDongCount);
                    Owner.SendGmMsg(gmStr);
                }
            }
            TestGUIData.HuoDongCount = GUILayout.TextField(TestGUIData.HuoDongCount, 4);
            GUILayout.EndHorizontal();
        }

        internal void DrawLuoLanResultButton(string[] e)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("显示结算"))
            {
                // A result record with fixed sample values is built, and context.InitLuoLanResult
                // is handed to the result window as its initializer.
                LuoLanResultContext context = new LuoLanResultContext();
                context.Owner = this;
                context.item = new Server.Data.LuoLanChengZhanResultInfo();
                context.item.BHName = "嘤嘤哦元翁";
                context.item.ExpAward = 10000;
                context.item.ZhanGongAward = 9999;
                GlobalPlayZone.ShowLuolanchengzhanResultWindow(context.InitLuoLanResult);
            }
            GUILayout.EndHorizontal();
        }

        internal void DrawLangHunResultButton(string[] e)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("结算"))
            {
                // The award data is left at its defaults before InitLangHunLingYuResult is passed
                // to the result window.
                LangHunAwardContext context = new LangHunAwardContext();
                context.Owner = this;
                context.item = new Server.Data.LangHunLingYuAwardsData();
                GlobalPlayZone.ShowLangHunLingYuResultWindow(context.InitLangHunLingYuResult);
            }
            GUILayout.EndHorizontal();
        }
    }
}
