/*
 * When a collider enters this trigger, every child of that collider's parent whose name ends with
 * a fixed suffix is deactivated and remembered; when any collider exits, all remembered objects
 * are reactivated and the list is cleared.
 */
using UnityEngine;
using System.Collections.Generic;

/*控制被玩家站立的位置隐藏的游戏物体*/ 

public class TriggerToHideRoof : MonoBehaviour {

    List<GameObject> hideGameObjects = new List<GameObject>();

    void OnTriggerEnter(Collider col)
    {
        Transform parent = col.transform.parent;
        // A collider with no parent has no siblings to hide, so it is ignored.
        if(null == parent)
            return;
        int length = parent.childCount;   
        for(int i = 0; i < length; i++)
        {
            Transform childTran = parent.GetChild(i);
            if(childTran.gameObject.name.EndsWith(Accessors.LangKeys.Get(5568)))
            {
                childTran.gameObject.SetActive(false);
                hideGameObjects.Add(childTran.gameObject);
            }
        }
    }

    void OnTriggerExit(Collider col)
    {
        // Any exit restores everything, even if another collider is still inside.
        if(hideGameObjects.Count > 0)
        {
            for(int i = 0; i < hideGameObjects.Count; i++)
            {
                hideGameObjects[i].SetActive(true);
            }
            hideGameObjects.Clear();
        }
    }

}
