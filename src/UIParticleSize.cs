/*
 * Stores particle systems and a scale factor (default 0.4) with no behavior here.
 */
using UnityEngine;

public class UIParticleSize : MonoBehaviour
{
    public ParticleSystem[] ParticleSystems;

    public float scale = 0.4f;
}
