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
        ms_Singleton = this;
    }

    void Start()
    {
        GameObject pref = (GameObject)Resources.Load("mode_chat_qipao00");

        if (pref != null)
        {
                GameObject goQiPao = (GameObject)SpawnManager.Instantiate(pref);
                goQiPao.transform.parent = Camera.main.transform;
                goQiPao.transform.localPosition = new Vector3(0, 0, 0);
                goQiPao.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));

        }
    }

    void OnDestroy()
    {
        ms_Singleton = null;
    }

}
