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
				try
				{
					UnityEngine.Object.Destroy(roleManager.gameObject);
				}
				catch (Exception)
				{
				}

				U3DUtils.ClearAll3DObjects(true, true);
				ConnectToGameServerFailed = true;
				GameInstance.Game.Disconnect();
				TCPGame g = GameInstance.CreateNewTCPGame();
				string b = Global.GetLoginMode();
				if (b == LangKeys.Get(16432))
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
				if (ev.IDType == 2)
				{
					if (Global.Data.GameScene.IsDead())
					{
						return;
					}

					GoodsData a = icon.ItemObject as GoodsData;
					if (Global.CanAddGoods(a.GoodsID, a.GCount, a.Binding, a.Endtime, false))
					{
						if (a.Using == 1)
						{
							a.Using = 0;
							GameInstance.Game.SpriteModGoods(2, a.Id, a.GoodsID, a.Using, a.Site, a.GCount, a.BagIndex, string.Empty);
						}
					}
					else
					{
						GGameInfocs.AddGameInfoMessage(GameInfoTypeIndexes.Error, ShowGameInfoTypes.ErrAndBox, StringUtil.substitute(Global.GetLang(LangKeys.Get(32768)), new object[0]), 1, -1, -1, 0);
					}
				}
				else if (ev.IDType == 16)
				{
					DPSelectedItemEventArgs b = new DPSelectedItemEventArgs();
					b.ID = -10;
					PartHolder.zhuangBeiPart.DPSelectedItem(PartHolder.zhuangBeiPart, b);
					b = new DPSelectedItemEventArgs();
					b.ID = 1330;
					PlayZone.GlobalPlayZone.ProcessGuideRequest(b);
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

			internal void ShowGoodsTip(MouseEvent s)
			{
				GGoodIcon a = U3DExt.SafeGetComponent<GGoodIcon>(s.target);
				if (null == a)
				{
					return;
				}

				GoodsData b = icon.ItemObject as GoodsData;
				if (null == b)
				{
					return;
				}

				GoodsData c = b.Clone();
				c.GCount = 1;
				GTipServiceEx.ShowTip(icon, TipTypes.GoodsText, GoodsOwnerTypes.SysGifts, c);
			}
		}

		private sealed class ChildWindowHandler
		{
			internal GChildWindow gw;
			internal DPSelectedItemBoolEventHandler hander;

			internal void CloseWindow(GameObject e)
			{
				MainWindowRoot.Children.Remove(gw, true);
				CloseChildWindow((SpriteSL)MainWindowRoot, gw);
			}

			internal bool CloseWindowAndCancel(object x, EventArgs e)
			{
				MainWindowRoot.Children.Remove(gw, true);
				CloseChildWindow((SpriteSL)MainWindowRoot, gw);
				return true;
			}

			internal bool ConfirmAndClose(object e, DPSelectedItemEventArgs s)
			{
				if (s.ID == 0)
				{
					if (hander != null)
					{
						hander(e, s);
					}
				}
				else if (s.ID == 1)
				{
					if (hander != null)
					{
						hander(e, s);
					}
				}

				MainWindowRoot.Children.Remove(gw, true);
				CloseChildWindow((SpriteSL)MainWindowRoot, gw);
				return true;
			}
		}
	}
}
