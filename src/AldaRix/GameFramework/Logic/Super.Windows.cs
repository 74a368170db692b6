using System.Linq;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;
using Server.Data;

namespace AldaRix.GameFramework.Logic
{
    public static partial class Super
    {
        /// <summary>Closes every window open on the main screen.</summary>
        public static void CloseAllUIWindow()
        {
            Canvas zone = GData.GlobalPlayZone.Container;
            for (int i = zone.Count - 1; i >= 0; i--)
                if (zone[i] is GChildWindow)
                    ((GChildWindow)zone[i]).Close();
        }

        /// <summary>The bag last opened.</summary>
        public static ParcelPart _ParcelPart;

        /// <summary>Shows that the game waits for the server's answer.</summary>
        public static void ShowNetWaiting(object target)
        {
            HintMainText(Global.GetLang("请稍候..."));
        }

        /// <summary>A window over the whole screen: while it shows (self), the main screen's UI hides.</summary>
        public static void SwitchSelfWindowAndMainUI(UnityEngine.GameObject window, bool self)
        {
            window.SetActive(self);
            GData.GlobalPlayZone.SwitchMainUI(!self);
        }

        public static TaskData GetTaskDataByTaskID(int taskID)
        {
            return GData.roleData.TaskDataList == null ? null : GData.roleData.TaskDataList.FirstOrDefault(t => t.DoingTaskID == taskID);
        }

        /// <summary>Takes the navigation hint pointing at the button off the container.</summary>
        public static bool RemoveSystemNaviBoxByBtnName(Canvas container, string text, string buttonName)
        {
            for (int i = 0; i < container.Count; i++)
            {
                SystemNaviBox box = container[i] as SystemNaviBox;
                if (box != null && box.Name == buttonName)
                {
                    container.Remove(box, true);
                    return true;
                }
            }
            return false;
        }
    }
}
