/// <summary>
/// Conversions of the game's texts.
/// </summary>
public static class LibExt
{
    public static int SafeToInt32(string text, int defaultValue)
    {
        int value;
        return int.TryParse(text, out value) ? value : defaultValue;
    }
}

/// <summary>
/// The values typed into the GM panel's fields.
/// </summary>
public static class TestGUIData
{
    public static string CheatMapCode = "";
    public static string CheatPosX = "";
    public static string CheatPosY = "";
}
