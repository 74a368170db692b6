using System;
using System.Collections.Generic;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using UnityEngine;

// The parts of the main screen's activity, stall, settings, marriage and relic windows (PlayZone.ActivityIcons.cs,
// PlayZone.ActivityHandlers.cs): each shows its window and gives the player's choices to DPSelectedItem.

public class MeiriHaoliPart : SelectablePart { }
public class JieriHuodongPart : SelectablePart { }
public class HefuHuikuiPart : SelectablePart { }
public class DengluChoujiangPart : SelectablePart { }
public class ChongzhiFanliPart : SelectablePart { }
public class HuiKuiHuodongPart : SelectablePart { }
public class WeiDuanHaoLiPart : SelectablePart { }
public class ZaDanPart : SelectablePart { }
public class DengluDaliPart : SelectablePart { }
public class AutoPart : SelectablePart { }
public class FuhuoPart : SelectablePart { }
public class ReconnectionPart : SelectablePart { }
public class BuyRingPart : SelectablePart { }
public class LoveFuBenPart : SelectablePart { }
public class ArenaResultPart : SelectablePart { }
public class ZhanMengLianSaiCompetitionResultPart : SelectablePart { }
public class SharePart : SelectablePart { }
public class InvitePart : SelectablePart { }
public class XuanFuPart : SelectablePart { }
public class QiFuShuoMingPart : SelectablePart { }
public class BianQiangPart : SelectablePart { }
public class OtherStallPart : SelectablePart { }
public class WuPinShangJiaPart : SelectablePart { }
public class StallLogPart : SelectablePart { }
public class XingHunJinJiePart : SelectablePart { }
public class GoodsPackViewPart : SelectablePart { }
public class PiliangUsePart : SelectablePart { }
public class AdendaView : SelectablePart { }
public class DiamondPulverizationPart : SelectablePart { }
public class QiRiKuanghaunMergedActivityPart : SelectablePart { }
public class WolfSoulFieldAwardPart : SelectablePart { }
public class WolfSoulFieldAttackPart : SelectablePart { }
public class WolfSoulFieldWorldPart : SelectablePart { }
public class WolfSoulFieldCityInfoPart : SelectablePart { }
public class SoulCometStoneGroupPart : SelectablePart { }
public class YuanSuJueXingPart : SelectablePart { }
public class YuanSuJueXingUpLevelPart : SelectablePart { }
public class FriendFuMoPart : SelectablePart { }
public class ShenQiPropertyPart : SelectablePart { }
public class ArmyCaiJiPart : SelectablePart { }
public class ZhanMengHongBaoPart : SelectablePart { }
public class ChaiHongBaoPart : SelectablePart { }
public class HongBaoDetailsPart : SelectablePart { }
public class YaoSaiCallBossPart : SelectablePart { }
public class YaoSaiBossInfoPart : SelectablePart { }
public class DialyTaskAlertPart : SelectablePart { }

/// <summary>The first world: a window over the whole screen; closing it cleans up the windows it opened.</summary>
public class FirstWorldPart : SelectablePart
{
    public void CleanUpChildWindows()
    {
        // Going from the end keeps the remaining indices valid if Close takes the window out of
        // Container.
        for (int i = Container.Count - 1; i >= 0; i--)
            if (Container[i] is GChildWindow)
                ((GChildWindow)Container[i]).Close();
    }
}

/// <summary>The role's stall: its name and the time it stalls for (a line in hours).</summary>
public class StallPart : SelectablePart
{
    public UILabel m_LblStallName;
    /// <summary>
    /// Each stall owns its own time line, which is added to its container once.
    /// </summary>
    private readonly TextBlock totalTimeText = new TextBlock { Name = "StallTime" };

    public StallPart()
    {
        m_LblStallName = gameObject.AddComponent<UILabel>();
        m_LblStallName.text = Global.Data.roleData.RoleName + Global.GetLang("的摊位");
        Container.Children.Add(totalTimeText);
    }

    public void SetTotalTime(int totalTime)
    {
        // Integer division drops the remainder: 5400 seconds shows 1 hour, and anything under 3600
        // shows 0.
        totalTimeText.Text = totalTime / 3600 + Global.GetLang("小时");
    }

