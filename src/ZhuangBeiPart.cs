using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;

/// <summary>
/// The equipment part: its choices go to DPSelectedItem; an icon gets its box collider to be clicked.
/// </summary>
public class ZhuangBeiPart : UserControl
{
    public DPSelectedItemEventHandler DPSelectedItem;

    public void SetBoxCollider(GGoodIcon icon)
    {
        if (icon.GetComponent<UnityEngine.BoxCollider>() == null)
            icon.gameObject.AddComponent<UnityEngine.BoxCollider>();
    }
}
