/*
 * Each enable restarts a timer that shows the object when delayTime is exactly "0" and hides it
 * otherwise.
 */
using UnityEngine;

public class DelayHide : MonoBehaviour {
	public string delayTime = "100.0";

	void OnEnable()
	{
		if (IsInvoking("ExecuteToggle"))
		{
			CancelInvoke("ExecuteToggle");
		}
		
		// float.Parse throws if delayTime is not numeric.
		Invoke("ExecuteToggle", float.Parse(delayTime));		
	}
    // Execute the toggle.
	void ExecuteToggle()
	{
		if (gameObject != null)
		{
			if (delayTime == "0")
				gameObject.SetActive(true);
			else
				gameObject.SetActive(false);
		}
	}
}
