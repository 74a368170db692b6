using UnityEngine;

/// <summary>
/// Marks the camera whose shader variants the character rendering sets.
/// </summary>
public class SetCameraShaderVariants : MonoBehaviour
{
}
