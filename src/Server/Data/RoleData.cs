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
        public int PKPoints;
        public int LifeV = 1;
        public System.Collections.Generic.List<GoodsData> GoodsDataList = new System.Collections.Generic.List<GoodsData>();
    }
}
