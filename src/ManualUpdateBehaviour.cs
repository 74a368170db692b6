using UnityEngine;

/// <summary>
/// A behaviour whose per-frame work is its ManualUpdate, called once every frame.
/// </summary>
public abstract class ManualUpdateBehaviour : MonoBehaviour
{
    public abstract void ManualUpdate();

    protected void Update()
    {
        ManualUpdate();
    }
}
