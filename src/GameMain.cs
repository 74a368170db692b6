using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using UnityEngine;

/// <summary>
/// The game's root component: it makes the main window and starts the way into the game; each frame it
/// takes the game server's answers.
/// </summary>
public class GameMain : MonoBehaviour
{
    private void Start()
    {
        GameObject uiCamera = new GameObject("UICamera");
        uiCamera.transform.SetParent(transform, false);
        Global.UICamera = uiCamera.AddComponent<Camera>();
        uiCamera.AddComponent<UICamera>();
        Canvas root = U3DUtils.NEW<Canvas>();
        root.Name = "MainWindowRoot";
        root.Width = Screen.width;
        root.Height = Screen.height;
        root.transform.SetParent(uiCamera.transform, false);
        Super.MainWindowRoot = root;
        Global.GlobalMainWindow = root;
        Super.ShowUpdateGame(root);
    }

    private void Update()
    {
        GameInstance.Game.ProcessCmds();
    }
}
