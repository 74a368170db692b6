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
        System.Xml.Linq.XElement item = Global.GetXElement(Global.GetGameResXml("Goods.xml"), "Item", "ID", goodsID.ToString());
        return item == null ? null : new GoodVO { ID = goodsID, Categoriy = Global.GetXElementAttributeInt(item, "Categoriy"), ResName = Global.GetXElementAttributeStr(item, "ResName") };
    }

    /// <summary>Every goods of the table, by its ID.</summary>
    public static System.Collections.Generic.Dictionary<int, GoodVO> GetAllGoods()
    {
        return System.Linq.Enumerable.ToDictionary(System.Linq.Enumerable.Select(Global.GetGameResXml("Goods.xml").Elements("Item"),
            i => GetGoodVO(Global.GetXElementAttributeInt(i, "ID"))), g => g.ID);
    }

    /// <summary>The goods' name, or its ID where the table lacks it.</summary>
    public static string GetGoodsName(int goodsID)
    {
        GoodVO vo = GetGoodVO(goodsID);
        return vo == null ? Global.GetLang("物品") + goodsID : vo.ResName;
    }
}
