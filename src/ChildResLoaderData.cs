/*
 * Plain data describing a child asset to load under a parent object.
 */
using UnityEngine;

public class ChildResLoaderData
{
    public GameObject parent;

    public string bundleID;

    public string assetName;

    public Vector3 localPosition;

    public float scale = 1.0f;

    public int layer = -1;
}
