using UnityEngine;

/// <summary>
/// An effect's settings: the name of the object that owns it.
/// </summary>
public class EffectManager : MonoBehaviour
{
    public string OwnerName;
}
