namespace Server.Data
{
    /// <summary>
    /// The imperial city war: whether it is on, when it ends and who holds the city.
    /// </summary>
    public class HuangChengMapInfoData
    {
        public int FightingState;
        public long FightingEndTime;
        public int HuangDiRoleID;
        public string HuangDiRoleName;
        public string HuangDiBHName;
    }
}