    public void SetBottomBtnState(int state)
    {
    }
}

/// <summary>The stall's outline: how long the role stalls (seconds), from the hours the player types into its box.</summary>
public class StallOutLineSetPart : SelectablePart
{
    private readonly TextBlock hoursBox = new TextBlock { Name = "OutLineHours" };

    public StallOutLineSetPart()
    {
        Container.Children.Add(hoursBox);
    }

    public int m_nOutLineTotalTime
    {
        // Each hour typed counts as 3600 seconds: "2" gives 7200. Above 596523 hours the int
        // product overflows.
        get { return Global.SafeConvertToInt32(hoursBox.Text) * 3600; }
    }
}

/// <summary>The exchange: its new stall page once opened.</summary>
public class JiaoYiSuoPart : SelectablePart
{
    public StallPart m_StallNewPart;
}

/// <summary>The star soul page of the role's window.</summary>
public class XingHunPart
{
    /// <summary>Greys the star nodes: the page draws none.</summary>
    public void SetStarNodeGray()
    {
    }
}

/// <summary>The date picker: the day the player types into its box (year-month-day).</summary>
public class SelectDatePart : SelectablePart
{
    private readonly TextBlock dateBox = new TextBlock { Name = "Date" };

    public SelectDatePart()
    {
        Container.Children.Add(dateBox);
    }

    private DateTime Date
    {
        // Every call parses the box again. Text that is not a date in the invariant culture throws
        // FormatException.
        get { return DateTime.Parse(dateBox.Text, System.Globalization.CultureInfo.InvariantCulture); }
    }

    public int GetYear() { return Date.Year; }
    public int GetMonth() { return Date.Month; }
    public int GetDay() { return Date.Day; }
}

/// <summary>The guard statue: its list of the available soul guards; equipping a soul guard sends it to the server.</summary>
public class GuardStatuePart : SelectablePart
{
    public GuardStatuePart()
    {
        TextBlock available = new TextBlock { Name = "AvailableSoulGuards", Text = Global.GetLang("可用战斥列表") };
        available.MouseLeftButtonUp = (s, e) => PlayZone.GlobalPlayZone.ShowAvailableSoulGuardWindow();
        Container.Children.Add(available);
    }

    /// <summary>Equips the role's goods of that GoodsID.</summary>
    public void EquipSoulGuardByGoodsID(int goodsID)
    {
        // The first of the role's goods with that GoodsID is used. If the role has none, Find
        // returns null and .Id throws NullReferenceException.
        GameInstance.Game.SpriteModGoods(1, Global.Data.roleData.GoodsDataList.Find(g => g.GoodsID == goodsID).Id, goodsID, 1, 0, 1, 0, "");
    }
}

/// <summary>The available soul guards, the goods of the role's bag a line each: a choice's Data, the goods' name, picks its goods.</summary>
public class AvailableSoulGuardPart : SelectablePart
{
    /// <summary>
    /// The field initializer runs before the constructor, so Guards is filled when ShowLines reads
    /// it. The list is taken once; later bag changes do not show here.
    /// </summary>
    public List<Server.Data.GoodsData> Guards = Global.Data.roleData.GoodsDataList.FindAll(g => g.Using == 0);

    public AvailableSoulGuardPart()
    {
        ShowLines(Guards.ConvertAll(g => ConfigGoods.GetGoodsName(g.GoodsID)).ToArray());
    }

    public DPSelectedItemEventArgs Pick(DPSelectedItemEventArgs e)
    {
        e.Data = Named(Guards, g => ConfigGoods.GetGoodsName(g.GoodsID), e.Data);
        return e;
    }
}

/// <summary>The army list: which list it shows.</summary>
public class ArmyGropListPart : SelectablePart
{
    public enum ArmyGroupListType
    {
        ArmyGroupList,
        ArmyGroupJingYing,
        ShenQingLst,
        AllArmyGroupList,
    }

}

/// <summary>The system settings: a check box for each setting (its ID), showing the saved value.</summary>
public class SystemSettingPart : SelectablePart
{
    public void AddCheckBox(int id, string label, bool check)
    {
        GCheckBox box = new GCheckBox { Name = "Setting" + id, Label = Global.GetLang(label), Check = check };
        // Each handler keeps its own box and id, so a click reports the setting of the box
        // clicked.
        box.MouseLeftButtonUp += (s, e) => DPSelectedItem(box, new DPSelectedItemEventArgs { ID = id });
        // Boxes stack 20 apart in the order added: the third box sits at 40.
        Canvas.SetTop(box, Container.Children.Count * 20);
        Container.Children.Add(box);
    }
}

