/*
 * Checks scene scripts in the engine host without logging in: the chat bubble loader, the arrow
 * manager, render queue updates, timed hiding, roof hiding and camera shader variants. Tests
 * either start the prepared scene with StartScene or build objects by hand and step one frame with
 * Engine.Frame. They then read transforms, components and materials.
 */
using System;
using System.Linq;
using AldaRix.GameFramework.Logic;
using UnityEngine;
using Xunit;

public class SceneScriptTests : EngineTest
{
    [Fact]
    public void QiPaoLoader_hangs_the_chat_bubble_under_the_main_camera()
    {
        StartScene();
        Transform bubble = Camera.main.transform.GetChild(0);
        // The bubble is the camera's first child, named with the "(Clone)" suffix that Unity adds
        // to instantiated objects, and it sits at a zero local position.
        Assert.Equal("mode_chat_qipao00(Clone)", bubble.name);
        Assert.Equal(Vector3.zero.ToString(), bubble.localPosition.ToString());
        // The loader component in the scene must be the same instance as the static singleton.
        Assert.Same(Find("QiPaoLoader").GetComponent<QiPaoLoader>(), QiPaoLoader.singleton);
    }

    static float[] ArrowTurns()
    {
        // Rounds each arrow's Y rotation so float error does not break the equality checks; the
        // order follows Engine.Roots.
        return Engine.Roots.Where(o => o.name == "JianTou(Clone)").Select(o => (float)Math.Round(o.transform.localRotation.eulerAngles.y)).ToArray();
    }

    [Fact]
    public void DCJManager_sets_three_arrows_at_the_owner_15_degrees_apart()
    {
        UnityHost.Scene.Build();
        Input("move Role 1 0 2");

        // The three arrows turn 15 degrees each side of zero; minus 15 reads as 345 because
        // eulerAngles returns values from 0 to 360.
        Assert.Equal(new float[] { 345, 0, 15 }, ArrowTurns());
        foreach (GameObject arrow in Engine.Roots.Where(o => o.name == "JianTou(Clone)"))
        {
            // Every arrow sits at the position the role was moved to, x 1 and z 2.
            Assert.Equal("(1.0, 0.0, 2.0)", arrow.transform.localPosition.ToString());
            Assert.NotNull(arrow.GetComponent<EffectRoot>());
        }
    }

    [Fact]
    public void DCJManager_without_its_owner_sets_the_arrows_at_the_origin()
    {
        GameObject go = new GameObject("DCJ");
        // OwnerName matches no object, so the arrows stay at the origin but still get the same
        // three turns.
        go.AddComponent<EffectManager>().OwnerName = "Nobody";
        go.AddComponent<DCJManager>().JianTouPrefab = (GameObject)Resources.Load("JianTou");
        Engine.Frame();

        Assert.Equal(new float[] { 345, 0, 15 }, ArrowTurns());
        Assert.All(Engine.Roots.Where(o => o.name == "JianTou(Clone)"), a => Assert.Equal("(0.0, 0.0, 0.0)", a.transform.localPosition.ToString()));
    }

    [Fact]
    public void SetRenderQueue_follows_the_depth_in_front_of_the_camera_every_second()
    {
        StartScene();
        GameObject banner = Find("Banner");
        // The queue starts at 2970 and stays there 0.4 s after the move, then reads 2980 once a
        // full second has passed.
        Assert.Equal(2970, banner.GetComponent<Renderer>().material.renderQueue);

        Input("move Banner 0 0 0");
        Input("wait 0.4");
        Assert.Equal(2970, banner.GetComponent<Renderer>().material.renderQueue);
        Input("wait 0.6");
        Assert.Equal(2980, banner.GetComponent<Renderer>().material.renderQueue);
    }

    [Fact]
    public void DelayHide_hides_its_object_after_its_delay()
    {
        StartScene();
        Input("wait 0.5");
        // The tip still exists at 0.5 s and is gone by 1.1 s, so its delay falls between the two.
        Assert.NotNull(Find("DelayTip"));
        Input("wait 0.6");
        Assert.Null(Find("DelayTip"));
    }

    [Fact]
    public void TriggerToHideRoof_hides_the_roofs_while_the_role_stands_in_the_house()
    {
        StartScene();
        GameObject roof = Find("House_roof");
        // At x 10 the role stands in the house: the roof object deactivates while the wall stays
        // active, and moving back to the origin restores the roof.
        Input("move Role 10 0 0");
        Assert.False(roof.activeSelf);
        Assert.True(Find("House_wall").activeSelf);

        Input("move Role 0 0 0");
        Assert.True(roof.activeSelf);
    }

    [Fact]
    public void CharacterRenderManager_adds_the_camera_variants_once()
    {
        StartScene();
        Input("wait 1");
        // After a second the camera has exactly one variants component, so later updates add no
        // copies.
        Assert.Single(Camera.main.gameObject.GetComponents<SetCameraShaderVariants>());
    }
}
