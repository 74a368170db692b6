using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using AldaRix.GameEngine.Logic;

/// <summary>
/// Goods of the goods table: their category and resource name.
/// </summary>
public class GoodVO
{
    public int ID;
    public int Categoriy;
    public string ResName;
}

/// <summary>
/// The goods table (Resources/Config/Goods.xml).
/// </summary>
public static class ConfigGoods
{
    /// <summary>The goods of that ID, or null.</summary>
    public static GoodVO GetGoodVO(int goodsID)
    {
        XElement item = Global.GetXElement(Global.GetGameResXml("Goods.xml"), "Item", "ID", goodsID.ToString());
        return item == null ? null : FromItem(item);
    }

    /// <summary>Every goods of the table, by its ID.</summary>
    public static Dictionary<int, GoodVO> GetAllGoods()
    {
        return Global.GetGameResXml("Goods.xml").Elements("Item").Select(FromItem).ToDictionary(g => g.ID);
    }

    private static GoodVO FromItem(XElement item)
    {
        return new GoodVO { ID = Global.GetXElementAttributeInt(item, "ID"), Categoriy = Global.GetXElementAttributeInt(item, "Categoriy"), ResName = Global.GetXElementAttributeStr(item, "ResName") };
    }

    /// <summary>The goods' name, or its ID where the table lacks it.</summary>
    public static string GetGoodsName(int goodsID)
    {
        GoodVO vo = GetGoodVO(goodsID);
        return vo == null ? Global.GetLang("物品") + goodsID : vo.ResName;
    }
}