public class GooglePart : SelectablePart { }
public class NPCDialogMobaiPart : SelectablePart { }
public class YijianChushouPart : SelectablePart { }
public class DigTreasureByYaoShiPart : SelectablePart { }
public class SkillPart : SelectablePart { }
public class HorsePart : SelectablePart { }
public class PetPart : SelectablePart { }
public class ChatEmotionContainerPart : SelectablePart { }
public class WorldNavigationPart : SelectablePart { }
public class FeedbackPart : SelectablePart { }
public class SetSecondPasswordPart : SelectablePart { }
public class SecondPasswordOptionsPart : SelectablePart { }
/// <summary>Another role's attributes as lines: its name opens the menu of what to do with the role.</summary>
public class OtherAttributePart : SelectablePart
{
    public void ShowRole(Server.Data.RoleData role)
    {
        TextBlock name = new TextBlock { Name = "OtherRoleName", Text = role.RoleName };
        // Clicking the name opens the role menu.
        name.MouseLeftButtonUp = (s, e) => PlayZone.GlobalPlayZone.ShowOtherRolePopupMenu();
        Container.Children.Add(name);
        Container.Children.Add(new TextBlock { Text = Global.GetLang("等级") + " " + role.Level });
        TextBlock reborn = new TextBlock { Name = "OtherRebornAttribute", Text = Global.GetLang("轮回属性") };
        reborn.MouseLeftButtonUp = (s, e) => PlayZone.GlobalPlayZone.ShowOtherRebornAttributeWindow();
        Container.Children.Add(reborn);
    }
}

/// <summary>The VIP window's part: destroyed with its window.</summary>
public class VIPPart : SelectablePart
{}

/// <summary>The team box: the member chosen (its name, typed into its box) for a private chat.</summary>
public class TeamGroupBox : SelectablePart
{
    public TextBox RoleNameBox;
    public int MemberNum;

    public TeamGroupBox()
    {
        RoleNameBox = new TextBox { Name = "TeamRoleName" };
        Container.Children.Add(RoleNameBox);
    }

    public string RoleName
    {
        get { return RoleNameBox.text; }
    }
}

/// <summary>The main quick bar: a newly learned skill flies into its slot.</summary>
public class QuickBar : SelectablePart
{
    /// <summary>A skill put into the slot for a while (its ID), until the bar is reset.</summary>
    public void AddTempSkill(int index, int skillID)
    {
        TextBlock skill = new TextBlock { Name = "TempSkill" + index, Text = Global.GetLang("技能") + skillID };
        // Slots are 40 apart: index 3 sits at 120.
        Canvas.SetLeft(skill, index * 40);
        Container.Children.Add(skill);
    }

    public void ResetSkillBar()
    {
        // Clearing takes away every child, temporary skills included.
        Container.Children.Clear();
    }

    public void NewSkillAnimation(Canvas root, int skillID, int index, int magicType, int x, int y)
    {
        TextBlock skill = new TextBlock { Name = "Skill" + index, Text = Global.GetLang("技能") + skillID };
        // The skill is placed on the root canvas given, offset from (x, y) by its slot.
        Canvas.SetLeft(skill, x + index * 40);
        Canvas.SetTop(skill, y);
        root.Children.Add(skill);
    }
}

