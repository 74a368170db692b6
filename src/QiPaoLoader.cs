/*
 * Loads a prefab from Resources when the component starts, parents one instance to the main camera
 * at zero local offset and rotation, and exposes the live component through a static accessor.
 */
using UnityEngine;

public class QiPaoLoader : MonoBehaviour
{

    private static QiPaoLoader ms_Singleton;
    public static QiPaoLoader singleton
    {
        get
        {
            return ms_Singleton;
        }
    }

    void Awake()
    {
        // If several instances exist, the last one to run Awake becomes the singleton.
        ms_Singleton = this;
    }

    void Start()
    {
        GameObject pref = (GameObject)Resources.Load("mode_chat_qipao00");

        if (pref != null)
        {
                GameObject goQiPao = (GameObject)SpawnManager.Instantiate(pref);
                goQiPao.transform.parent = Camera.main.transform;
                goQiPao.transform.localPosition = Vector3.zero;
                goQiPao.transform.localRotation = Quaternion.Euler(Vector3.zero);

        }
    }

    void OnDestroy()
    {
        // Cleared so the accessor returns null once this component is destroyed.
        ms_Singleton = null;
    }

}
