using UnityEngine;

public class UIModelDestroyEffect : MonoBehaviour
{
    public GameObject[] effectObj;
    public void DestroyEffect()
    {
        Destroy(this);
    }
}