public class ArmyGroupRenWuPart : SelectablePart { }
public class XingyunChoujiangPart : SelectablePart { }
public class XingyunChoujiangAwardPart : SelectablePart { }
public class YaoSaiJingLingBattleAwardsPart : SelectablePart { }
public class GetShenShiPart : SelectablePart { }
public class PeiDaiShenShiPart : SelectablePart { }
public class KuaFuPlunderPart : SelectablePart { }
public class KuaFuPlunderSeverListPart : SelectablePart { }
public class KuaFuPlunderBiddingPart : SelectablePart { }
public class KuaFuPlunderServerInFPart : SelectablePart { }
public class ActivityCommonShiPinPreviewPart : SelectablePart { }
public class KuaFuPlunderAwardPart : SelectablePart { }
public class RecyclePart : SelectablePart { }
public class CompetitionResultPart : SelectablePart { }
public class ShiLiSelectPart : SelectablePart { }
public class ShiLiZhengDuoPart : SelectablePart { }
public class ShiLiMiDongMainPart : SelectablePart { }
public class ShiLiMiDongRewardPart : SelectablePart { }
public class ShiLiMiDongChoseFightPart : SelectablePart { }
public class PataPassPart : SelectablePart { }
public class AngelTempleGuWuPart : SelectablePart { }
public class MingXiangAwardBar : SelectablePart { }
public class KuafuDaojishiPart : SelectablePart { }
public class FortressPart : SelectablePart { }
public class ChongShengYinJiPart : SelectablePart { }
public class ChongShengLianLuPart : SelectablePart { }
public class RebirthRankPart : SelectablePart { }
public class MoShenMiBaoPart : SelectablePart { }

/// <summary>The army: its page of the requests to join.</summary>
public class ArmyGroupPart : SelectablePart
{
    public void ShowArmyGroupShenQingLieBiaoPart()
    {
        PlayZone.GlobalPlayZone.ShowArmyGroupListPart(ArmyGropListPart.ArmyGroupListType.ShenQingLst);
    }
}

/// <summary>The rebirth prompt: its box of not telling again.</summary>
public class ZhuanShengPromptPart : SelectablePart
{
    public GCheckBox zhuanShengPrompting;

    public ZhuanShengPromptPart()
    {
        // The box starts from the saved setting.
        zhuanShengPrompting = new GCheckBox { Name = "ZhuanShengPrompting", Label = Global.GetLang("不再提示"), Check = Global.Data.ZSPSetting.DontPromptingZhuanSheng };
        Container.Children.Add(zhuanShengPrompting);
    }
}

/// <summary>The hint queue's icon: it tells that the role can be reborn, until the player asks not to be told.</summary>
public class HintQueueIcon : SelectablePart
{
    private readonly TextBlock text = new TextBlock { Text = Global.GetLang("转生提示") };

    public HintQueueIcon()
    {
        Container.Children.Add(text);
    }

    public void OnLevelChanged()
    {
        // The icon shows only while the player has not asked to stop the prompt.
        Visibility = !Global.Data.ZSPSetting.DontPromptingZhuanSheng;
    }
}

/// <summary>A menu: its entries call back with the entry clicked; Tag is what the menu is about (a role's name).</summary>
public class GMenuPart : SelectablePart
{
    public object Tag;

    public GMenuItem AddItem(string text, int id, System.EventHandler clicked)
    {
        GMenuItem item = new GMenuItem { Name = text, Text = Global.GetLang(text), MenuItemID = id };
        // The handler passes the item itself as the sender, so one handler can serve several
        // entries.
        item.MouseLeftButtonUp = (s, e) => clicked(item, System.EventArgs.Empty);
        // Entries stack 20 apart in the order added.
        Canvas.SetTop(item, Container.Children.Count * 20);
        Container.Children.Add(item);
        return item;
    }
}

/// <summary>An entry of a menu.</summary>
public class GMenuItem : TextBlock
{
    public int MenuItemID;
}

/// <summary>A window with neither title nor border: a pop-up menu.</summary>
public class NoBorderWindow : GChildWindow { }

/// <summary>The cash management: its close button.</summary>
public class SaveGetMoneyPart : SelectablePart
{
    public TextBlock close;

    public SaveGetMoneyPart()
    {
        close = new TextBlock { Name = "close", Text = Global.GetLang("关闭") };
        Container.Children.Add(close);
    }
}

/// <summary>The team requests, a line each (an answered one leaves): closing refuses those not answered; a choice's Tag, the role's name, picks its request.</summary>
public class Team_Part_Request : SelectablePart
{
    public System.Collections.Generic.List<TeamUIItem> Requests = new System.Collections.Generic.List<TeamUIItem>();

    public void AddRequest(TeamUIItem request)
    {
        Requests.Add(request);
        Container.Children.Add(new TextBlock { Text = request.OtherRoleName });
    }

