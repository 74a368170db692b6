using Server.Data;

namespace AldaRix.GameEngine.Logic
{
    /// <summary>
    /// The game's data on the client: the user, the role it plays, the settings and the main screen.
    /// </summary>
    public class GData
    {
        public string UserID;
        public string GameServerIP;
        public int GameServerPort;
        public RoleData roleData;
        public SystemSettings SysSetting = new SystemSettings();
        public int MeditateState;
        public int ExchangeID;
        public string RoleName
        {
            get { return roleData.RoleName; }
        }

        /// <summary>The experience each level takes (Config/LevelUp: Exp by level), and its share by rebirth count.</summary>
        public System.Collections.Generic.List<double> LevelUpExperienceList
        {
            get { return levelUpExperienceList ?? (levelUpExperienceList = ConfigLevelUp.ExperienceList()); }
        }

        private System.Collections.Generic.List<double> levelUpExperienceList;
        public System.Collections.Generic.Dictionary<int, double> LevelUpExpProportionList = new System.Collections.Generic.Dictionary<int, double>();
        /// <summary>The goods of the goods pack the role opened.</summary>
        public System.Collections.Generic.List<Server.Data.GoodsData> CurrentGoodsPackListData;
        public ZhuanShengPromptingSetting ZSPSetting = new ZhuanShengPromptingSetting { DontPromptingZhuanSheng = UnityEngine.PlayerPrefs.GetInt("DontPromptingZhuanSheng") == 1 };
        public string SecondPassword;
        public Server.Data.RoleData OtherRoleData;
        public Server.Data.TeamData CurrentTeamData;
        public System.Collections.Generic.List<Server.Data.FriendData> FriendDataList = new System.Collections.Generic.List<Server.Data.FriendData>();
        /// <summary>The goods of the smashed-egg storage.</summary>
        public System.Collections.Generic.List<Server.Data.GoodsData> JinDanGoodsDataList = new System.Collections.Generic.List<Server.Data.GoodsData>();
        public PlayZone GlobalPlayZone;
        public GameScene GameScene = new GameScene();
        public bool IsArenaBattling;
        public int GameCursorImageID;
        public MarriageData MarriageData;
        public bool IsYanHuangBattling;
        public long FuBenBeginTicks;
        public System.Collections.ArrayList AutoRoadItemsList = new System.Collections.ArrayList();
    }
}
