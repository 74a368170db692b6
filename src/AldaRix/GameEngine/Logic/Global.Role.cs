using System;
using System.Linq;
using Server.Data;

namespace AldaRix.GameEngine.Logic
{
    /// <summary>
    /// The role's buffers, jail and escort rules, and the formats the bars show them in.
    /// </summary>
    public static partial class Global
    {
        /// <summary>The PK points a jailed role works down to before it may leave the jail.</summary>
        public const int MinLeaveJailPKPoints = 200;

        /// <summary>How long an escort may take, in milliseconds.</summary>
        public const long MaxYaBiaoTicks = 30 * 60 * 1000;

        /// <summary>How long the imperial city's lord keeps his privilege after the war, in seconds.</summary>
        public static int GetMaxHavingSheLiZhiYuanSecs()
        {
            // 2 * 3600 = 7200 seconds, i.e. two hours.
            return 2 * 3600;
        }

        /// <summary>
        /// Gives null when the role holds no buffer with that ID. If the ID is listed twice, the
        /// first one wins.
        /// </summary>
        public static BufferData GetBufferDataByID(int bufferID)
        {
            return Data.roleData.BufferDataList.FirstOrDefault(b => b.BufferID == bufferID);
        }

        /// <summary>Whether the buffer's time has run out by nowTicks.</summary>
        public static bool IsBufferDataOver(BufferData bufferData, long nowTicks, bool byTime)
        {
            // A null buffer counts as over. StartTime and nowTicks are milliseconds while
            // BufferSecs is seconds, hence the 1000L, which also keeps the product in long: with
            // BufferSecs 90 the buffer ends 90000 ms after StartTime.
            return bufferData == null || nowTicks - bufferData.StartTime >= bufferData.BufferSecs * 1000L;
        }

        /// <summary>Whether the buffer is one of the small ones the buffer box shows.</summary>
        public static bool IsLittleBuffer(int bufferID)
        {
            // IsDefined matches named values only, so just the IDs 61 to 66 of eBufferType count.
            return Enum.IsDefined(typeof(eBufferType), bufferID);
        }

        /// <summary>Whether any goods the role wears is worn down.</summary>
        public static bool IsAnyEquipNeedMend()
        {
            // Only goods with Using 1 are looked at, and any Strong above 0 counts as worn.
            return Data.roleData.GoodsDataList.Exists(g => g.Using == 1 && g.Strong > 0);
        }

        public static int GMax(int a, int b)
        {
            return Math.Max(a, b);
        }

        /// <summary>The number in the text (decimal, or hexadecimal after 0x), or 0.</summary>
        public static int SafeConvertToInt32(string text)
        {
            int value;
            // Only a lower-case "0x" prefix reads as hexadecimal: "0x1F" gives 31, while "0X1F"
            // fails the decimal parse and gives 0. Null text also gives 0.
            if (text != null && text.StartsWith("0x"))
                return int.TryParse(text.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out value) ? value : 0;
            return int.TryParse(text, out value) ? value : 0;
        }

        /// <summary>
        /// Formats the values: a format with {0} places them; any other format gives the number with as many
        /// digits as the format's first part has letters ("00", "MM:SS").
        /// </summary>
        public static string FormatStr(string format, params object[] args)
        {
            // Example: format "00" with 7 gives "07", and "MM:SS" keeps "MM", so 5 gives "05".
            // Only args[0] is used, and a double there is rounded to the nearest whole number.
            if (!format.Contains("{"))
                return Convert.ToInt64(args[0]).ToString(new string('0', format.Split(':')[0].Length));
            // The D specifier accepts integer types only, so a double or float reaching {0:D2}
            // would throw. They are cut to long first, so 3.7 shows as 3.
            if (format.Contains(":D"))
                args = args.Select(a => a is double || a is float ? (object)(long)Convert.ToDouble(a) : a).ToArray();
            return string.Format(format, args);
        }

        public static string FormatRoleName(RoleData roleData)
        {
            return roleData.RoleName;
        }
    }

    /// <summary>The small buffers (debuffs) the buffer box shows.</summary>
    public enum eBufferType
    {
        /// <summary>
        /// These values are the buffer IDs themselves, because IsLittleBuffer matches by value.
        /// </summary>
        DarkSoulFireChr = 61,
        Bitter = 62,
        DestroyDef = 63,
        DestroyMagicDef = 64,
        SkillCDTimeAdd = 65,
        Slow = 66,
    }
}
