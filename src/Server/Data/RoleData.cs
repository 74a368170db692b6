/*
 * Holds a role's state as plain public fields, filled and read by other code; most start at zero
 * or null.
 */
namespace Server.Data
{
    /// <summary>
    /// The role the player plays, as the game server sends it on entering the game.
    /// </summary>
    public class RoleData
    {
        public int RoleID;
        public string RoleName;
        public int Level;
        public int Occupation;
        public int MapCode;
        public int PosX;
        public int PosY;
        public int PKPoint;
        public int VIPLevel;
        public int ChangeLifeCount;
        public long Experience;
        public long SettingBitFlags;
        public int SubOccupation;
        public object MyWingData;
        public int Faction;
        /// <summary>
        /// Starts as an empty dictionary, so lookups need no null check, though the indexer still
        /// throws on a missing key.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, long> MoneyDict = new System.Collections.Generic.Dictionary<int, long>();
        /// <summary>The camp (ShiLi) the role belongs to; 0: none.</summary>
        public int CompType;
        /// <summary>
        /// The only integer field with a nonzero default: a new RoleData has LifeV 1.
        /// </summary>
        public int LifeV = 1;
        public int NewStep;
        public int CompletedMainTaskID;
        public int RebornCount;
        public int ZhanDuiID;
        public int JunTuanID;
        public bool BianShen;
        public int TodayFuBenNum;
        /// <summary>
        /// Unlike the three lists below, this list and MyYaBiaoData start null until assigned.
        /// </summary>
        public System.Collections.Generic.List<TaskData> TaskDataList;
        public long StepTime;
        public YaBiaoData MyYaBiaoData;
        public System.Collections.Generic.List<GoodsData> GoodsDataList = new System.Collections.Generic.List<GoodsData>();
        public System.Collections.Generic.List<BufferData> BufferDataList = new System.Collections.Generic.List<BufferData>();
        public System.Collections.Generic.List<SkillData> SkillDataList = new System.Collections.Generic.List<SkillData>();
    }
}