    public DPSelectedItemEventArgs Pick(DPSelectedItemEventArgs e)
    {
        e.Tag = Named(Requests, r => r.OtherRoleName, e.Tag);
        // Only IDType 1 or 2 answers a request. Remove returns false for a Tag that is not a
        // listed request, and then the lines are left as they are.
        if ((e.IDType == 1 || e.IDType == 2) && Requests.Remove(e.Tag as TeamUIItem))
            ShowLines(Requests.ConvertAll(r => r.OtherRoleName).ToArray());
        return e;
    }

    public void RefuseAllRequest()
    {
        // Each request gets a refusal before the list is cleared. Clearing inside the foreach
        // would throw.
        foreach (TeamUIItem request in Requests)
            AldaRix.GameEngine.Network.GameInstance.Game.SpriteTeam(5, request.OtherRoleID, 0);
        Requests.Clear();
    }
}

public class ViewExceptionPart : SelectablePart { }

/// <summary>The tracked task's info: its heartbeat refreshes it while it shows.</summary>
public class TrackingTaskInfoPart : SelectablePart
{
    /// <summary>Stops the heartbeat refreshing the info: nothing refreshes it here.</summary>
    public void StopHeart()
    {
    }
}

/// <summary>The system help shown over the screen.</summary>
public class SystemHelpPart : SelectablePart
{}

/// <summary>The refining: hiding it tells it to stop.</summary>
public class TiLianPart : SelectablePart
{
    /// <summary>Tells the refining it is hidden: it has nothing running to stop.</summary>
    public void NotifyHide()
    {
    }
}

/// <summary>The treasure dig: choice 0 digs (opens its goods pack, 0), 1 takes the goods dug; goods dug and not taken keep it open.</summary>
public class DigTreasurePart : SelectablePart
{
    public int GoodsNotTaken;

    public bool CanGetwaBaoGoods()
    {
        // The part stays open while goods dug are still not taken.
        return GoodsNotTaken > 0;
    }

    public void OnSelected(object s, DPSelectedItemEventArgs e)
    {
        // Choice IDs other than 0 and 1 do nothing.
        if (e.ID == 0)
            GameInstance.Game.SpriteClickOnGoodsPack(0, 1);
        else if (e.ID == 1)
            GameInstance.Game.SpriteGetThing(0, -1);
    }

    /// <summary>The goods dug and not yet taken (the server's), a line each.</summary>
    public void ShowGoods(List<Server.Data.GoodsData> goods)
    {
        // The count comes from the server's list, so it matches the lines shown.
        GoodsNotTaken = goods.Count;
        ShowLines(goods.ConvertAll(g => ConfigGoods.GetGoodsName(g.GoodsID)).ToArray());
    }
}

public class PortableRebornBagPart : SelectablePart { }
public class JiFenHuiShouPart : SelectablePart { }
public class ToubaoPart : SelectablePart { }
public class TeamOptionPart : SelectablePart { }
public class BattleHintPart : SelectablePart { }
public class ArenaBattleHintPart : SelectablePart { }
public class ChengJiuAwardPart : SelectablePart { }
public class ShouChongDaLiPart : SelectablePart { }
public class JiqinHuikuiPart : SelectablePart { }
public class YueduDazhunpanPart : SelectablePart { }

public class OtherRebornAttributePart : SelectablePart { }
public class PlayerTradingPart : SelectablePart { }
public class XingYunExchangePart : SelectablePart { }
public class XingYunZhiDuiHuanPart : SelectablePart { }
public class FamilyListPart : SelectablePart { }
public class FamilyCreatePart : SelectablePart { }
public class FamilyHuangChengPart : SelectablePart { }
public class ShenDianPart : SelectablePart { }

/// <summary>A part that works on goods for a while (forging, enhancing): its window stays while it works.</summary>
public class WorkingPart : SelectablePart
{
    public bool Forging;
    public string GoodsName;

