/*
 * Handles the selection events that child windows of the play zone raise, turning each code
 * carried in DPSelectedItemEventArgs into one action: close that window, open another, or send a
 * request through GameInstance.Game. Each handler reads one or more of ID, IDType, Type, Index and
 * Flag, and codes with no branch are ignored. Some handlers close their own window first and only
 * then open the next one, so the two never overlap. Several handlers rely on part fields shared
 * across this partial class, such as m_StallPart, m_JiaoYiSuoPart, guardStatue and
 * m_ShiPinPartWindow.
 */
using UnityEngine;
using System;

using AldaRix.GameFramework;
using AldaRix.GameFramework.Logic;

using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;



using Server;
using Server.Data;

public partial class PlayZone : BasePlayZone, AldaRix.GameFramework.Logic.ISystemHelpPart
{
    #region ShengWuSystem
    private void OnShengWuSystemItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // ID -1 is the only code this window sends that needs handling here; any other ID leaves
        // the window open.
        if (e.ID == -1)
        {
            ClosseShengWuSystem();
        }
    }
    #endregion

    #region ChengJiuSystem
    private void OnChengJiuSystemItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == -1)
        {
            CloseChengJiuSystem();
        }
    }
    #endregion

    #region TianFuSystem
    private void OnTianFuSystemItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == -1)
        {
            CloseTianFuSystem();
        }
    }
    #endregion
  

    #region 摆摊
    /// <summary>
    /// The checks are separate ifs, but each tests a different ID, so at most one branch runs per
    /// event.
    /// </summary>
    private void OnStallMenuItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            CloseBaiTan();
        }
        if (e.ID == 1)
        {
            //摆摊日志
            OpenStallLog();
        }
        if (e.ID == 2)
        {
            //设置摆摊信息
            OpenStallOutLine();
        }
        // ID 502 opens the listing window with a null first argument and mode 2 while the stall
        // menu stays open.
        if (e.ID == 502)
        {
            //前往购买道具部分
            OpenWuPinShangJiaWindow(null, 2);    
        }
    }
    private void OnOtherStallItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            CloseOtherStall();
        }
    }
    private void OnWuPinShangJiaItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // ID 5 returns at once, so the window stays open and nothing else is checked.
        if (e.ID == 5)
        {
            return;
        }
        if (e.ID == 0)
        {
            CloseWuPinShangJiaWindow();
            // For ID 0 the window is closed either way; the return only matters when a stall part
            // is open.
            if (m_StallPart != null)
                return;
        }
        if (e.ID == 3)
        {
            CloseWuPinShangJiaWindow();
        }
        // ID 4 closes the listing window only when a stall part or the trading part's new stall
        // part is open; otherwise the window stays up.
        if (e.ID == 4)
        {
            if (m_StallPart != null)
                CloseWuPinShangJiaWindow();
            // m_JiaoYiSuoPart is checked before its m_StallNewPart is read, so a closed trading
            // part cannot throw here.
            if (m_JiaoYiSuoPart != null)
            {
                if (m_JiaoYiSuoPart.m_StallNewPart != null)
                    CloseWuPinShangJiaWindow();
            }
        }
    }
    
    /// <summary>
    /// Same as the handler above, but ID 4 looks only at m_StallPart and ignores the trading part.
    /// </summary>
    private void OnWuPinShangJiaCompactItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 5)
        {
            return;
        }
        if (e.ID == 0)
        {
            CloseWuPinShangJiaWindow();
            if (m_StallPart != null)
                return;
        }
        if (e.ID == 3)
        {
            CloseWuPinShangJiaWindow();
        }
        if (e.ID == 4)
        {
            if (m_StallPart != null)
                CloseWuPinShangJiaWindow();
        }
    }

    private void OnStallLogItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            CloseStallLog();
        }
    }

    private void OnStallOutLineSetItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // ID 0 closes the settings window without starting the stall.
        if (e.ID == 0)
        {
            CloseStallOutLineSet();
        }
        //开始摆摊
        if (e.ID == 2)
        {
            // If no stall part is open, ID 2 does nothing and the settings window stays open.
            if (m_StallPart != null)
            {
                //调UI，摆摊状态
                m_StallPart.SetTotalTime(m_StallOutLineSetPart.m_nOutLineTotalTime);
                m_StallPart.SetBottomBtnState(2);

                // Sends the stall name from the stall label text, with 1, to the game command that
                // opens the market.
                GameInstance.Game.SpriteOpenMarketCmd(m_StallPart.m_LblStallName.text, 1);
                CloseStallOutLineSet();
            }
        }
    }
    #endregion

    #region 图鉴

    private void OnTuJianItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            CloseTuJian();
        }
    }
    #endregion

    #region 星魂进阶
    private void OnXingHunJinJieItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // ID 1 grays the star nodes only when the role part and its XingHun part both exist, and
        // then closes the window in every case.
        if (e.ID == 1)
        {
            //进阶失败
            if (gamePayerRolePart != null)
            {
                if (gamePayerRolePart.m_XingHunPart != null)
                {
                    gamePayerRolePart.m_XingHunPart.SetStarNodeGray();
                }
            }
            CloseXingHunJinJie();
        }
    }
    #endregion

    #region 背包
    private void OnGoodsPackViewItemSelected(object s, DPSelectedItemEventArgs e)
    {

        if (e.ID == 0)
        {
            CloseGoodsPackViewWindow();
        }
    }
    #endregion

    #region 批量使用道具
    private void OnPiliangUseItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            //取消使用
            ClosePiliangUseWindow();
        }
    }
    #endregion

    #region 合服活动
    private void OnHefuhuodongItemSelected(object s, DPSelectedItemEventArgs e)
    {
        //取消
        if (e.ID == 1)
        {
            // ID 1 closes the window whatever IDType holds.
            CloseHefuhuodongWindow();
        }

        // This check does not depend on the one above: IDType 0 closes the window for any ID, and
        // only ID 105 then passes the same event args on to ProcessGuideRequest.
        if (e.IDType == 0)
        {
            this.CloseHefuhuodongWindow();
            switch (e.ID)
            {
                case 105: this.ProcessGuideRequest(e); break;
            }
        }
    }
    #endregion

    #region  SuperVipView 广告
    void OnAdendaItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // This handler tests Type, not ID; -10 passes the original sender and args to
        // UnloadAdendaView.
        if (e.Type == -10)
        {
            UnloadAdendaView(s, e);
        }
    }
    #endregion

    #region  战斥堂
    private void OnGuardStatueItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            CloseGuardStatueWindow();
        }
    }
    #endregion
    
    #region  战斥堂-妖兽图鉴
    /// <summary>
    /// Closes the guard statue window on every event, and also closes the TuJian child window when
    /// one is held.
    /// </summary>
    private void OnGuardStatueCloseRequested(object s, DPSelectedItemEventArgs e)
    {
        CloseGuardStatueWindow();
        if (m_TuJianWindow != null)
            CloseChildWindow(m_TuJianWindow);
    }
    #endregion
    
    #region  战斥堂-可用战斥列表
    private void OnAvailableSoulGuardItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // ID 0 returns after closing so the ID 1 branch is never checked.
        if (e.ID == 0)
        {
            CloseAvailableSoulGuardWindow();
            return;
        }

        if (e.ID == 1)
        {
            // ID 1 treats e.Data as GoodsData and equips the soul guard by its GoodsID through
            // guardStatue when that field is set. The list window closes whether or not
            // guardStatue exists.
            GoodsData goodsData = e.Data as GoodsData;
            if (guardStatue != null)
            {
                guardStatue.EquipSoulGuardByGoodsID(goodsData.GoodsID);
            }
            CloseAvailableSoulGuardWindow();
        }
    }
    #endregion

    #region  神石熔炼
    private void OnFluorescentDiamondItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            CloseFluorescentDiamondWindow();
        }
    }
    #endregion

    #region  星卡粉碎
    private void OnDiamondPulverizationItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            CloseDiamondPulverizationWindow();
        }
    }
    #endregion

    #region  JieRihuodong
    private void OnJieRihuodongItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 1)
        {
            CloseJieRihuodongWindow();
        }
    }
    #endregion

    #region  MergedActivityWindow
    private void OnMergedActivityItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // The merged window closes on every event before the ID is read, so an ID with no branch
        // here just closes it.
        CloseMergedActivityWindow();
        if (e.ID == 0)
        {
            OpenJieRihuodongWindow();
        }
        else if (e.ID == 1)
        {
            // For IDs 1, 12, 13, 122 and 123 the check runs with (true, false), and ID 5 uses
            // (true, true). When the check returns true, the handler returns with the merged
            // window already closed and nothing new opened.
            if (Global.IsOperateUnPermitInKuaFuMapCheck(true, false))
            {
                return;
            }
            OpenWelfareWindow();
        }
        else if (e.ID == 2)
        {
            OpenTuiGuangWindow();
        }
        else if (e.ID == 3)
        {
            OpenZhuanXiangHuodongWindow();
        }
        else if (e.ID == 4)
        {
            OpenOlympicsWindow();
        }
        else if (e.ID == 5)
        {
            if (Global.IsOperateUnPermitInKuaFuMapCheck(true, true))
            {
                return;
            }
            OpenAoYunDaTiWindow();
        }
        else if (e.ID == 6)
        {
            OpenYiYuanGouPartWindow();
        }
        else if (e.ID == 7)
        {
            OpenXingYunYiYuanPartWindow();
        }
        else if (e.ID == 8)
        {
            OpenEveryDayHuodongWindow();
        }
        else if (e.ID == 9)
        {
            // The arguments 0 here and 1 for OpenZhuTiFuWindow below are passed through unchanged.
            OpenJiYuanHuoDongWindow(0);
        }

        else if (e.ID == 10)
        {
            OpenZhuTiFuWindow(1);
        }
        else if (e.ID == 11)
        {
            OpenEveryDayFanLiWindow();
        }
        else if (e.ID == 12)
        {
            if (Global.IsOperateUnPermitInKuaFuMapCheck(true, false))
            {
                return;
            }
            OpenCaiShuZiWindow();
        }
        else if (e.ID == 13)
        {
            if (Global.IsOperateUnPermitInKuaFuMapCheck(true, false))
            {
                return;
            }
            OpenCaiDaXiaoWindow();
        }
        else if (e.ID == 122)
        {
            if (Global.IsOperateUnPermitInKuaFuMapCheck(true, false))
            {
                return;
            }
            ShowTeQuanActivityMainPartWind();
        }
        else if (e.ID == 123)
        {
            if (Global.IsOperateUnPermitInKuaFuMapCheck(true, false))
            {
                return;
            }
            OpenHuiGuiHuoDongWindow();
        }
    }
    #endregion

    #region  推广
    private void OnTuiGuangItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            CloseTuiGuangWindow();
        }
        else if (e.ID == 1)
        {
            // ID 1 opens the share window with false and leaves the TuiGuang window open.
            ShowShareWindow(false);
        }
    }
    #endregion


    #region QiRiKuangHuanMerged 七日狂欢

    private void OnQiRiKuangHuanMergedItemSelected(object s, DPSelectedItemEventArgs e)
    {
       // As with the merged activity window, this window closes first and then IDs 0 to 4 each
       // open one target window; other IDs only close it.
       CloseQiRiKuanghaunMergedActivityWindow();
        if (e.ID == 0)
        {
            OpenServerActiveWindow();
        }
        else if (e.ID == 1)
        {
            OpenHefuhuodongWindow();
        }
        else if (e.ID == 2)
        {
            OpenQiRiKuangHuanWindow();
        }
        else if (e.ID == 3)
        {
            OpenGrowFundWindow();
        }
        else if (e.ID == 4)
        {
            OpenIDBindingWindow();
        }
    }
    #endregion


    #region QiRiKuangHuan 七日狂欢
    private void OnQiRiKuangHuanItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 1)
        {
            CloseQiRiKuangHuanWindow();
        }
    }
    #endregion
    
    #region WolfSoulField 狼魂之场
    //奖励
    private void OnWolfSoulFieldAwardItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // The WolfSoulField windows use -10 as their close code, not 0.
        if (e.ID == -10)
        {
            ColseWolfSoulFieldAwardWindow();
        }
    }

    //攻略
    private void OnWolfSoulFieldAttackItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == -10)
        {
            CloseWolfSoulFieldAttackWindow();
        }
    }

    //整体界面
    private void OnWolfSoulFieldWorldItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == -10)
        {
            CloseWolfSoulFieldWorldWindow();
        }
    }

    private void OnWolfSoulFieldCityInfoItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == -10)
        {
            CloseWolfSoulFieldCityInfoWindow();
        }
    }
    #endregion

    #region LangHunLingYuResult 狼魂领域
    private void OnLangHunLingYuResultItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 1)
        {
            CloseLangHunLingYuResultWindow();
        }
    }
    #endregion


    #region SoulCometStone 魂彗星
    private void OnSoulCometStoneGroupItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            CloseSoulCometStoneGroupWindow();
        }
    }
    #endregion

    #region GrowFund 成长基金
    private void OnGrowFundItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == -10)
        {
            CloseGrowFundWindow();
        }
    }
    #endregion


    #region ZhuanXiangHuoDong
    private void OnZhuanXiangItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            CloseZhuanXiangHuodongWindow();
        }
        else if (e.ID == 1)
        {
            // ID 1 asks for the reward named by e.Flag and keeps the window open so more rewards
            // can be claimed.
            GameInstance.Game.GetZhuanXiangReward(e.Flag);
        }
    }
    #endregion

    #region EveryDayHuodongWindow
    private void OnEveryDayHuodongItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            CloseEveryDayHuodongWindow();
        }
        else if (e.ID == 1)
        {
            // Same pattern as ZhuanXiang: ID 1 requests the reward for e.Flag and leaves the
            // window open.
            GameInstance.Game.GetEveryDayReward(e.Flag);
        }
    }
    #endregion

    #region YiYuanGou
    private void OnYiYuanGouItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            CloseYiYuanGouWindow();
        }
    }
    private void OnXingYunYiYuanItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            CloseXingYunYiYuanWindow();
        }
    }
    #endregion



    #region 元素觉醒
    private void OnYuanSuJueXingUpLevelItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 1)
        {
            CloseYuanSuJueXingUpLevelWindow();
        }
        if (e.ID == 2)
        {
            // ID 2 closes the up-level window before opening the main YuanSuJueXing window with
            // false and -1, so the two are never open together.
            CloseYuanSuJueXingUpLevelWindow();
            OpenYuanSuJueXingWindow(false, -1);

        }
    }
    #endregion

    #region  FriendFuMo 好友附魔
    private void OnFriendFuMoItemSelected(object sender, DPSelectedItemEventArgs e)
    {
        // This handler tests Type. 0 only closes, and 1 shows the Lianlu window with 13 and 0
        // before closing this one.
        if (e.Type == 0)
        {
            // 关闭窗口
            this.CloseFriendFuMoWindow();
        }
        else if ((e.Type == 1))
        {
            this.ShowLianluWindow(13, 0);
            this.CloseFriendFuMoWindow();
        }
    }
    #endregion

    #region RidePetLieQu 坐骑、宠物猎取
    private void OnJingLingCangKuItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 10)
        {
            // ID 10 opens the JingLingCangKu window in horseCangKu mode.
            ShowJingLingCangKuWindow(false, false, BaoGuoMode.horseCangKu);
        }
        else if (e.ID == 11)
        {
            // ID 11 builds a new event carrying only ID 1536 and passes it to the global play
            // zone's guide handler.
            GlobalPlayZone.ProcessGuideRequest(new DPSelectedItemEventArgs() { ID = 1536 });
        }
    }

    private void OnRidePetItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // The Type checks and the ID check are separate ifs, so one event can trigger more than
        // one branch. For example, Type 0 with ID 1 opens the storage window and then closes the
        // LieQu part.
        if (e.Type == 3)//跳转到商城
        {
            GlobalPlayZone.ShowMallWindow(false, 0, 2);
        }
        if (e.Type == 2)
        {
            // Type 2 needs e.Data to be a GGoodIcon whose ItemObject is GoodsData; if either cast
            // fails, nothing happens.
            GGoodIcon goodIcon = e.Data as GGoodIcon;
            if (goodIcon != null)
            {
                GoodsData goodsdata = goodIcon.ItemObject as GoodsData;
                if(goodsdata != null)
                {
                    GTipServiceEx.ShowTip(goodIcon, TipTypes.GoodsText, GoodsOwnerTypes.SysGifts, goodsdata);
                    // The close callback is set after the tip is shown, so closing this tip calls
                    // OnRidePetGoodsTipClosed.
                    GTipServiceEx.CloseHander = OnRidePetGoodsTipClosed;

                    //运动特效
                    m_RidePetLieQuPart.ActiveAnimation(false);
                }
            }
        }
        if (e.ID == 1)
        {
            ShowJingLingCangKuWindow(false, false, BaoGuoMode.horseCangKu);
        }
        if (e.Type == 0)
        {
            CloseRidePetLieQuPartWindow();
        }
    }

    #endregion
    
    #region FuBenTiaoZhuanPart

    private void OnFuBenTiShiItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // Closes the window for any event, whatever its codes.
        CloseFuBenTiShiPartWindow();
    }

    #endregion
    #region  Olympics
    private void OnOlympicsItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.ID == 0)
        {
            CloseOlympicsWindow();
        }
    }
    #endregion

    #region   视频播放界面
    /// <summary>
    /// Matches a (sender, EventArgs) callback that returns bool, and always returns true.
    /// </summary>
    private bool ReleaseShiPinPart(object s, System.EventArgs e)
    {
        if (m_ShiPinPartWindow != null)
        {
            // The Unity object held in m_ShiPinPart is destroyed only when a window is held. Both
            // fields are then set to null, so a second call finds no window and does nothing.
            UnityEngine.Object.Destroy(m_ShiPinPart);
            m_ShiPinPart = null;
            CloseChildWindow(m_ShiPinPartWindow);
            m_ShiPinPartWindow = null;
        }
        return true;
    }
    #endregion

    #region  视频播放界面
    private void OnShiPinPartItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // This handler and the ones after it close their window when IDType is 0.
        if (e.IDType == 0)
        {
            CloseShiPinPart();
        }
    }
    #endregion

    #region  神器系统
    private void OnShenQiSystemItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.IDType == 0)
        {
            CloseShenQiSystemPart();
        }
    }

    private void OnShenQiPropertyItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.IDType == 0)
        {
            CloseShenQiPropertyPart();
        }
    }
    #endregion

    #region  军团采集部分
    private void OnArmyCaiJiItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.IDType == 0)
        {
            CloseArmyCaiJiPart();
        }
    }
    #endregion

    #region  军团红包发送部分
    private void OnZhanMengHongBaoItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.IDType == 0)
        {
            CloseZhanMengHongBaoPart();
        }
    }
    #endregion

    #region  军团拆红包界面
    private void OnChaiHongBaoItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.IDType == 0)
        {
            CloseChaiHongBaoPart();
        }
    }
    #endregion

    #region  战盟红包详情界面
    private void OnHongBaoDetailsItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.IDType == 0)
        {
            CloseHongBaoDetailsPart();
        }
    }
    #endregion

    #region   妖赛boss召唤界面
    private void OnYaoSaiCallBossItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.IDType == 0)
        {
            CloseYaoSaiCallBossPart();
        }
    }
    #endregion

    #region  妖赛boss的排行信息的界面
    private void OnYaoSaiBossInfoItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.IDType == 0)
        {
            CloseYaoSaiBossInfoPart();
        }
    }
    #endregion

    #region  日常任务提示界面
    private void OnDialyTaskAlertItemSelected(object s, DPSelectedItemEventArgs e)
    {
        if (e.IDType == 0)
        {
            CloseDialyTaskAlertPart();
        }
    }
    #endregion

    #region  战盟设置的部分
    private void OnArmyGroupCreatItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // This handler switches on e.Index. Index 0 closes the create part and returns.
        if (e.Index == 0)
        {
            CloseArmyGroupCreatPart();
            return;
        } 
        
        if (e.Index == 2)
        {           
            // Index 2 shows the list of type ArmyGroupList and leaves the create part open
            // underneath.
            ShowArmyGroupListPart(ArmyGropListPart.ArmyGroupListType.ArmyGroupList);
            return;
        }
        if (e.Index == 10)
        {
            // Index 10 acts only when ID is also 10: it closes the create part and then shows the
            // army group part.
            if (e.ID == 10)
            {
                CloseArmyGroupCreatPart();
                ShowArmyGroupPart();
            }

        }
      

    }
    #endregion


    #region  战盟列表信息部分
    private void OnArmyGroupListItemSelected(object s, DPSelectedItemEventArgs e)
    {
        // For Index 0, Flag 1 shows the create part first and then closes the list, so the create
        // part takes its place. Any other Flag just closes the list.
        if (e.Index == 0)
        {
            if (e.Flag == 1)
            {
                ShowArmyGroupCreatPart();
            }
            CloseArmyGroupListPart();
            return;
        }
        else if (e.Index == 44)
        {
            // Index 44 opens the chat box in mode 4 with e.Title, and only when the title is not
            // null or empty.
            if (!string.IsNullOrEmpty(e.Title))
            {
                ShowGameChatBoxWindow(4, e.Title);
            }
            
        }
    }
    #endregion
}
