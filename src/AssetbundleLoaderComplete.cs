/*
 * Callback signature that passes back an AssetbundleLoader and a GameObject.
 */
using UnityEngine;


public delegate void AssetbundleLoaderComplete(AssetbundleLoader loader,GameObject go);
