/*
 * Destroys each assigned effect object, then removes only this component, leaving its GameObject.
 */
using UnityEngine;

public class UIModelDestroyEffect : MonoBehaviour
{
    public GameObject[] effectObj;
    public void DestroyEffect()
    {
        foreach (GameObject obj in effectObj)
            Destroy(obj);
        Destroy(this);
    }
}
