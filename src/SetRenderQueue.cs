/*
 * Once a second, while enabled, sets this object's material render queue from its depth in front
 * of the main camera.
 */
using UnityEngine;
using System.Collections;

public class SetRenderQueue : MonoBehaviour {
	void Start () {
		StartCoroutine(SetQueue());
	}
	IEnumerator SetQueue () {
		while (enabled) {
			// The cast truncates z before doubling, so z = 10.7 gives 3000 - 20 = 2980 and nearer
			// objects draw later.
			GetComponent<Renderer>().material.renderQueue = 3000 - (int) Camera.main.transform.InverseTransformPoint (transform.position).z * 2;
			yield return new WaitForSeconds(1f);
		}
	}
}
