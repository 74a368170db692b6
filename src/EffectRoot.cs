using UnityEngine;

/// <summary>
/// Marks the root node of a spawned effect.
/// </summary>
public class EffectRoot : MonoBehaviour
{
    public static GameObject GetNode(Object spawned)
    {
        return spawned as GameObject;
    }
}
