using System.Collections.Generic;
using UnityEngine;

namespace AldaRix.GameEngine.Logic
{
    public static class U3DUtils
    {
        /// <summary>The 3D models the game has put into the scene.</summary>
        public static readonly List<GameObject> Objects3D = new List<GameObject>();

        /// <summary>The 3D maps the game has put into the scene.</summary>
        public static readonly List<GameObject> Maps3D = new List<GameObject>();

        /// <summary>A new game object named after the component, carrying it.</summary>
        public static T NEW<T>() where T : Component
        {
            // The object takes the component type's name, so NEW<Camera>() gives an object named
            // "Camera".
            return new GameObject(typeof(T).Name).AddComponent<T>();
        }

        /// <summary>Puts the child under the parent (keeping its world position, or not).</summary>
        public static void AddChild(GameObject parent, GameObject child, bool worldPositionStays)
        {
            // With false, the child keeps its local position, rotation and scale, so it takes on
            // the parent's transform.
            child.transform.SetParent(parent.transform, worldPositionStays);
        }

        /// <summary>The engine's time in milliseconds.</summary>
        public static int GetTimer()
        {
            // Real time since startup, unaffected by Time.timeScale. Past 2^31 ms, about 24.8
            // days, the value no longer fits an int.
            return (int)(Time.realtimeSinceStartup * 1000);
        }

        /// <summary>
        /// Each list is cleared on its own flag, so passing false for both does nothing.
        /// </summary>
        public static void ClearAll3DObjects(bool clearMap, bool clearModels)
        {
            if (clearMap)
                Clear(Maps3D);
            if (clearModels)
                Clear(Objects3D);
        }

        private static void Clear(List<GameObject> objects)
        {
            // Unity destroys the objects at the end of the frame, but the list is emptied at once
            // either way.
            foreach (GameObject go in objects)
                Object.Destroy(go);
            objects.Clear();
        }
    }

    public static class U3DExt
    {
        public static T SafeGetComponent<T>(GameObject go) where T : Component
        {
            // Unity's == also holds for a destroyed object, so one of those gives null here too.
            return go == null ? null : go.GetComponent<T>();
        }
    }

    public static class Context
    {
        /// <summary>Whether this is the overseas edition (settings: Haiwai).</summary>
        public static bool IsHaiwai
        {
            // Only the exact text "1" turns it on; a missing or any other value means false.
            get { return Global.GetSetting("Haiwai") == "1"; }
        }

        /// <summary>Whether the function menu opens the GM panel (settings: ShowGmMenuInMobile).</summary>
        public static bool IsShowGmMenuInMobile
        {
            get { return Global.GetSetting("ShowGmMenuInMobile") == "1"; }
        }
    }
}
