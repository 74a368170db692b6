/*
 * Reads task rows, system parameters, the rebirth cap and the level-up experience list from the
 * game's XML resources. Each lookup gets a file's root through Global.GetGameResXml, picks the row
 * whose key attribute matches through Global.GetXElement, and reads values with Global's attribute
 * getters. ConfigRebirth takes its cap from the MaxRebornCount system parameter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace AldaRix.GameEngine.Logic
{
    public enum DoingTaskTypes
    {
        Major = 0,
        Daily = 2,
        PaoHuan1 = 3,
        PaoHuan2 = 4,
        PaoHuan3 = 5,
        PaoHuan4 = 6,
        PaoHuan5 = 7,
    }

    /// <summary>What a task's target is.</summary>
    public enum TaskObjectTypes
    {
        None = 0,
        NPC = 1,
        Monster = 2,
    }

    /// <summary>
    /// The task table (Resources/Config/Tasks.xml): a row's attributes are the task's fields.
    /// </summary>
    public static class ConfigTasks
    {
        public static TaskVO GetTaskXmlNodeByID(int taskID)
        {
            XElement row = Global.GetXElement(Global.GetGameResXml("Tasks.xml"), "Task", "ID", taskID.ToString());
            if (row == null)
                return null;
            TaskVO task = new TaskVO();
            foreach (XAttribute attribute in row.Attributes())
            {
                // Each attribute name must match a public field of TaskVO; int fields get the
                // converted number and every other field the raw string.
                System.Reflection.FieldInfo field = typeof(TaskVO).GetField(attribute.Name.LocalName);
                field.SetValue(task, field.FieldType == typeof(int) ? (object)Global.SafeConvertToInt32(attribute.Value) : attribute.Value);
            }
            return task;
        }
    }

    /// <summary>
    /// The system parameters (Resources/Config/SystemParams.xml).
    /// </summary>
    public static class ConfigSystemParam
    {
        public static string GetSystemParamByName(string name, bool fromGameRes)
        {
            return Global.GetXElementAttributeStr(Global.GetXElement(Global.GetGameResXml("SystemParams.xml"), "Param", "Name", name), "Value");
        }

        public static long GetSystemParamIntByName(string name)
        {
            return Global.GetXElementAttributeInt(Global.GetXElement(Global.GetGameResXml("SystemParams.xml"), "Param", "Name", name), "Value");
        }
    }

    /// <summary>The rebirth's settings.</summary>
    public class ConfigRebirth
    {
        public static readonly ConfigRebirth Instance = new ConfigRebirth();

        public int GetMaxRebornCount()
        {
            return (int)ConfigSystemParam.GetSystemParamIntByName("MaxRebornCount");
        }
    }

    /// <summary>The experience of each level (Config/LevelUp.xml).</summary>
    public static class ConfigLevelUp
    {
        public static List<double> ExperienceList()
        {
            // The root's Exp attribute is split at commas, keeping order, so "100,250,600" gives
            // [100, 250, 600].
            return Global.GetXElementAttributeStr(Global.GetGameResXml("LevelUp.xml"), "Exp").Split(',').Select(double.Parse).ToList();
        }
    }
}
