/*
 * Small handler classes keep the objects their callbacks need in fields, and their instance
 * methods serve as event callbacks for the static Super UI class. One returns the player to a
 * login screen after a failed game-server connection by tearing down the scene and starting a new
 * TCP game. Another shows the game manager and starts or stops the map's background music
 * according to settings. The rest handle item selection on goods icons, show a goods tooltip for a
 * single unit, and close child windows while forwarding the chosen option.
 */
namespace AldaRix.GameFramework.Logic
{
	using Accessors;
	using AldaRix.GameEngine.Logic;
	using AldaRix.GameEngine.Network;
	using AldaRix.GameEngine.SilverLight;
	using Server.Data;
	using Server.Tools;
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using UnityEngine;

	public static partial class Super
	{
		private sealed partial class ConnectFailedHandler
		{
			internal void ReturnToLogin(object s, EventArgs e)
			{
				// Any exception from Destroy is swallowed, so the reset below still runs even if
				// roleManager is missing or already destroyed.
				try
				{
					UnityEngine.Object.Destroy(roleManager.gameObject);
				}
				catch (Exception)
				{
				}

				U3DUtils.ClearAll3DObjects(true, true);
				ConnectToGameServerFailed = true;
				// The old connection is dropped and a fresh TCP game instance created, so the next
				// login starts on a new connection.
				GameInstance.Game.Disconnect();
				GameInstance.CreateNewTCPGame();
				string loginMode = Global.GetLoginMode();
				// Only a login mode equal to localized key 16432 shows the plain user login; any
				// other mode shows the platform login.
				if (loginMode == LangKeys.Get(16432))
				{
					ShowUserLogin(root);
				}
				else
				{
					ShowPlatformUserLogin(root, true);
				}
			}
		}

		private sealed class GameManagerEnterHandler
		{
			internal Canvas root;

			internal void EnterGameManager(object s2, EventArgs e2)
			{
				ShowGameManager(root);
				// Music is left alone when there is no background audio object; otherwise the map
				// code picks the track, or playback stops if the user has closed game music.
				if (null != Global.BackgroundAudio43D)
				{
					if (!Global.Data.SysSetting.CloseGameMusic)
					{
						Global.BackgroundAudio43D.PlayAudio(ConfigSettings.GetMapMusicFileByCode(Global.Data.roleData.MapCode, true), true, false);
					}
					else
					{
						Global.BackgroundAudio43D.StopPlay();
					}
				}
			}
		}

		private sealed class PartContext
		{
			internal ZhuangBeiPart zhuangBeiPart;
		}

		private sealed class ItemSelectionHandler
		{
			internal GGoodIcon icon;
			internal PartContext PartHolder;

			internal void HandleItemSelected(object s, DPSelectedItemEventArgs ev)
			{
				// IDType 2 is ignored while the player is dead; if CanAddGoods accepts the goods
				// and it is in use, it is marked unused locally and the change is sent with
				// SpriteModGoods; otherwise an error message is shown.
				if (ev.IDType == 2)
				{
					if (Global.Data.GameScene.IsDead())
					{
						return;
					}

					GoodsData goods = icon.ItemObject as GoodsData;
					if (Global.CanAddGoods(goods.GoodsID, goods.GCount, goods.Binding, goods.Endtime, false))
					{
						if (goods.Using == 1)
						{
							goods.Using = 0;
							GameInstance.Game.SpriteModGoods(2, goods.Id, goods.GoodsID, goods.Using, goods.Site, goods.GCount, goods.BagIndex, string.Empty);
						}
					}
					else
					{
						GGameInfocs.AddGameInfoMessage(GameInfoTypeIndexes.Error, ShowGameInfoTypes.ErrAndBox, StringUtil.substitute(Global.GetLang(LangKeys.Get(32768)), new object[0]), 1, -1, -1, 0);
					}
				}
				else if (ev.IDType == 16)
				{
					// IDType 16 sends the equipment part a selection with ID -10, then a guide
					// request with ID 1330, each using its own args object.
					DPSelectedItemEventArgs args = new DPSelectedItemEventArgs();
					args.ID = -10;
					PartHolder.zhuangBeiPart.DPSelectedItem(PartHolder.zhuangBeiPart, args);
					args = new DPSelectedItemEventArgs();
					args.ID = 1330;
					PlayZone.GlobalPlayZone.ProcessGuideRequest(args);
				}
			}

			internal void UpdateBoxCollider(object s, DPSelectedItemEventArgs ev)
			{
				PartHolder.zhuangBeiPart.SetBoxCollider(icon);
			}
		}

		private sealed class GoodsTipHandler
		{
			internal GGoodIcon icon;

			internal void ShowGoodsTip(MouseEvent e)
			{
				GGoodIcon target = U3DExt.SafeGetComponent<GGoodIcon>(e.target);
				// The event target must carry a GGoodIcon, yet the tip is built from the icon
				// field, not from that target.
				if (null == target)
				{
					return;
				}

				GoodsData goods = icon.ItemObject as GoodsData;
				if (null == goods)
				{
					return;
				}

				// The clone gets a count of 1, so the tip describes one unit without changing the
				// icon's own GoodsData.
				GoodsData single = goods.Clone();
				single.GCount = 1;
				GTipServiceEx.ShowTip(icon, TipTypes.GoodsText, GoodsOwnerTypes.SysGifts, single);
			}
		}

		private sealed class ChildWindowHandler
		{
			internal GChildWindow window;
			internal DPSelectedItemBoolEventHandler handler;

			internal void CloseWindow(GameObject e)
			{
				MainWindowRoot.Children.Remove(window, true);
				CloseChildWindow(MainWindowRoot, window);
			}

			internal bool CloseWindowAndCancel(object x, EventArgs e)
			{
				MainWindowRoot.Children.Remove(window, true);
				CloseChildWindow(MainWindowRoot, window);
				return true;
			}

			internal bool ConfirmAndClose(object s, DPSelectedItemEventArgs e)
			{
				// IDs 0 and 1 both reach the handler; any other ID only closes. In every case the
				// window is closed and true returned.
				if (e.ID == 0)
				{
					if (handler != null)
					{
						handler(s, e);
					}
				}
				else if (e.ID == 1)
				{
					if (handler != null)
					{
						handler(s, e);
					}
				}

				MainWindowRoot.Children.Remove(window, true);
				CloseChildWindow(MainWindowRoot, window);
				return true;
			}
		}
	}
}
