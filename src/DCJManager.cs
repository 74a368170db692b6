/*
 * Start spawns three copies of JianTouPrefab as a fan with yaw offsets of -15, 0 and +15 degrees.
 * Each copy is unwrapped by EffectRoot.GetNode, passed to ModifyEffectManager and then given an
 * EffectRoot component. Nothing is spawned unless the prefab is set and this object has an
 * EffectManager.
 */
using UnityEngine;

public partial class DCJManager : MonoBehaviour
{
	public GameObject JianTouPrefab;
	private EffectManager EffectMgr;

	private void AddEffectRoot(GameObject go)
	{
		go.AddComponent<EffectRoot>();
	}

	void Start ()
	{
		EffectMgr = GetComponent<EffectManager>();
		if (JianTouPrefab != null)
		{
			if (EffectMgr != null)
			{
				GameObject sourceGo = null;
				if (!string.IsNullOrEmpty(EffectMgr.OwnerName))
				{
					// Find returns null when no active object has this name, which selects the
					// origin-based placement below.
					sourceGo = GameObject.Find(EffectMgr.OwnerName);
				}
				
				GameObject go = EffectRoot.GetNode(SpawnManager.Instantiate(JianTouPrefab));
				if (sourceGo != null)
				{
					go.transform.localPosition = sourceGo.transform.localPosition;
					// eulerAngles.y lies in 0 to 360, so y - 15 can be negative. For example, 5
					// becomes -10, which Quaternion.Euler accepts as the same heading as 350.
					go.transform.localRotation = Quaternion.Euler(sourceGo.transform.localRotation.eulerAngles.x,
						sourceGo.transform.localRotation.eulerAngles.y - 15,
						sourceGo.transform.localRotation.eulerAngles.z);
				}
				else
				{
					go.transform.localPosition = Vector3.zero;
					// 345 degrees is the same yaw as -15, which mirrors the left offset used when
					// the owner is found.
					go.transform.localRotation = Quaternion.Euler(0, 360f - 15f, 0);
				}
				ModifyEffectManager(go);
				AddEffectRoot(go);
				
				go = EffectRoot.GetNode(SpawnManager.Instantiate(JianTouPrefab));						
				if (sourceGo != null)
				{
					go.transform.localPosition = sourceGo.transform.localPosition;
					go.transform.localRotation = sourceGo.transform.localRotation;
				}
				else
				{
					go.transform.localPosition = Vector3.zero;
					go.transform.localRotation = Quaternion.Euler(0, 0, 0);
				}
				ModifyEffectManager(go);
				AddEffectRoot(go);

				go = EffectRoot.GetNode(SpawnManager.Instantiate(JianTouPrefab));
				if (sourceGo != null)
				{
					go.transform.localPosition = sourceGo.transform.localPosition;
					go.transform.localRotation = sourceGo.transform.localRotation;
					go.transform.localRotation = Quaternion.Euler(sourceGo.transform.localRotation.eulerAngles.x,
						sourceGo.transform.localRotation.eulerAngles.y + 15,
						sourceGo.transform.localRotation.eulerAngles.z);						
				}	
				else
				{
					go.transform.localPosition = Vector3.zero;
					go.transform.localRotation = Quaternion.Euler(0, 15, 0);
				}
				ModifyEffectManager(go);
				AddEffectRoot(go);			
			}			
		}
	}
}
