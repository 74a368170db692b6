/*
 * Publishes a global shader matrix that rotates about the Y axis by an angle equal to elapsed game
 * time in radians, rebuilt on each ManualUpdate call. Awake caches the property ID and makes sure
 * the main camera carries a SetCameraShaderVariants component.
 */
using UnityEngine;

/// <summary>
/// Environment rotation matrix, updated over time.
/// </summary>
public class CharacterRenderManager : ManualUpdateBehaviour {

	private Transform mTransform;
	private int mEnvRotMatID;
	private void Awake()
	{
		mTransform = transform;
		mEnvRotMatID = Shader.PropertyToID("unity_EnvRotMat");
		if(Camera.main != null)
		{
			if(Camera.main.GetComponent<SetCameraShaderVariants>() == null)
			{
				Camera.main.gameObject.AddComponent<SetCameraShaderVariants>();
			}
		}
	}

    public override void ManualUpdate()
    {
        Matrix4x4 matrix4x4 = new Matrix4x4();
        matrix4x4.SetTRS(Vector3.zero, Quaternion.identity, Vector3.one);
        // The angle is Time.time in radians, so one full turn takes about 6.28 seconds.
        var TimeSin = Mathf.Sin(Time.time);
        var TimeCos = Mathf.Cos(Time.time);
        // At Time.time = π/2, cos is 0 and sin is 1, so the X axis (1,0,0) maps to (0,0,1).
        matrix4x4.m00 = TimeCos;
        matrix4x4.m02 = -TimeSin;
        matrix4x4.m11 = 1;
        matrix4x4.m20 = TimeSin;
        matrix4x4.m22 = TimeCos;
        matrix4x4.m33 = 1;
        Shader.SetGlobalMatrix(mEnvRotMatID, matrix4x4);
    }
}
