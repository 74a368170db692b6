using System.Collections.Generic;
using AldaRix.GameFramework.Logic;
using AldaRix.GameEngine.SilverLight;
using UnityEngine;
using GameEngine = AldaRix.GameEngine;

public partial class TaskBoxMini : UserControl
{
    #region Action
    /// <summary>
    /// Folds or unfolds the body and records the new state in m_OtherSceneTaskBtnIsShow. The icon
    /// is turned half a turn while the body is folded.
    /// </summary>
    private void SwitchIcon_OnClick(GameObject s)
    {
        BodyVisible = !BodyVisible;
        Transform switchIconTransform = SwitchIcon1.transform;
        this.m_OtherSceneTaskBtnIsShow = BodyVisible;
        if (!BodyVisible)
        {
            this.SwitchIconTrans1.localRotation = Quaternion.Euler(new Vector3(0, 0, -180));
            // Folded: the icon goes to x 0, keeping its y and z.
            switchIconTransform.localPosition = new Vector3(0, switchIconTransform.localPosition.y, switchIconTransform.localPosition.z);
             
        }
        else
        {
            this.SwitchIconTrans1.localRotation = Quaternion.Euler(Vector3.zero);
            // Unfolded: the icon's x depends on the map scene's UI class. It is 180 for any class
            // not listed, and 275 for ZhengDuoZhiDi, for example.
            var pos = 180f;
            // The scene class is read again for each test. The first matching branch wins.
            if (GameEngine.Logic.Global.GetMapSceneUIClass() == SceneUIClasses.ZhengDuoZhiDi)
            {
                pos = 275f;
            }
            else if (GameEngine.Logic.Global.GetMapSceneUIClass() == SceneUIClasses.AKaLunXi || GameEngine.Logic.Global.GetMapSceneUIClass() == SceneUIClasses.AKaLunDong)
            {
                pos = 247f;
            }
            else if (GameEngine.Logic.Global.GetMapSceneUIClass() == SceneUIClasses.ZhanMengLianSaiBiSai || GameEngine.Logic.Global.GetMapSceneUIClass() == SceneUIClasses.KuaFuPlunderBattle)
            {
                pos = 225f;
            }
            else if (GameEngine.Logic.Global.GetMapSceneUIClass() == SceneUIClasses.WanMoXiaGu)
            {
                pos = 234f;
            }
            else if (GameEngine.Logic.Global.GetMapSceneUIClass() == SceneUIClasses.Comp || GameEngine.Logic.Global.GetMapSceneUIClass() == SceneUIClasses.CompBattleMiDong)
            {
                pos = 200f;
            }
            else if (GameEngine.Logic.Global.GetMapSceneUIClass() == SceneUIClasses.CompBattle)
            {
                pos = 240f;
            }
            else if (GameEngine.Logic.Global.GetMapSceneUIClass() == SceneUIClasses.MoYu)
            {
                pos = 300f;
            }
            else if (GameEngine.Logic.Global.GetMapSceneUIClass() == SceneUIClasses.JingYanFuBen || GameEngine.Logic.Global.GetMapSceneUIClass() == SceneUIClasses.JinBiFuBen)
            {
                pos = 205f;
            }
            else if (GameEngine.Logic.Global.GetMapSceneUIClass() == SceneUIClasses.ShiLian)
            {
                pos = 300f;
            }
            // Only x changes; y and z keep their current values.
            switchIconTransform.localPosition = new Vector3(pos, switchIconTransform.localPosition.y, switchIconTransform.localPosition.z);
           
            
        }
    }

    /// <summary> Handles the MouseClick event of the TaskTextImg control. </summary>
    /// <param name="sender"> The source of the event. </param>
    /// <param name="e"> The <see cref="GameEngine.SilverLight.MouseEvent"/> instance containing the event data. </param>
    private void TaskTextImg_MouseClick(object sender, GameEngine.SilverLight.MouseEvent e)
    {
        // Does nothing when no handler is attached. ID 1 tells the handler the click came from the
        // text or the go icon.
        if (this.DPSelectedItem != null)
        {
            this.DPSelectedItem(this, new DPSelectedItemEventArgs() { ID = 1 });
        }
    }
    #endregion

    #region Method
    /// <summary>
    /// 开启指引手动效
    /// </summary>
    private IEnumerator<object> ShowTaskHandAfterDelay(bool isShow)
    {
        // Earlier coroutines are not stopped, so a show and a hide two seconds apart both take
        // effect in turn.
        yield return new WaitForSeconds(2f);
        AnimTaskHand.gameObject.SetActive(isShow);
    }
    #endregion

    /// <summary> Handles the MouseClick event of the OpenBtnImg control. </summary>
    /// <param name="sender"> The source of the event. </param>
    /// <param name="e"> The <see cref="GameEngine.SilverLight.MouseEvent"/> instance containing the event data. </param>
    private static void OpenBtnImg_MouseClick(object sender, GameEngine.SilverLight.MouseEvent e)
    {
        // Static: it acts on the global play zone's copy box and does nothing while that box is
        // null.
        if (PlayZone.GlobalPlayZone.GameFubenBoxMini != null)
        {
            PlayZone.GlobalPlayZone.GameFubenBoxMini.OnClickTxt();
        }
    }

    /// <summary> Handles the DPSelectedItem event of the rebirth boss task scene. </summary>
    /// <param name="sender"> The sender. </param>
    /// <param name="s"> The <see cref="T:DPSelectedItemEventArgs"/> instance containing the event data. </param>
    private void _RebirthScene_DPSelectedItem(object sender, DPSelectedItemEventArgs s)
    {
        if (this.DPSelectedItem != null)
        {
            // Passes _RebirthBossTaskScene as the sender and a new ID 0 event instead of the
            // received arguments.
            this.DPSelectedItem(this._RebirthBossTaskScene, new DPSelectedItemEventArgs() { ID = 0, Title = "召唤Boss" });
        }
    }
}