    /// <summary>A choice of IDType 0 names the role's goods (its ID) to work on: the server is asked to change it and
    /// the part works on the goods of that name until it answers.</summary>
    public DPSelectedItemEventArgs Ask(DPSelectedItemEventArgs e)
    {
        // Nothing is sent, and e comes back unchanged, when IDType is not 0 or the role has no
        // goods with that ID.
        Server.Data.GoodsData goods = e.IDType == 0 ? Global.Data.roleData.GoodsDataList.Find(g => g.Id == e.ID) : null;
        if (goods != null)
        {
            Forging = true;
            GoodsName = ConfigGoods.GetGoodsName(goods.GoodsID);
            // Operation 3 sends the goods' own place, count and bag slot as they stand.
            GameInstance.Game.SpriteModGoods(3, goods.Id, goods.GoodsID, goods.Using, goods.Site, goods.GCount, goods.BagIndex, "");
        }
        return e;
    }

    public bool Enchancing
    {
        // Enchancing always reads the same flag as Forging.
        get { return Forging; }
    }
}

public class ForgePart : WorkingPart { }
public class SubForgePart : WorkingPart { }
public class EnhancePart : WorkingPart { }
public class TianShengXiLianPart : WorkingPart { }
public class ZhuangBeiChuanChengPart : WorkingPart { }
/// <summary>The family requests and invitations, a line each: a choice's Tag, the role's name, picks its request.</summary>
public class Family_Part_Request : SelectablePart
{
    public List<BangHuiUIItem> Requests = new List<BangHuiUIItem>();

    public void AddRequest(BangHuiUIItem request)
    {
        Requests.Add(request);
        Container.Children.Add(new TextBlock { Text = request.OtherRoleName + " " + request.BHName });
    }

    public DPSelectedItemEventArgs Pick(DPSelectedItemEventArgs e)
    {
        // Only the Tag changes; the requests stay listed.
        e.Tag = Named(Requests, r => r.OtherRoleName, e.Tag);
        return e;
    }
}

/// <summary>A goods pack on the ground: its ID.</summary>
public class GetThingPart : SelectablePart
{
    public int AutoID;
}

/// <summary>The family: its details (the level of its flag).</summary>
public class FamilyPart : SelectablePart
{
    public Server.Data.BangHuiDetailData MyBangHuiDetailData;
}

/// <summary>The family's territory: the flag's update window waits until it shows.</summary>
public class FamilyLingdiPart : SelectablePart
{
    public bool DelayShowFlagUpdateWindow;
}

public class FuBenSelectPart : SelectablePart { }

/// <summary>A dungeon cleared: its scores.</summary>
public class FuBenPassPart : SelectablePart
{
    public Server.Data.FuBenTongGuanData Data;
}

/// <summary>The wizard's panel: what it shows (goods that raise the fighting power, or a new achievement).</summary>
public class SystemWizardPartMU : SelectablePart
{
    public int GoodsDbID;
    public int ZhanLiUp;
    public string NewChengJiuName;
    public int GoodsCount;

    public void InitPartData(int type)
    {
        Container.Children.Clear();
        // Type 5 shows the fighting-power text followed by ZhanLiUp, so 120 gives that text then
        // "120". Any other type shows the achievement name and " x" with the count.
        Container.Children.Add(new TextBlock { Text = type == 5 ? Global.GetLang("战力提升") + ZhanLiUp : NewChengJiuName + " x" + GoodsCount });
    }
}

/// <summary>A 3D model shown in the UI (the role's, its mount's).</summary>
public class Modal3DShow : UnityEngine.MonoBehaviour { }

/// <summary>An emblem: its level and star.</summary>
public class EmblemStarVO
{
    public int ID;
    public int EmblemLevel;
    public int EmblemStar;
}

/// <summary>The leader (the player's role) on the map, in world units.</summary>
public static class LeaderInfo
{
    public static UnityEngine.Vector3 LeaderPos
    {
        // Map units are a hundredth of a world unit: PosX 2550 gives x 25.5. PosY becomes z, and y
        // is always 0.
        get { return new UnityEngine.Vector3(Global.Data.roleData.PosX / 100f, 0, Global.Data.roleData.PosY / 100f); }
    }
}

public static class ConvertExt
{
    public static int SafeConvertToInt32(string text)
    {
        return text.SafeToInt32(0);
    }

    /// <summary>The text of the string table (LangKeys) of that ID.</summary>
    public static string ToLangString(this int id)
    {
        // An ID not in the string table throws KeyNotFoundException.
        return Accessors.LangKeys.GetString(id);
    }
}
