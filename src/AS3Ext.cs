using System.Collections.Generic;

/// <summary>
/// Helpers of the game's ActionScript heritage.
/// </summary>
public static class AS3Ext
{
    public static TValue GetValue<TKey, TValue>(Dictionary<TKey, TValue> dict, TKey key)
    {
        TValue value;
        dict.TryGetValue(key, out value);
        return value;
    }
}
