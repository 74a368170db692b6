using UnityEngine;

public partial class DCJManager
{
	// An arrow's effect belongs to the owner of this one.
	private void ModifyEffectManager(GameObject go)
	{
		EffectManager em = go.GetComponent<EffectManager>();
		if (em != null)
		{
			// Clones without an EffectManager are left as they are.
			em.OwnerName = EffectMgr.OwnerName;
		}
	}
}
