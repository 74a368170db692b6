/*
 * Shows a wrapping grid of small icons, one per buffer entry of the current role that passes
 * Global.IsLittleBuffer, each with a running cooldown overlay. RefreshDataList feeds every entry
 * of the role's BufferDataList through RefreshData, which updates the matching icon or adds a new
 * one, then prunes expired ones. The boxIcons list and Container.Children hold the same items, so
 * every add or remove touches both and is followed by RepositionIcons. The control hides itself
 * once no icons remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using AldaRix.GameEngine;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameEngine.Logic;

using Server.Data;
using Server.Tools;

/// <summary>
/// Icons are matched to buffers by GIcon.ItemCode, which holds the BufferID.
/// </summary>
public class DBSkillBufferBox : UserControl
{
    public DBSkillBufferBox()
    {
        boxIcons = new List<DBBufferBoxItem>();
    }

    public List<DBBufferBoxItem> boxIcons { get; set; }

    private string GetIconID(int bufferID)
    {
        // Maps the six listed buffer types to their own language entry and every other ID to one
        // shared fallback entry; the text is later read as an integer icon code.
        if (bufferID == (int)eBufferType.DarkSoulFireChr)
            return Global.GetLang("0x25B35");
        else if (bufferID ==(int)eBufferType.Bitter)
            return Global.GetLang("0x25B3B");
        else if (bufferID ==(int)eBufferType.DestroyDef)
            return Global.GetLang("0x25B40");
        else if (bufferID ==(int)eBufferType.DestroyMagicDef)
            return Global.GetLang("0x25B45");
        else if (bufferID ==(int)eBufferType.SkillCDTimeAdd)
            return Global.GetLang("0x25B4A");
        else if (bufferID ==(int)eBufferType.Slow)
            return Global.GetLang("0x25B4F");

        return Global.GetLang("0x4050");
    }

    /// <summary>
    /// 刷新所有BufferData数据
    /// </summary>
    public void RefreshDataList()
    {
        if (Global.Data.roleData.BufferDataList != null)
        {
            for (int i = 0; i < Global.Data.roleData.BufferDataList.Count; i++)
            {
                this.RefreshData(Global.Data.roleData.BufferDataList[i]);
            }
        }

        // 刷新时计算一下RoleData里的BufferDataList链表是否在缓冲时间超时
        this.CheckBufferDataList();
    }

    /// <summary>
    /// 刷新指定的BufferData数据
    /// </summary>
    public void RefreshData(BufferData bufferData)
    {
        // Buffers rejected by IsLittleBuffer never get an icon here.
        if (!Global.IsLittleBuffer(bufferData.BufferID))
            return;

        int foundBoxItemIndex = -1;

        // At most one icon per BufferID is expected, so the search stops at the first match after
        // refreshing its image, data and cooldown.
        for (int i = 0; i < boxIcons.Count; i++)
        {
            if (boxIcons[i].ItemIcon.ItemCode == bufferData.BufferID)
            {
                //更新图标
                int bufferIconCode = this.GetBufferIconCode(bufferData);
                string iconUrl = StringUtil.substitute(Global.GetLang("0x25B55"), bufferIconCode);
                boxIcons[i].ItemIcon.BodyURL = new ImageURL(iconUrl, false, 0);
                foundBoxItemIndex = i;
                boxIcons[i].ItemIcon.ItemObject = bufferData;

                this.UpdateCoolDown(boxIcons[i], bufferData);
                break;
            }
        }

        // Checked after the update so an expired buffer is not added as a new icon; the prune may
        // instead remove its existing one.
        if (Global.IsBufferDataOver(bufferData, Global.GetCorrectLocalTime(), true))
        {
            this.CheckBufferDataList();
            return;
        }

        if (foundBoxItemIndex < 0)
        {
            this.AddIcon(bufferData);
            if (Visibility == false) Visibility = true;
        }
    }

    /// <summary>
    /// 获取对应BufferData  图标编号
    /// </summary>
    private int GetBufferIconCode(BufferData bufferData)
    {
        // The icon code is the looked-up text converted to int and substituted into the icon URL
        // template.
        return Global.SafeConvertToInt32(this.GetIconID(bufferData.BufferID));
    }

    /// <summary>
    /// 添加一个按钮
    /// </summary>
    private void AddIcon(BufferData bufferData)
    {
        int bufferIconCode = this.GetBufferIconCode(bufferData);
        string iconUrl = StringUtil.substitute(Global.GetLang("0x25B55"), bufferIconCode);

        GIcon itemIcon = U3DUtils.NEW<GIcon>();
        itemIcon.Width = 20;
        itemIcon.Height = 20;
        itemIcon.BodyURL = new ImageURL(iconUrl, false, 0);
        itemIcon.NewSource = new ImageBrush(Global.GetGameResImage(215658));
        itemIcon.TipType = 5;
        itemIcon.Tip = StringUtil.substitute(Global.GetLang("0x44A2"), bufferData.BufferID);
        itemIcon.ItemCode = bufferData.BufferID;
        itemIcon.ItemObject = bufferData;
        itemIcon.BoxTypes = -1;

        // The 20x20 icon sits in a 23x23 box item; RepositionIcons spaces items 22 apart.
        DBBufferBoxItem dbBufferBoxItem = U3DUtils.NEW<DBBufferBoxItem>();
        dbBufferBoxItem.Width = 23;
        dbBufferBoxItem.Height = 23;
        dbBufferBoxItem.ItemIcon = itemIcon;
        this.boxIcons.Add(dbBufferBoxItem);
        this.Container.Children.Add(dbBufferBoxItem);

        this.UpdateCoolDown(dbBufferBoxItem, bufferData);
        this.RepositionIcons();
    }

    /// <summary>
    /// 更新Cooldown
    /// </summary>
    private void UpdateCoolDown(DBBufferBoxItem dbBufferBoxItem, BufferData bufferData)
    {
        if (dbBufferBoxItem.CoolDown.Visibility == false)
            dbBufferBoxItem.CoolDown.Visibility = true;
        long nowTime = Global.GetCorrectLocalTime();
        // BufferSecs is in seconds and the clock in milliseconds. For BufferSecs 30 started 10000
        // ms ago, costTime 10000 is below 30000, so the cooldown starts; otherwise it is left
        // alone.
        long totalTime = bufferData.BufferSecs * 1000L;
        long costTime = nowTime - bufferData.StartTime;
        if (costTime < totalTime)
            dbBufferBoxItem.CoolDown.MyStart(totalTime, false, 3000, bufferData.StartTime, true, true);
    }

    /// <summary>
    /// 检查RoleData中的BufferDataList，将结束的Buffer删除
    /// </summary>
    public void CheckBufferDataList()
    {
        long currTime = Global.GetCorrectLocalTime();
        // Removes only the first expired icon found per call; the break also avoids reading past
        // indices shifted by the removal.
        for (int i = 0; i < boxIcons.Count; i++)
        {
            BufferData bufferData = boxIcons[i].ItemIcon.ItemObject as BufferData;
            if (Global.IsBufferDataOver(bufferData, currTime, true))
            {
                boxIcons[i].CoolDown.Clear();
                Container.Children.Remove(boxIcons[i], true);
                boxIcons.RemoveRange(i, 1);
                RepositionIcons();
                break;
            }
        }
        // Also hides the control when it never had any icons.
        if (boxIcons.Count <= 0)
        {
            this.Visibility = false;
        }
    }

    public void RepositionIcons()
    {
        double currX = 0;
        double currY = 0;
        for (int i = 0; i < boxIcons.Count; i++)
        {
            // Wraps after five columns of 22 pixels, because currX reaches 110 after five icons.
            if (currX >= 5 * 22)
            {
                currX = 0;
                currY += 22;
            }
            Canvas.SetLeft(boxIcons[i], currX);
            currX += 22;
            Canvas.SetTop(boxIcons[i], currY);
        }
        // Size comes from the last row's currX plus one cell. Seven icons: the sixth wraps to
        // (0,22), the seventh sits at (22,22), currX ends at 44, giving width 66 and height 44.
        Container.Width = currX + 22;
        Container.Height = currY + 22;
    }


}
