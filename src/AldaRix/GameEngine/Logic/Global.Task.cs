using System;
using Server.Tools;

namespace AldaRix.GameEngine.Logic
{
    /// <summary>
    /// The task rules: task classes, the daily chain tasks and the day's dungeons.
    /// </summary>
    public static partial class Global
    {
        public static int GetTaskClassByID(int taskID)
        {
            TaskVO task = ConfigTasks.GetTaskXmlNodeByID(taskID);
            return task == null ? -1 : task.TaskClass;
        }

        /// <summary>Whether the role may do another chain task of the class today, and its counts.</summary>
        public static bool CanTaskPaoHuanTask(int taskClass, out int todayCount, out int totalCount, bool checkLevel)
        {
            todayCount = Data.roleData.TaskDataList == null ? 0 : Data.roleData.TaskDataList.FindAll(t => GetTaskClassByID(t.DoingTaskID) == taskClass).Count;
            totalCount = (int)ConfigSystemParam.GetSystemParamIntByName("MaxPaoHuanTaskNum");
            return todayCount < totalCount;
        }

        /// <summary>The chain task's title with its ring of the day.</summary>
        public static string GetPaoHuanTaskTitle(TaskVO task, string title)
        {
            int todayCount, totalCount;
            CanTaskPaoHuanTask(task.TaskClass, out todayCount, out totalCount, false);
            return StringUtil.substitute(GetLang("{0}(第{1}环)"), title == string.Empty ? task.Title : title, todayCount + 1);
        }

        public static bool CanTodayEnterAnyFuBen()
        {
            return Data.roleData.TodayFuBenNum < ConfigSystemParam.GetSystemParamIntByName("MaxFuBenNumPerDay");
        }

        public static string GetYaBiaoName(int yaBiaoID)
        {
            return GetXElementAttributeStr(GetYaBiaoXmlNodeByID(yaBiaoID), "name");
        }

        /// <summary>The date as milliseconds, as the correct local time counts them; 0 when it is no date.</summary>
        public static long SafeConvertToTicks(string date)
        {
            DateTime time;
            return DateTime.TryParse(date, out time) ? time.Ticks / TimeSpan.TicksPerMillisecond : 0;
        }
    }
}
