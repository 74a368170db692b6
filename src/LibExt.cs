/// <summary>
/// Conversions of the game's texts.
/// </summary>
public static class LibExt
{
    /// <summary>
    /// Parses with int.TryParse, which accepts a sign and surrounding whitespace. Null, non-numeric
    /// or out-of-range text gives defaultValue, so " 42" gives 42, while "4x" and "3000000000" give
    /// the default.
    /// </summary>
    public static int SafeToInt32(this string text, int defaultValue)
    {
        // On failure TryParse leaves value at 0, so the fallback has to come from the ternary and
        // not from value.
        int value;
        return int.TryParse(text, out value) ? value : defaultValue;
    }
}

/// <summary>
/// The values typed into the GM panel's fields.
/// </summary>
public static class TestGUIData
{
    /// <summary>
    /// Each field holds the raw text typed into its field; nothing is parsed or checked when it is
    /// set.
    /// </summary>
    public static string CheatMapCode = "";
    public static string CheatPosX = "";
    public static string CheatPosY = "";
    public static string ServerTime = "";
    public static string SubStrong = "";
    public static string HuiJiUp = "";
    public static string HuiJiStar = "";
    public static string HuiJiEXP = "";
    public static string GoodsID = "";
    public static string GoodsCount = "";
    public static string GoodsBind = "";
    public static string GoodsLevel = "";
    public static string GoodsAppLev = "";
    public static string GoodsLuck = "";
    public static string GoodsExcelence = "";
    public static string HuoDongCount = "";
    public static string PackedGoodsID = "";
    public static string PackedGoodsCount = "";
    public static string PackedGoodsLevel = "";
    public static string PackedGoodsAppLev = "";
    public static string PackedGoodsLuck = "";
    public static string PackedGoodsExcelence = "";
    public static string PackedGoodsOffset_X = "";
    public static string PackedGoodsOffset_Y = "";
    public static string LianSaiGuanZhanBHID = "";
}
