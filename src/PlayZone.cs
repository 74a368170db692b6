/*
 * Nested handler classes for PlayZone's windows, each holding a back-reference to the zone,
 * usually in a field named Zone, whose methods are attached as UI event callbacks. Selections
 * close the related window, then either open another part through the zone or send a request
 * through GameInstance.Game. The tab handlers turn the clicked header text into an index through a
 * static dictionary that is built on first use and shared by all instances, and then swap the tab
 * body and background. The fields (callback, Zone, TabControl, the npc ids) must be set before the
 * handler methods are attached, since no method checks them for null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Decoration;
using AldaRix.GameFramework.Logic;
using AldaRix.GameEngine.SilverLight;

/// <summary>
/// 游戏主界面，玩家操作和与NPC交互区域
/// </summary>
public partial class PlayZone : BasePlayZone, ISystemHelpPart
{
	private sealed partial class BottomMenuClickHandler
	{
		/// <summary>
		/// Turns off the icon's hint, then removes the navigation box under BottomMenu that matches
		/// the localized "开始游戏" label and the icon's Name, then processes the achievement event.
		/// The sender must be a GIcon, or the cast throws.
		/// </summary>
		internal void OnItemClick(object sender, MouseEvent e)
		{
			((GIcon)sender).EnableHint = false;
			
			Super.RemoveSystemNaviBoxByBtnName(Zone.BottomMenu, Global.GetLang("开始游戏"), ((GIcon)sender).Name);
			
			Zone.ProcessChengJiuEvent();
			
			// Stops the mouse event here so that parent elements do not also handle this click.
			e.stopPropagation();
		}
	}

	#region 游戏帮助
	private sealed class BaodianGuideWindowHandler
	{
		internal DPSelectedItemEventHandler callback;
		internal PlayZone Zone;

		internal void ResetModalPosition(object m, DPSelectedItemEventArgs n)
		{
			// Puts the modal backdrop at the origin with a z of 0.1, for whichever selection event
			// this is attached to.
			Zone.m_BaodianGuideWindow.ModalBak.transform.localPosition = new Vector3(0, 0, 0.1f);
		}

		internal bool OnCloseRequested(object s, EventArgs e)
		{
			Zone.CloseBaodianGuideWindow();
			return true;
		}

		// 新手指导处理
		internal void OnBaodianGuideSelected(object s, DPSelectedItemEventArgs e)
		{
			// An IDType of -10 only closes the window: the callback, CloseAllUIWindow and the
			// guide request are all skipped.
			if (e.IDType == -10)
			{
				Zone.CloseBaodianGuideWindow();
				return;
			}
			// Order: close this window, run the optional callback, close every UI window, then
			// queue ProcessGuideRequest through the WaitForEndOfFrameEX coroutine, so the guide
			// runs after the close calls rather than inside this handler.
			Zone.CloseBaodianGuideWindow();
			if (callback != null)
			{
				callback(s, e);
			}
			Super.CloseAllUIWindow();
			Zone.StartCoroutine<bool>(Zone.WaitForEndOfFrameEX((m, n) =>
				{
					// Uses the captured selection args e, not the coroutine's own m and n
					// parameters.
					Zone.ProcessGuideRequest(e);
				}));
		}
	}

	/// <summary>
	/// Same selection flow as BaodianGuideWindowHandler, but with no method for resetting the modal
	/// backdrop.
	/// </summary>
	private sealed class GuideWindowHandler
	{
		internal DPSelectedItemEventHandler callback;
		internal PlayZone Zone;

		internal bool OnWindowClose(object s, EventArgs e)
		{
			Zone.CloseBaodianGuideWindow();
			return true;
		}

		internal void OnGuideItemSelected(object s, DPSelectedItemEventArgs e)
		{
			if (e.IDType == -10)
			{
				Zone.CloseBaodianGuideWindow();
				return;
			}
			Zone.CloseBaodianGuideWindow();
			if (callback != null)
			{
				callback(s, e);
			}
			Super.CloseAllUIWindow();
			Zone.StartCoroutine<bool>(Zone.WaitForEndOfFrameEX((m, n) =>
				{
					Zone.ProcessGuideRequest(e);
				}));
		}
	}
	#endregion
	
	///跳过window
	private sealed class SkipWindowHandler
	{
		internal GDecoration deco;
		internal PlayZone Zone;

		/// <summary>
		/// Only IDType 0 does anything. It destroys the decoration if one was given, then closes
		/// the skip window. Any other IDType is ignored.
		/// </summary>
		internal void OnSkipSelected(object sender_, DPSelectedItemEventArgs e_)
		{
			if (e_.IDType == 0)
			{
				//跳过
				if (deco != null)
				{
					deco.Destroy();
				}
				Zone.ClosSkipWindow();
			}
		}
	}
	
	#region NPC回复文本处理区域
	private sealed class NpcLuaDialogHandler
	{
		internal int npcID;
		internal int npcExenstionID;
		internal PlayZone Zone;

		internal bool OnCloseDialog(object m, EventArgs n)
		{
			Zone.CloseNPCLuaDialogWindow();
			return true;
		}

		internal void OnNpcDialogSelected(object m, DPSelectedItemEventArgs n)
		{
			// The sender must be a LuaPublicDialogPart. The ids are copied from it before the
			// window is closed.
			this.npcID = ((LuaPublicDialogPart)m).NpcID;
			npcExenstionID = ((LuaPublicDialogPart)m).NpcExtensionID;
			Zone.CloseNPCLuaDialogWindow();
		}
	}
	#endregion
	
	private sealed class NpcDialogHandler
	{
		internal int npcID;
		internal int npcExenstionID;
		internal int mapCode;
		internal bool caching;
		internal PlayZone Zone;

		internal bool OnCloseBoxRequested(object m, EventArgs n)
		{
			Zone.CloseNPCDialogWindow();
			return true;
		}

		internal void OnMouseClose(object m, MouseEvent n)
		{
			Zone.CloseNPCDialogWindow();
		}

		/// <summary>
		/// Copies the NPC ids from the sender, which must be an NPCDialogPart, and closes the
		/// dialog. It then dispatches on IDType: 0 is a task in progress, 1 is a new task, 2 is a
		/// function menu keyed by n.ID, 3 is an NPC script hint, 4 is a sale window with n.ID as
		/// the sale type, and 1000 is quick completion. An IDType that matches nothing only closes
		/// the dialog.
		/// </summary>
		internal void OnNpcOptionSelected(object m, DPSelectedItemEventArgs n)
		{
			this.npcID = ((NPCDialogPart)m).NpcID;
			npcExenstionID = ((NPCDialogPart)m).NpcExtensionID;
			Zone.CloseNPCDialogWindow();
			if (n.IDType == 0)
			{
				// n.ID is looked up in the role's task data. If nothing is found, nothing opens.
				// Classes 0 and 1 pass n.ID, while classes 8 and 9 pass the stored DoingTaskID.
				// Both cases pass false for the new-task flags.
				var t_doingTaskData = Super.GetTaskDataByTaskID(n.ID);
				if (t_doingTaskData != null)
				{
					int taskClass = Global.GetTaskClassByID(t_doingTaskData.DoingTaskID);

					if (taskClass == 0)
					{
						Zone.ShowNPCDoingTaskWindow(npcID, n.ID, npcExenstionID, false, false);
					}
					else if (taskClass == 1)
					{
						Zone.ShowNPCDoingTaskWindow(npcID, n.ID, npcExenstionID, false, false);
					}
					else if (taskClass == 8)
					{
						Zone.ShowRiChangTaskPart(npcID, t_doingTaskData.DoingTaskID, npcExenstionID, this.mapCode, false);
					}
					else if (taskClass == 9)
					{
						Zone.ShowTaskPart(npcID, t_doingTaskData.DoingTaskID, npcExenstionID, mapCode, false, 3);
					}
				}
				
			}
			else if (n.IDType == 1)
			{
				// For new tasks, classes 0 and 1 pass the handler's caching flag. Classes 8 and 9
				// first send SpriteNewTask and then open their part with true.
				int taskClass = Global.GetTaskClassByID(n.ID);
				if (taskClass == 0)
				{
					Zone.ShowNPCDoingTaskWindow(npcID, n.ID, npcExenstionID, caching, true);
				}
				else if (taskClass == 1)
				{
					Zone.ShowNPCDoingTaskWindow(npcID, n.ID, npcExenstionID, caching, true);
				}
				else if (taskClass == 8)
				{
					GameInstance.Game.SpriteNewTask(npcID, n.ID);
					Zone.ShowRiChangTaskPart(npcID, n.ID, npcExenstionID, this.mapCode, true);
				}
				else if (taskClass == 9)
				{
					GameInstance.Game.SpriteNewTask(npcID, n.ID);
					Zone.ShowTaskPart(npcID, n.ID, npcExenstionID, mapCode, true, 3);
				}
			}
			else if (n.IDType == 2)
			{
				// Function menu IDs. The sale window is reused with sale type 0, 1, 2 and 3 for
				// IDs 1, 8, 13 and 14. Unlisted IDs do nothing.
				if (n.ID == 1)
				{
					// 出售
					Zone.ShowNPCSaleWindow(npcID, 0);
				}
				else if (n.ID == 2)
				{
					// 合成
					Zone.ShowForgeWindow();
				}
				else if (n.ID == 3)
				{
					// 强化
					Zone.ShowEnhanceWindow();
				}
				else if (n.ID == 5)
				{
					// 镶嵌
					Zone.ShowEnchaseBijouWindow();
				}
				else if (n.ID == 6)
				{
					Zone.ShowSyntesizeWindow(false, 0);
				}
				else if (n.ID == 7)
				{
					//装备升级
					Zone.ShowEquipUpgradeWindow();
				}
				else if (n.ID == 8)
				{
					//材料出售
					Zone.ShowNPCSaleWindow(npcID, 1);
				}
				else if (n.ID == 9)
				{
					Zone.ShowRepetitionWindow(npcID, false, ActivityCategorys.JuQingFuBen, -1);
				}
				else if (n.ID == 10)
				{
					Zone.ShowYabiaoWindow();
				}
				else if (n.ID == 11)
				{
					//请求结束护送任务
					GameInstance.Game.SpriteEndYaBiao();
				}
				else if (n.ID == 12)
				{
					//请求接取押镖物品
					GameInstance.Game.SpriteTakeYaBiaoGoods();
				}
				else if (n.ID == 13)
				{
					//绑定材料出售
					Zone.ShowNPCSaleWindow(npcID, 2);
				}
				else if (n.ID == 14)
				{
					//宝石出售
					Zone.ShowNPCSaleWindow(npcID, 3);
				}
				else if(n.ID == 15)
				{
					Zone.ShowShiLianTaWindow();
				}
				else if (n.ID == 40)
				{
					// ID 40: if no equipment needs mending, a hint is shown and the method returns
					// early, which also skips the SystemHelpMgr notification below. Otherwise it
					// sends SpriteFetchVipDailyAward(4001).
					if (!Global.IsAnyEquipNeedMend())
					{
						Super.HintMainText(
							Global.GetLang("[FA0000]我允许你停止修理，恶魔都无法再使用这件武器或铠甲。[kkkk:30%n]"),
							10,
							(int)LMConstants.DarkTip
							);
						return;
					}
					GameInstance.Game.SpriteFetchVipDailyAward(4001);
				}
				else if (n.ID == 50)
				{
					//只出售材料
					Zone.StartSaleGoodsToNpc();
				}
				else if (n.ID == 60)
				{
					Zone.ShowPortableBagWindow(false,false);
				}
				else if (n.ID == 70)
				{
					//打开转职窗口
					Zone.ShowGamePayerRoleWindow(GamePayerRolePart_PartID.GamePayerRolePart_ChuShou);
				}
				else if(n.ID == 80)
				{
					//打开徽章商店
					Zone.ShowHuiZhangSHWindow();

				}
				else if (n.ID == 100)
				{
					//打开魂器商店
					Zone.ShowHunqiSHWindow();
				}
				else if (n.ID == 1000)
				{
					//打开转职界面
					Zone.ShowZhuanZhiPart();
				}
				else if (n.ID == 1010)
				{
					//打开转生面板
					Zone.ShowZhuanShengPart();
				}
				else if (n.ID == 2000)
				{
					Zone.ShowActivityWindow(false, 602, -1);
				}
				else if (n.ID == 2010)
				{
					Zone.ShowActivityWindow(false, 601, -1);
				}
				else if (n.ID == 3000)
				{
					Zone.ShowMuDuiHuanWindow(0, 0);
				}
				else if (n.ID == 4000)
				{
					Zone.OPenHuoDongWindow(8);
				}
				else if (n.ID == 5000 || n.ID == 5001 || n.ID == 5002)
				{
					// IDs 5000 to 5002 build the banquet window only when yanhuiJoinPart is null,
					// so selecting again while it is open creates no second window. OnYanHuiClosed
					// is set as the part's selection handler and clears both fields. GetYanHuiInfo
					// is requested only after the part exists.
					if (Zone.yanhuiJoinPart == null)
					{
						Zone.yanHuiWindow = U3DUtils.NEW<GChildWindow>();
						Zone.InitChildWindow(Zone.yanHuiWindow, "宴会大厅");
						Zone.Container.Children.Add(Zone.yanHuiWindow);
						
						Zone.yanHuiWindow.ModalType = ChildWindowModalType.BlackBak;
						Zone.yanhuiJoinPart = U3DUtils.NEW<YanHuiCanJiaPart>();
						Zone.yanHuiWindow.SetContent(Zone.yanHuiWindow.BodyPresenter, Zone.yanhuiJoinPart, 0, 0);
						
						Zone.yanhuiJoinPart.DPSelectedItem = OnYanHuiClosed;
							
						GameInstance.Game.GetYanHuiInfo();
					}
					
				}
				else if (n.ID == 5100 || n.ID == 5101 || n.ID == 5102)
				{
					Zone.OpenJoinHunYanPart();
				}
				else if (n.ID == 5200)
				{
					// Goes through the static GlobalPlayZone instead of this handler's Zone.
					PlayZone.GlobalPlayZone.OpenHunYanPart(5, 1, null);
				}
			}
			else if (n.IDType == 3)
			{
				Zone.ExecuteNPCScriptHint(npcID, n.ID);
			}
			else if (n.IDType == 4)
			{
				Zone.ShowNPCSaleWindow(npcID,n.ID);
			}
			else if (n.IDType == 1000)
			{
				//快速完成任务的回调ID，放在最后，前面都不匹配在匹配这个
				GameInstance.Game.SpriteQuickCompleteTaskByID(Global.Data.roleData.RoleID, n.ID);
			}
			// Every path reaches this notification, including the no-op ones, except the ID 40
			// early return.
			SystemHelpMgr.OnAction(UIObjIDs.NpcDialogPart, HelpStateEvents.Actived);

		}

		/// <summary>
		/// Closes the banquet window and nulls both the window and part fields, which lets the next
		/// 5000 to 5002 selection rebuild them. The null check makes repeat calls no-ops.
		/// </summary>
		internal void OnYanHuiClosed(object sender, DPSelectedItemEventArgs ee)
		{
			if (Zone.yanHuiWindow != null)
			{
				Zone.CloseChildWindow(Zone.yanHuiWindow);
				Zone.yanHuiWindow = null;
				Zone.yanhuiJoinPart = null;
			}
		}
	}

	#region 任务管理窗口处理区域
	private sealed class TaskManagerTabHandler
	{
		internal GTabControl TabControl;
		internal PlayZone Zone;

		internal bool OnCloseRequested(object s, EventArgs e)
		{
			Zone.CloseTaskManagerWindow();
			return true;
		}

		internal void OnTaskSelected(object s, DPSelectedItemEventArgs e)
		{
			Zone.CloseTaskManagerWindow();
		}

		internal void OnTaskTabSelected(object s, DPSelectedItemEventArgs e)
		{
			Zone.CloseTaskManagerWindow();
		}

		/// <summary>
		/// The header text goes through toChineseLang before the lookup. A null result or an
		/// unknown header does nothing.
		/// </summary>
		internal void OnTabSelected(object sender, object item)
		{
			GTabControl navigationTabControl = (GTabControl)sender;

			string headerString = AS3Ext.toChineseLang(((BaseEventArgs)item).Text);
		
			if (headerString == null)
			{
				return;
			}

			// Built once and stored statically, so every task manager handler shares it. Keys must
			// match the converted header texts exactly.
			if (PlayZone.taskManagerTabIndex == null)
			{
				PlayZone.taskManagerTabIndex = new Dictionary<string, int>(2)
				{
					{"可接任务", 0},
					{"进行任务", 1}
				};
			}

			int tabIndex;
			if (PlayZone.taskManagerTabIndex.TryGetValue(headerString, out tabIndex))
			{
				switch (tabIndex)
				{
	                       case 0:
							// Tab 0 swaps in the new-task part and refreshes its data. Tab 1 only
							// swaps in the ongoing-task part, with no refresh.
							TabControl.Container.BackgroundURL = new ImageURL(Global.GetGameResImageURL("00251-13034-0"),false);
							navigationTabControl.SetBody(Zone.NpcNewTasksPart);
			                Zone.NpcNewTasksPart.GetNewData();
							break;
	                       case 1:
							TabControl.Container.BackgroundURL = new ImageURL(Global.GetGameResImageURL("00251-13020-1"),false);
							navigationTabControl.SetBody(Zone.NpcDoingTasksPart);
							break;
					default:
							break;
				}
			}
		}
	}
	#endregion

	#region 礼包中心窗口逻辑处理区域
	private sealed class GiftBagsTabHandler
	{
		internal GTabControl TabControl;
		internal PlayZone Zone;

		internal bool OnGiftBagsCloseRequested(object s, EventArgs e)
		{
			Zone.CloseGiftBagsWindow();
			return true;
		}

		/// <summary>
		/// Uses the same lookup scheme as the task manager, with six gift tabs. Each case sets the
		/// background, sets the body and then loads the data.
		/// </summary>
		internal void OnGiftTabSelected(object sender, object item)
		{
			GTabControl navigationTabControl = (GTabControl)sender;
			string headerString = AS3Ext.toChineseLang(((BaseEventArgs)item).Text);
			if (headerString == null)
			{
				return;
			}
			
			if (PlayZone.giftBagsTabIndex == null)
			{
				PlayZone.giftBagsTabIndex = new Dictionary<string, int>(6)
				{
					{"等级礼包", 0 },
					{"邀请奖励", 1 },
					{"登陆时间", 2 },
					{"在线奖励", 3 },
					{"庆典礼包", 4 },
					{"活动礼包", 5 }
				};
			}

			int tabIndex;
			if (PlayZone.giftBagsTabIndex.TryGetValue(headerString, out tabIndex))
			{
				switch (tabIndex)
				{
	                    case 0:
							TabControl.Container.BackgroundURL = new ImageURL(Global.GetGameResImageURL("00251-13019-2"),false);
							navigationTabControl.SetBody(Zone.giftBagPart);
							Zone.giftBagPart.InitPartData();
							Zone.giftBagPart.GetNewData();
							break;
						case 1:
							Zone.meetGifPart.InitPartData();
							TabControl.Container.BackgroundURL = new ImageURL(Global.GetGameResImageURL("00251-13019-2"),false);
							navigationTabControl.SetBody(Zone.meetGifPart);
							Zone.meetGifPart.InitPartData();
							Zone.meetGifPart.GetNewData();
							break;
						case 2:
							TabControl.Container.BackgroundURL = new ImageURL(Global.GetGameResImageURL("00251-13021-2"),false);
							// The login-time part is only refreshed with GetNewData, not
							// InitPartData.
							navigationTabControl.SetBody(Zone.loginTimeGiftPart);
							Zone.loginTimeGiftPart.GetNewData();
							break;
						case 3:
							TabControl.Container.BackgroundURL = new ImageURL(Global.GetGameResImageURL("00251-13033-0"),false);
							navigationTabControl.SetBody(Zone.onlingGiftPart);
							Zone.onlingGiftPart.InitPartData();
							Zone.onlingGiftPart.GetNewData();
							break;
						case 4:
							//庆典开始
							TabControl.Container.BackgroundURL = new ImageURL(Global.GetGameResImageURL("00251-13051-0"),false);
							navigationTabControl.SetBody(Zone.campaignFiftPart);
							Zone.campaignFiftPart.InitPartData();
							Zone.campaignFiftPart.GetNewData();
							break;
						case 5:
							TabControl.Container.BackgroundURL = new ImageURL(Global.GetGameResImageURL("00251-13023-2"),false);
							navigationTabControl.SetBody(Zone.activitiesGiftPart);
							Zone.activitiesGiftPart.InitPartData();
							Zone.activitiesGiftPart.GetNewData();
							break;
					default:
							break;
				}
			}
		}
	}
	#endregion

	#region 公文和个人信息处理区域
	private sealed class PersonalInfoTabHandler
	{
		internal GTabControl TabControl;
		internal PlayZone Zone;

		internal bool OnPersonalInfoCloseRequested(object s, EventArgs e)
		{
			Zone.ClosePersonalInfoWindow();
			return true;
		}

		internal void OnPersonalTabSelected(object sender, object item)
		{
					GTabControl navigationTabControl = (GTabControl)sender;
					// Unlike the other tab handlers, the raw header text is used with no
					// toChineseLang conversion, so the dictionary keys must match the text as
					// displayed.
					string headerString = ((BaseEventArgs)item).Text;
					if (headerString == null)
					{
						return;
					}

					if (PlayZone.personalInfoTabIndex == null)
					{
						PlayZone.personalInfoTabIndex = new Dictionary<string, int>(2)
						{
							{"个人页面", 0},
							{"服务器公文", 1}
						};
					}

					int tabIndex;
					if (PlayZone.personalInfoTabIndex.TryGetValue(headerString, out tabIndex))
					{
						switch (tabIndex)
						{
                   case 0:
							TabControl.Container.BackgroundURL = new ImageURL(Global.GetGameResImageURL("00251-13032-0"),false);
							navigationTabControl.SetBody(Zone.activityPersonalInfoPart);
							Zone.activityPersonalInfoPart.GetNewData();
							break;
                   case 1:
							TabControl.Container.BackgroundURL = new ImageURL(Global.GetGameResImageURL("00251-13032-0"),false);
							navigationTabControl.SetBody(Zone.activityServerNoticePart);
							Zone.activityServerNoticePart.GetNewData();
							break;
							default:
								break;
						}
					}
		}
	}
	#endregion

	#region 护送逻辑处理
	private sealed class YangGongMessageBoxHandler
	{
		internal GChildWindow messageBoxWindow;
		internal PlayZone Zone;

		internal bool OnMessageBoxClosed(object s1, EventArgs e1)
		{
			// The choice is read before CloseMessageBox is called. Only a return of 0 sends
			// SpriteOpenYangGongBK(false). Every choice returns true.
			int choice = messageBoxWindow.MessageBoxReturn;
			Super.CloseMessageBox(Zone.Root, messageBoxWindow);
			if (choice == 0)
			{
				GameInstance.Game.SpriteOpenYangGongBK(false);
			}
			return true;
		}
	}
	#endregion

	private sealed partial class LevelRefreshCloseHandler
	{
		internal int oldLevel;
		/// <summary>
		/// Here the back-reference to the zone is named Owner rather than Zone.
		/// </summary>
		internal PlayZone Owner;
	}
}
