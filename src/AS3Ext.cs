using System.Collections.Generic;

/// <summary>
/// Helpers of the game's ActionScript heritage.
/// </summary>
public static class AS3Ext
{
    /// <summary>The text in the game's language (it has one).</summary>
    public static string toChineseLang(string text)
    {
        return text;
    }

    public static TValue GetValue<TKey, TValue>(Dictionary<TKey, TValue> dict, TKey key)
    {
        TValue value;
        dict.TryGetValue(key, out value);
        return value;
    }
}
