/*
 * Builds the start scene by creating the camera, the game's root object and the objects that carry
 * its scene scripts, each as a root GameObject. Build registers itself as the level loader, so
 * every later level load reruns it and creates a fresh set of these objects.
 */
using UnityEngine;

namespace UnityHost
{
    /// <summary>
    /// The scene as the Unity editor holds it: the main camera, the game's root object and the objects carrying
    /// the game's scene scripts.
    /// </summary>
    public static class Scene
    {
        /// <summary>Builds the start scene; loading it again (Application.LoadLevel) builds it anew.</summary>
        public static void Build()
        {
            // The loaded level's name is ignored: any name rebuilds this same start scene.
            Application.SceneBuilder = name => Build();
            GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
            camera.AddComponent<Camera>();
            camera.transform.position = new Vector3(0, 1, -10);

            new GameObject("GameRoot").AddComponent<GameMain>();
            new GameObject("QiPaoLoader").AddComponent<QiPaoLoader>();
            new GameObject("CharacterRenderManager").AddComponent<CharacterRenderManager>();
            new GameObject("DebugInfo").AddComponent<DebugInfo>();

            GameObject role = new GameObject("Role");
            role.AddComponent<BoxCollider>();
            role.AddComponent<TriggerToHideRoof>();

            GameObject house = new GameObject("House");
            house.transform.position = new Vector3(10, 0, 0);
            foreach (string part in new[] { "House_wall", "House_roof" })
                new GameObject(part).transform.SetParent(house.transform, false);
            // SetParent with false keeps the trigger's zero local position, so its 4-unit box sits
            // at the house's world position (10, 0, 0).
            GameObject trigger = new GameObject("RoofTrigger");
            trigger.transform.SetParent(house.transform, false);
            BoxCollider zone = trigger.AddComponent<BoxCollider>();
            zone.isTrigger = true;
            zone.size = new Vector3(4, 4, 4);

            GameObject arrows = new GameObject("DCJ");
            arrows.AddComponent<EffectManager>().OwnerName = "Role";
            arrows.AddComponent<DCJManager>().JianTouPrefab = (GameObject)Resources.Load("JianTou");

            GameObject banner = new GameObject("Banner");
            banner.transform.position = new Vector3(0, 0, 5);
            banner.AddComponent<Renderer>();
            banner.AddComponent<SetRenderQueue>();

            GameObject tip = new GameObject("DelayTip");
            // Unity defers a component's Awake and OnEnable on an inactive object until it is
            // activated, so the tip is switched off while DelayHide is added and its delayTime
            // set, then switched back on.
            tip.SetActive(false);
            tip.AddComponent<DelayHide>().delayTime = "1.0";
            tip.SetActive(true);

            GameObject model = new GameObject("UIModel");
            model.AddComponent<TextureAnim>();
            model.AddComponent<UIParticleSize>();
            model.AddComponent<UIModelDestroyEffect>();
        }
    }
}
