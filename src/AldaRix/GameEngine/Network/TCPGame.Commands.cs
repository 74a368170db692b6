/*
 * Builds the game's requests to the server and applies the server's answers to the game's data and
 * screens. Every request goes through Send, which joins its fields with ':' into one packet from
 * the connection's pool; most requests put the role's ID from Global.Data first. Answers wait in
 * TCPClient's queue until ProcessCmds drains them, splits each on ':', updates Global.Data or
 * calls PlayZone, and then raises CmdReceived. ParseRoleData turns the enter-game answer into the
 * role and the state moves to CLIENT_LOGON. GameInstance holds the TCPGame the client currently
 * uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AldaRix.GameEngine.Logic;
using AldaRix.GameFramework.Logic;
using Server.Data;
using Server.Tools;

namespace AldaRix.GameEngine.Network
{
    /// <summary>
    /// It receives the command id and the answer's raw text, unsplit, just as ProcessCmds has it.
    /// </summary>
    public delegate void TCPCmdHandler(int cmdID, string data);

    /// <summary>
    /// The values are the 16-bit command ids of the frame, used both for requests and for the
    /// answers ProcessCmds switches on. Only the values matter, not the order in which they are
    /// listed.
    /// </summary>
    public enum TCPGameServerCmds
    {
        CMD_LOGIN_ON = 100,
        CMD_ROLE_LIST = 101,
        CMD_INIT_GAME = 104,
        CMD_SPR_MOD_GOODS = 125,
        CMD_SPR_GETNEWTASKDATA = 140,
        CMD_SPR_NEWTASK = 141,
        CMD_SPR_QUICKCOMPLETETASK = 142,
        CMD_SPR_ENDYABIAO = 160,
        CMD_SPR_TAKEYABIAOGOODS = 161,
        CMD_SPR_OPENYANGGONGBK = 162,
        CMD_SPR_FETCHVIPDAILYAWARD = 170,
        CMD_SPR_GETYANHUIINFO = 180,
        CMD_SPR_FORCETOLAOFANG = 190,
        CMD_SPR_GOBACKCITY = 191,
        CMD_SPR_GETLUOLANCHENGZHUINFO = 181,
        CMD_SYNC_TIME_BY_CLIENT = 200,
        CMD_SPR_STARTMEDITATE = 210,
        CMD_SPR_GETOTHERATTRIB = 211,
        CMD_SPR_GOODSEXCHANGE = 212,
        CMD_SPR_ADDFRIEND = 213,
        CMD_SPR_TEAM = 214,
        CMD_SPR_QUERYIDBYNAME = 215,
        CMD_SPR_GETGIFTBAGDATA = 310,
        CMD_SPR_GETMEETGIFTDATA = 311,
        CMD_SPR_GETLOGINTIMEGIFTDATA = 312,
        CMD_SPR_GETONLINEGIFTDATA = 313,
        CMD_SPR_GETCAMPAIGNGIFTDATA = 314,
        CMD_SPR_GETACTIVITIESGIFTDATA = 315,
        CMD_SPR_GETSERVERNOTICE = 316,
        CMD_SPR_GETPERSONALINFO = 317,
        CMD_SPR_RUNNPCSCRIPT = 320,
        CMD_SPR_GETLINEINFO = 330,
        CMD_SPR_CHANGELINE = 331,
        CMD_SPR_GETSTALLLIST = 340,
        CMD_SPR_GETMARKETGOODS = 341,
        CMD_SPR_OPENMARKET = 342,
        CMD_SPR_ENTERFUBEN = 350,
        CMD_SPR_LEAVEFUBEN = 351,
        CMD_SPR_DELNPC = 352,
        CMD_SPR_CAIJI = 360,
        CMD_SPR_FINISHCAIJI = 361,
        CMD_SPR_PATANEXT = 370,
        CMD_SPR_NOTIFYFANGCHEN = 800,
        CMD_SPR_NOTIFYRELOADGAME = 801,
        CMD_SPR_NOTIFYROLEDEAD = 802,
        CMD_SPR_ARENARESULT = 803,
        CMD_SPR_ZHANMENGLIANSAIRESULT = 804,
        CMD_SPR_NEWGOODS = 805,
        CMD_SPR_NEWNPC = 806,
        CMD_SPR_GETFUBENBEGININFO = 470,
        CMD_SPR_GETFUBENHISTDATA = 471,
        CMD_SPR_GETHUANGCHENGMAPINFO = 480,
        CMD_SPR_GETLINGDIMAPINFO = 481,
        CMD_SPR_GETNEWSTEPGIFT = 490,
        CMD_SPR_GETZHUANXIANGREWARD = 500,
        CMD_SPR_GETEVERYDAYREWARD = 501,
        CMD_SPR_GETXINGYUNCHOUJIANGAWARD = 502,
        CMD_SPR_HUISHOU = 503,
        CMD_SPR_ZHANMENGLIANSAIENTER = 504,
        CMD_SPR_GETBLOODCASTLEAWARD = 505,
        CMD_SPR_GETDAIMONSQUAREAWARD = 506,
        CMD_SPR_GETMEDITATEEXP = 507,
        CMD_SPR_ENTERHUANYING = 508,
        CMD_SPR_BATTLE = 509,
        CMD_SPR_ARENABATTLE = 510,
        CMD_SPR_FETCHCHENGJIUAWARD = 511,
        CMD_SPR_CLICKONGOODSPACK = 512,
        CMD_SPR_GETTHING = 513,
        CMD_SPR_ADDBHMEMBER = 514,
        CMD_SPR_AGREETOBHMEMBER = 515,
        CMD_SPR_REFUSEAPPLYTOBHMEMBER = 516,
        CMD_SPR_CHAT = 517,
        CMD_SPR_LUOLANCHENGZHAN = 518,
        CMD_SPR_NOTIFYENTERFUBEN = 519,
        CMD_SPR_AGREEADDHUANGFEI = 520,
        CMD_SPR_NOTIFYBATTLEKILLEDNUM = 530,
        CMD_SPR_GETHUODONGICONS = 540,
        CMD_SPR_COPYTEAM = 630,
        CMD_SPR_GETUSERMAILLIST = 650,
        CMD_SPR_BANGHUIREQUEST = 700,
        CMD_SPR_ADDHUANGFEI = 701,
        CMD_SPR_AUTOFIGHTNODRUG = 702,
        CMD_SPR_NEWGOODSPACK = 703,
        CMD_SPR_KUAFUDAOJISHI = 704,
        CMD_SPR_COMPETITIONRESULT = 705,
        CMD_SPR_KUAFUPLUNDERAWARD = 706,
        CMD_SPR_PATAPASS = 707,
        CMD_SPR_XINGYUNCHOUJIANG = 708,
        CMD_SPR_YAOSAIJINGLINGAWARDS = 709,
        CMD_SPR_GETSHENSHI = 710,
        CMD_SPR_CHENGJIUFINISHED = 711,
        CMD_SPR_TELEPORT = 1132,
    }

    /// <summary>
    /// SpriteCopyTeam sends this as its integer value, so Quit goes out as 4.
    /// </summary>
    public enum TeamCmds
    {
        Create = 0,
        Quit = 4,
    }

    /// <summary>
    /// The game's commands to the server and its processing of the server's answers.
    /// </summary>
    public partial class TCPGame
    {
        /// <summary>
        /// Each TCPGame owns its own connection, and with it its own packet pool and answer queue.
        /// </summary>
        internal TCPClient tcpClient = new TCPClient();
        /// <summary>
        /// The state goes from CLIENT_READY to CLIENT_CONNECTED on Connect, and to CLIENT_LOGON
        /// only when the CMD_INIT_GAME answer is handled. Disconnect returns it to CLIENT_READY
        /// from any state.
        /// </summary>
        public GameStates State = GameStates.CLIENT_READY;

        /// <summary>Each answer of the server, after the game has taken what it keeps.</summary>
        public event TCPCmdHandler CmdReceived;

        public bool Connect(string ip, int port)
        {
            State = GameStates.CLIENT_CONNECTING;
            // The connect call blocks, so CLIENT_CONNECTING holds only while it runs. A failed
            // connect leaves the game back at CLIENT_READY.
            State = tcpClient.Connect(ip, port) ? GameStates.CLIENT_CONNECTED : GameStates.CLIENT_READY;
            return State == GameStates.CLIENT_CONNECTED;
        }

        public void Disconnect()
        {
            tcpClient.Disconnect();
            State = GameStates.CLIENT_READY;
        }

        private void Send(TCPGameServerCmds cmd, params object[] fields)
        {
            // string.Join writes each field with its ToString, so callers turn flags into 1 or 0
            // themselves. Example: SpriteEnterFuBen(7) with role ID 5 sends "5:7" under id 350.
            // SendData's result is not passed on, so callers cannot tell whether the packet was
            // written.
            tcpClient.SendData(TCPOutPacket.MakeTCPOutPacket(tcpClient.OutPacketPool, string.Join(":", fields), (int)cmd));
        }

        public void LoginGame(string userID)
        {
            // Login, role list and enter-game send the user id and never read
            // Global.Data.roleData, which only the CMD_INIT_GAME answer fills.
            Send(TCPGameServerCmds.CMD_LOGIN_ON, userID);
        }

        public void GetRoleList(string userID)
        {
            Send(TCPGameServerCmds.CMD_ROLE_LIST, userID);
        }

        public void InitGame(string userID, int roleID)
        {
            Send(TCPGameServerCmds.CMD_INIT_GAME, userID, roleID);
        }

        public void SpriteCopyTeam(TeamCmds teamCmd, long teamID, int extTag1, int extTag2, int extTag3)
        {
            // Example: Create on team 0 with tags 1, 2, 3 and role ID 5 sends "5:0:0:1:2:3". The
            // long teamID is written in full.
            Send(TCPGameServerCmds.CMD_SPR_COPYTEAM, Global.Data.roleData.RoleID, (int)teamCmd, teamID, extTag1, extTag2, extTag3);
        }

        public void SpriteModGoods(int modType, int id, int goodsID, int isUsing, int site, int gcount, int bagIndex, string extraParams)
        {
            // extraParams is joined as it stands, so any ':' it contains becomes extra fields on
            // the wire.
            Send(TCPGameServerCmds.CMD_SPR_MOD_GOODS, Global.Data.roleData.RoleID, modType, id, goodsID, isUsing, site, gcount, bagIndex, extraParams);
        }

        /// <summary>The game's data of this connection: the user, its role and its settings.</summary>
        public GData CurrentSession
        {
            // Global.Data is read on each call, so the property follows any replacement of it.
            get { return Global.Data; }
        }

        /// <summary>Asks the server for a part's data (with the part's own fields after the role's ID).</summary>
        public void SpriteGetPartData(TCPGameServerCmds cmd, params object[] fields)
        {
            // The role's ID is put in front of the caller's fields. Example: fields (3, "x") with
            // role ID 5 give "5:3:x".
            Send(cmd, new object[] { Global.Data.roleData.RoleID }.Concat(fields).ToArray());
        }

        public void SpriteEnterFuBen(int fuBenID)
        {
            Send(TCPGameServerCmds.CMD_SPR_ENTERFUBEN, Global.Data.roleData.RoleID, fuBenID);
        }

        /// <summary>Starts gathering from the monster.</summary>
        public void SpriteCaiJi(int monsterID)
        {
            Send(TCPGameServerCmds.CMD_SPR_CAIJI, Global.Data.roleData.RoleID, monsterID);
        }

        public void SpriteFinishCaiji(int monsterID)
        {
            Send(TCPGameServerCmds.CMD_SPR_FINISHCAIJI, Global.Data.roleData.RoleID, monsterID);
        }

        /// <summary>Goes on to the next floor of the climbing tower.</summary>
        public void SpritePataNext()
        {
            Send(TCPGameServerCmds.CMD_SPR_PATANEXT, Global.Data.roleData.RoleID);
        }

        public void SpriteLeaveFuBen()
        {
            Send(TCPGameServerCmds.CMD_SPR_LEAVEFUBEN, Global.Data.roleData.RoleID);
        }

        public void SpriteDelNPC(int extensionID, int mapCode)
        {
            Send(TCPGameServerCmds.CMD_SPR_DELNPC, Global.Data.roleData.RoleID, extensionID, mapCode);
        }

        public void SpriteChangeLine(int line)
        {
            Send(TCPGameServerCmds.CMD_SPR_CHANGELINE, Global.Data.roleData.RoleID, line);
        }

        public void SpriteRunNPCScript(int npcID, int scriptID)
        {
            Send(TCPGameServerCmds.CMD_SPR_RUNNPCSCRIPT, Global.Data.roleData.RoleID, npcID, scriptID);
        }

        public void SpriteQuickCompleteTaskByID(int roleID, int taskID)
        {
            // Unlike most requests, the role ID here comes from the caller, not from Global.Data.
            Send(TCPGameServerCmds.CMD_SPR_QUICKCOMPLETETASK, roleID, taskID);
        }

        public void SpriteEndYaBiao()
        {
            Send(TCPGameServerCmds.CMD_SPR_ENDYABIAO, Global.Data.roleData.RoleID);
        }

        public void SpriteTakeYaBiaoGoods()
        {
            Send(TCPGameServerCmds.CMD_SPR_TAKEYABIAOGOODS, Global.Data.roleData.RoleID);
        }

        public void SpriteOpenYangGongBK(bool open)
        {
            // Example: true with role ID 5 gives "5:1"; false gives "5:0".
            Send(TCPGameServerCmds.CMD_SPR_OPENYANGGONGBK, Global.Data.roleData.RoleID, open ? 1 : 0);
        }

        public void SpriteFetchVipDailyAward(int awardID)
        {
            Send(TCPGameServerCmds.CMD_SPR_FETCHVIPDAILYAWARD, Global.Data.roleData.RoleID, awardID);
        }

        public void GetYanHuiInfo()
        {
            Send(TCPGameServerCmds.CMD_SPR_GETYANHUIINFO, Global.Data.roleData.RoleID);
        }

        public void GetLuoLanChengZhuInfo()
        {
            Send(TCPGameServerCmds.CMD_SPR_GETLUOLANCHENGZHUINFO, Global.Data.roleData.RoleID);
        }

        /// <summary>Tells the server the client's time, for the server to correct it.</summary>
        public void TimeSynchronizationByClient()
        {
            // Only the local time is sent, with no role ID. ProcessCmds writes the first field of
            // the answer back through SetCorrectLocalTime.
            Send(TCPGameServerCmds.CMD_SYNC_TIME_BY_CLIENT, Global.GetCorrectLocalTime());
        }

        public void SpriteGetNewTaskData()
        {
            Send(TCPGameServerCmds.CMD_SPR_GETNEWTASKDATA, Global.Data.roleData.RoleID);
        }

        /// <summary>Takes the task from the NPC (the NPC's goods ID: 2130706432 + NPC ID).</summary>
        public void SpriteNewTask(int npcID, int taskID)
        {
            Send(TCPGameServerCmds.CMD_SPR_NEWTASK, Global.Data.roleData.RoleID, npcID, taskID);
        }

        public void SpriteGetFuBenBeginInfo()
        {
            Send(TCPGameServerCmds.CMD_SPR_GETFUBENBEGININFO, Global.Data.roleData.RoleID);
        }

        public void SpriteGetFuBenHist(int fuBenID)
        {
            // Only the dungeon's ID goes out, with no role ID in front.
            Send(TCPGameServerCmds.CMD_SPR_GETFUBENHISTDATA, fuBenID);
        }

        public void SpriteGetHuangChengMapInfoData()
        {
            Send(TCPGameServerCmds.CMD_SPR_GETHUANGCHENGMAPINFO, Global.Data.roleData.RoleID);
        }

        public void SpriteGetLingDiMapInfoData()
        {
            Send(TCPGameServerCmds.CMD_SPR_GETLINGDIMAPINFO, Global.Data.roleData.RoleID);
        }

        public void SpriteGeNewStepGift(int step)
        {
            // Only the step goes out, with no role ID in front. The answer's first field becomes
            // the role's NewStep.
            Send(TCPGameServerCmds.CMD_SPR_GETNEWSTEPGIFT, step);
        }

        public void SpriteStartMeditateCmd(int start)
        {
            Send(TCPGameServerCmds.CMD_SPR_STARTMEDITATE, Global.Data.roleData.RoleID, start);
        }

        public void SpriteGetOtherAttrib(int otherRoleID)
        {
            Send(TCPGameServerCmds.CMD_SPR_GETOTHERATTRIB, Global.Data.roleData.RoleID, otherRoleID);
        }

        public void SpriteGoodsExchange(int otherRoleID, int exchangeType, int exchangeID)
        {
            Send(TCPGameServerCmds.CMD_SPR_GOODSEXCHANGE, Global.Data.roleData.RoleID, otherRoleID, exchangeType, exchangeID);
        }

        public void SpriteAddFriend(int dbID, string otherRoleName, int friendType)
        {
            // otherRoleName is joined as free text, so any ':' in it shifts the fields that
            // follow.
            Send(TCPGameServerCmds.CMD_SPR_ADDFRIEND, Global.Data.roleData.RoleID, dbID, otherRoleName, friendType);
        }

        public void SpriteTeam(int teamCmd, int extTag1, int extTag2)
        {
            Send(TCPGameServerCmds.CMD_SPR_TEAM, Global.Data.roleData.RoleID, teamCmd, extTag1, extTag2);
        }

        public void SpriteQueryIDByName(string roleName, int queryType)
        {
            Send(TCPGameServerCmds.CMD_SPR_QUERYIDBYNAME, Global.Data.roleData.RoleID, roleName, queryType);
        }

        public void GetXingyunChoujiangAward()
        {
            Send(TCPGameServerCmds.CMD_SPR_GETXINGYUNCHOUJIANGAWARD, Global.Data.roleData.RoleID);
        }

        /// <summary>Recycles the bag's marked goods (all: 1).</summary>
        public void SpriteHuishou(int all)
        {
            // Example: marked goods only with role ID 5 sends "5:0"; all goods sends "5:1".
            Send(TCPGameServerCmds.CMD_SPR_HUISHOU, Global.Data.roleData.RoleID, all);
        }

        public void SendZhanMengLianSaiCompetitionEnter(int enter)
        {
            Send(TCPGameServerCmds.CMD_SPR_ZHANMENGLIANSAIENTER, Global.Data.roleData.RoleID, enter);
        }

        public void SpriteGetBloodcastleAwardCmd(int index)
        {
            Send(TCPGameServerCmds.CMD_SPR_GETBLOODCASTLEAWARD, Global.Data.roleData.RoleID, index);
        }

        public void SpriteGetDaimonSquareAwardCmd(int index)
        {
            Send(TCPGameServerCmds.CMD_SPR_GETDAIMONSQUAREAWARD, Global.Data.roleData.RoleID, index);
        }

        public void SpriteGetMeditateExpCmd(int type)
        {
            Send(TCPGameServerCmds.CMD_SPR_GETMEDITATEEXP, Global.Data.roleData.RoleID, type);
        }

        /// <summary>Enters (0) or declines (1) the cross-server (HuanYing) battle the countdown announced.</summary>
        public void EnterHuanYing(int type)
        {
            Send(TCPGameServerCmds.CMD_SPR_ENTERHUANYING, Global.Data.roleData.RoleID, type);
        }

        /// <summary>Joins (4) the battle the hint announced.</summary>
        public void SpriteBattle(int battleCmd, int extTag)
        {
            Send(TCPGameServerCmds.CMD_SPR_BATTLE, Global.Data.roleData.RoleID, battleCmd, extTag);
        }

        public void SpriteArenaBattle(int battleCmd, int extTag)
        {
            Send(TCPGameServerCmds.CMD_SPR_ARENABATTLE, Global.Data.roleData.RoleID, battleCmd, extTag);
        }

        public void SpriteFetchChengJiuAward(int chengJiuID)
        {
            Send(TCPGameServerCmds.CMD_SPR_FETCHCHENGJIUAWARD, Global.Data.roleData.RoleID, chengJiuID);
        }

        /// <summary>Opens (1) or leaves (0) the goods pack on the ground.</summary>
        public void SpriteClickOnGoodsPack(int autoID, int open)
        {
            Send(TCPGameServerCmds.CMD_SPR_CLICKONGOODSPACK, Global.Data.roleData.RoleID, autoID, open);
        }

        /// <summary>Takes the pack's goods (goodsDbID -1: all).</summary>
        public void SpriteGetThing(int autoID, int goodsDbID)
        {
            // Example: taking everything from pack 12 with role ID 5 sends "5:12:-1".
            Send(TCPGameServerCmds.CMD_SPR_GETTHING, Global.Data.roleData.RoleID, autoID, goodsDbID);
        }

        public void SpriteAddBHMember(int bhid, int otherRoleID, string otherRoleName, int extTag)
        {
            Send(TCPGameServerCmds.CMD_SPR_ADDBHMEMBER, Global.Data.roleData.RoleID, bhid, otherRoleID, otherRoleName, extTag);
        }

        public void SpriteAgreeToBHMember(int otherRoleID, int bhid, string bhName, int agree)
        {
            Send(TCPGameServerCmds.CMD_SPR_AGREETOBHMEMBER, Global.Data.roleData.RoleID, otherRoleID, bhid, bhName, agree);
        }

        public void SpriteRefuseApplyToBHMember(int bhid, int otherRoleID)
        {
            Send(TCPGameServerCmds.CMD_SPR_REFUSEAPPLYTOBHMEMBER, Global.Data.roleData.RoleID, bhid, otherRoleID);
        }

        /// <summary>A GM command, as the role's chat.</summary>
        public void SpriteSendGmMsg(string gmStr)
        {
            Send(TCPGameServerCmds.CMD_SPR_CHAT, Global.Data.roleData.RoleID, gmStr);
        }

        /// <summary>The server's ping went unanswered: the connection is taken as lost.</summary>
        public void PingTimeOut()
        {
            Disconnect();
            // Disconnect runs first, so the state is already CLIENT_READY when the hint shows.
            Super.HintMainText(Global.GetLang("与服务器的连接已断开"));
        }

        public void LuoLanChengZhan(int type)
        {
            Send(TCPGameServerCmds.CMD_SPR_LUOLANCHENGZHAN, Global.Data.roleData.RoleID, type);
        }

        public void SpriteNotifyEnterFuBen(int fuBenID, int fuBenSeqID)
        {
            Send(TCPGameServerCmds.CMD_SPR_NOTIFYENTERFUBEN, Global.Data.roleData.RoleID, fuBenID, fuBenSeqID);
        }

        public void SpriteAgreeAddHuangFei(int huangDiRoleID, string huangDiRoleName, int randNum, int agree)
        {
            Send(TCPGameServerCmds.CMD_SPR_AGREEADDHUANGFEI, Global.Data.roleData.RoleID, huangDiRoleID, huangDiRoleName, randNum, agree);
        }

        /// <summary>Sends the role to the prison (the red-named role's request).</summary>
        public void SpriteForceToLaoFang()
        {
            Send(TCPGameServerCmds.CMD_SPR_FORCETOLAOFANG, Global.Data.roleData.RoleID);
        }

        /// <summary>Takes the role back to the town (the auto fight out of drugs).</summary>
        public void SpriteGoBackCity()
        {
            Send(TCPGameServerCmds.CMD_SPR_GOBACKCITY, Global.Data.roleData.RoleID);
        }

        /// <summary>Opens (1) or closes the role's stall under its name.</summary>
        public void SpriteOpenMarketCmd(string stallName, int open)
        {
            Send(TCPGameServerCmds.CMD_SPR_OPENMARKET, Global.Data.roleData.RoleID, stallName, open);
        }

        public void GetZhuanXiangReward(int flag)
        {
            Send(TCPGameServerCmds.CMD_SPR_GETZHUANXIANGREWARD, Global.Data.roleData.RoleID, flag);
        }

        public void GetEveryDayReward(int flag)
        {
            Send(TCPGameServerCmds.CMD_SPR_GETEVERYDAYREWARD, Global.Data.roleData.RoleID, flag);
        }

        /// <summary>Asks the player to confirm the teleport; on OK it goes to the server.</summary>
        public void SpriteTaskTransport(int toMapCode, int toPosX, int toPosY, int teleportId, int toBoss = 0)
        {
            // Nothing is sent here. The target and this game travel in the request object, whose
            // OnItemSelected is handed to the box as its callback.
            TeleportRequest request = new TeleportRequest { toMapCode = toMapCode, toPosX = toPosX, toPosY = toPosY, teleportId = teleportId, toBoss = toBoss, Game = this };
            // The question shows the map name looked up from toMapCode in place of {0}.
            Super.ShowMessageBoxExConfirm(Global.GetLang("传送"),
                StringUtil.substitute(Global.GetLang("是否传送到{0}？"), ConfigSettings.GetMapNameByCode(toMapCode, false)), request.OnItemSelected);
        }

        /// <summary>Takes the server's answers that arrived since the last frame.</summary>
        public void ProcessCmds()
        {
            KeyValuePair<int, string> packet;
            // Every answer queued so far is drained in one call. The handlers run on the caller's
            // thread, while the receive thread only enqueues.
            while (tcpClient.TryReceive(out packet))
            {
                // The text is split once for all cases, and a few cases read packet.Value whole
                // instead. A malformed or missing field makes the parse throw out of ProcessCmds,
                // which skips CmdReceived for that packet and leaves later packets queued for the
                // next call.
                string[] fields = packet.Value.Split(':');
                // Ids with no case here still reach CmdReceived below.
                switch ((TCPGameServerCmds)packet.Key)
                {
                    case TCPGameServerCmds.CMD_INIT_GAME:
                        Global.Data.roleData = ParseRoleData(fields);
                        // fields[17] holds the marriage type. Example: "2" gives byMarrytype 2,
                        // while an empty field sets MarriageData to null.
                        Global.Data.MarriageData = fields[17] != "" ? new MarriageData { byMarrytype = int.Parse(fields[17]) } : null;
                        // CLIENT_LOGON is set only after the role and marriage data have been
                        // stored.
                        State = GameStates.CLIENT_LOGON;
                        break;
                    case TCPGameServerCmds.CMD_SPR_FORCETOLAOFANG:
                    case TCPGameServerCmds.CMD_SPR_GOBACKCITY:
                    case TCPGameServerCmds.CMD_SPR_ENTERFUBEN:
                    case TCPGameServerCmds.CMD_SPR_LEAVEFUBEN:
                    case TCPGameServerCmds.CMD_SPR_PATANEXT:
                    case TCPGameServerCmds.CMD_SPR_TELEPORT:
                        // These moves share one layout: fields 1, 2 and 3 are the map code and the
                        // position, and fields[0] is not read. Example: "5:2:300:410" puts the
                        // role on map 2 at (300, 410).
                        Global.Data.roleData.MapCode = int.Parse(fields[1]);
                        Global.Data.roleData.PosX = int.Parse(fields[2]);
                        Global.Data.roleData.PosY = int.Parse(fields[3]);
                        PlayZone.GlobalPlayZone.RefreshRoleInfo();
                        break;
                    case TCPGameServerCmds.CMD_SYNC_TIME_BY_CLIENT:
                        Global.SetCorrectLocalTime(long.Parse(fields[0]));
                        break;
                    case TCPGameServerCmds.CMD_SPR_NOTIFYFANGCHEN:
                        PlayZone.GlobalPlayZone.ShowFangChenWindow(int.Parse(fields[0]));
                        break;
                    case TCPGameServerCmds.CMD_SPR_NOTIFYRELOADGAME:
                        // The whole unsplit text is passed, so any ':' inside it stays part of the
                        // message.
                        PlayZone.GlobalPlayZone.ShowReLoadMessageBox(packet.Value);
                        break;
                    case TCPGameServerCmds.CMD_SPR_NOTIFYROLEDEAD:
                        PlayZone.GlobalPlayZone.ShowFuhuo();
                        break;
                    case TCPGameServerCmds.CMD_SPR_ARENARESULT:
                        PlayZone.GlobalPlayZone.ShowArenaResultWindow();
                        break;
                    case TCPGameServerCmds.CMD_SPR_ZHANMENGLIANSAIENTER:
                        PlayZone.GlobalPlayZone.ShowZhanMengLianSaiEnterBox();
                        break;
                    case TCPGameServerCmds.CMD_SPR_ZHANMENGLIANSAIRESULT:
                        PlayZone.GlobalPlayZone.ShowZhanMengLianSaiCompetitionResultWindow();
                        break;
                    case TCPGameServerCmds.CMD_SPR_NEWGOODS:
                        // Only Id, GoodsID and GCount are filled, from fields 0 to 2.
                        PlayZone.GlobalPlayZone.ShowGoodsModifyBox(new GoodsData { Id = int.Parse(fields[0]), GoodsID = int.Parse(fields[1]), GCount = int.Parse(fields[2]) });
                        break;
                    case TCPGameServerCmds.CMD_SPR_NEWNPC:
                        // fields[2] is passed alongside the NPC, not stored in it.
                        PlayZone.GlobalPlayZone.AddSceneNPC(new NPCData { NPCID = int.Parse(fields[0]), ExtensionID = int.Parse(fields[1]) }, int.Parse(fields[2]));
                        break;
                    case TCPGameServerCmds.CMD_SPR_DELNPC:
                        PlayZone.GlobalPlayZone.RemoveSceneNPC(int.Parse(fields[0]));
                        break;
                    case TCPGameServerCmds.CMD_SPR_ENDYABIAO:
                    case TCPGameServerCmds.CMD_SPR_TAKEYABIAOGOODS:
                        // RoleID:YaBiaoID,State,TakeGoods (empty: the escort ended); it keeps its start.
                        if (fields[1] == string.Empty)
                            Global.Data.roleData.MyYaBiaoData = null;
                        else if (Global.Data.roleData.MyYaBiaoData != null)
                            Global.Data.roleData.MyYaBiaoData.TakeGoods = int.Parse(fields[1].Split(',')[2]);
                        // Both refreshes run whether the escort ended or only its goods changed.
                        // Example: "5:12,1,3" sets TakeGoods to 3 and leaves StartTime as
                        // ParseRoleData set it, while "5:" clears the escort. With no escort held,
                        // a non-empty answer changes nothing but still refreshes.
                        PlayZone.GlobalPlayZone.RefreshRoleInfo();
                        PlayZone.GlobalPlayZone.RefreshTasks();
                        break;
                    // Example: "7:42:1" opens the choice window for dungeon 7, run 42. "7:42", or
                    // any third field other than "1", opens the enter dialog.
                    case TCPGameServerCmds.CMD_SPR_NOTIFYENTERFUBEN:
                        // The team's dungeon: FuBenID:FuBenSeqID, then 1 for the choice window.
                        if (fields.Length > 2 && fields[2] == "1")
                            PlayZone.GlobalPlayZone.ShowFuBenSelectWindow(int.Parse(fields[0]), int.Parse(fields[1]));
                        else
                            PlayZone.GlobalPlayZone.ShowFuBenEnterDialog(int.Parse(fields[0]), int.Parse(fields[1]));
                        break;
                    case TCPGameServerCmds.CMD_SPR_NOTIFYBATTLEKILLEDNUM:
                        // The battle's kills: the role's side, the Sui's, the Tang's, then the role's kill streak and the seconds it lasts.
                        PlayZone.GlobalPlayZone.GameBattleBar.KillEnemiesNum = int.Parse(fields[0]);
                        PlayZone.GlobalPlayZone.GameBattleBar.SuiEnemiesNum = int.Parse(fields[1]);
                        PlayZone.GlobalPlayZone.GameBattleBar.TangEnemiesNum = int.Parse(fields[2]);
                        // Example: "10:4:6:3:15" sets 10 kills for the role's side, 4 and 6 for
                        // the others, and a streak of "3" lasting 15 seconds. Num keeps the streak
                        // as text.
                        PlayZone.GlobalPlayZone.GameLianzhan.IntervalSecond = int.Parse(fields[4]);
                        PlayZone.GlobalPlayZone.GameLianzhan.Num = fields[3];
                        break;
                    case TCPGameServerCmds.CMD_SPR_GETFUBENBEGININFO:
                        // fields[2] is stored as a long in FuBenBeginTicks and also passed on as a
                        // double. The answer needs at least eight fields, 0 to 7.
                        Global.Data.FuBenBeginTicks = long.Parse(fields[2]);
                        PlayZone.GlobalPlayZone.GameFubenBox.RefreshFuBenBeginInfo(int.Parse(fields[0]), int.Parse(fields[1]), double.Parse(fields[2]),
                            double.Parse(fields[3]), int.Parse(fields[4]), int.Parse(fields[5]), int.Parse(fields[6]), int.Parse(fields[7]));
                        break;
                    case TCPGameServerCmds.CMD_SPR_GETFUBENHISTDATA:
                        // Only the first three fields are read.
                        PlayZone.GlobalPlayZone.GameFubenBox.RefreshFuBenHistData(new FuBenHistData
                        {
                            FuBenID = int.Parse(fields[0]), RoleName = fields[1], UsedSecs = int.Parse(fields[2]),
                        });
                        break;
                    case TCPGameServerCmds.CMD_SPR_GETHUANGCHENGMAPINFO:
                        // The whole split answer goes to the city map, which reads its own layout.
                        PlayZone.GlobalPlayZone.RefreshCityMapInfo(fields);
                        break;
                    case TCPGameServerCmds.CMD_SPR_GETLINGDIMAPINFO:
                        // fields[2] is a comma list of names keyed by position, so "A,B" gives {0:
                        // "A", 1: "B"}, and repeated names are kept because keys are indices. An
                        // empty fields[2] gives the single entry 0 → "", because this Split keeps
                        // empty entries.
                        string[] names = fields[2].Split(',');
                        PlayZone.GlobalPlayZone.GameLingDiBar.RefreshData(new LingDiMapInfoData
                        {
                            FightingStartTime = long.Parse(fields[0]), FightingEndTime = long.Parse(fields[1]),
                            BHNameDict = Enumerable.Range(0, names.Length).ToDictionary(i => i, i => names[i]),
                        });
                        break;
                    case TCPGameServerCmds.CMD_SPR_GETNEWTASKDATA:
                        // Empty entries are dropped, so "3,8," gives [3, 8] and an empty field
                        // gives an empty list. The same list instance goes to both refreshes.
                        List<int> newTasks = fields[0].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
                        PlayZone.GlobalPlayZone.GameTaskBox.RefreshAccessList(newTasks);
                        PlayZone.GlobalPlayZone.RefreshNewTasks(newTasks);
                        break;
                    case TCPGameServerCmds.CMD_SPR_NEWTASK:
                        // The list is created here when the role came in with "none". Each answer
                        // appends, so a repeated answer for one task adds a second entry.
                        if (Global.Data.roleData.TaskDataList == null)
                            Global.Data.roleData.TaskDataList = new List<TaskData>();
                        // The new task starts with focus 1 and the corrected local time as its add
                        // time.
                        Global.Data.roleData.TaskDataList.Add(new TaskData { DoingTaskID = int.Parse(fields[0]), DoingTaskFocus = 1, AddDateTime = Global.GetCorrectLocalTime() });
                        PlayZone.GlobalPlayZone.RefreshTasks();
                        break;
                    case TCPGameServerCmds.CMD_SPR_GETUSERMAILLIST:
                        // Mail entries are separated by '|' in the raw text, not by ':'.
                        PlayZone.GlobalPlayZone.RefreshEmailList(packet.Value.Split('|'));
                        break;
                    case TCPGameServerCmds.CMD_SPR_GETHUODONGICONS:
                        // Both fields are passed on as strings, unparsed.
                        HuoDongCommonFlag.SetOpen(fields[0], fields[1]);
                        break;
                    case TCPGameServerCmds.CMD_SPR_GETOTHERATTRIB:
                        PlayZone.GlobalPlayZone.ShowOtherAttributeWindow(new RoleData
                        {
                            RoleID = int.Parse(fields[0]), RoleName = fields[1], Level = int.Parse(fields[2]), Occupation = int.Parse(fields[3]),
                        });
                        break;
                    case TCPGameServerCmds.CMD_SPR_GOODSEXCHANGE:
                        // fields[2] chooses the window: "1" asks for confirmation using fields 0,
                        // 1 and 3, and "3" opens trading. Any other value shows nothing but still
                        // reaches CmdReceived.
                        if (fields[2] == "1")
                            PlayZone.GlobalPlayZone.ShowExchangeConfirm(int.Parse(fields[0]), fields[1], int.Parse(fields[3]));
                        else if (fields[2] == "3")
                            PlayZone.GlobalPlayZone.ShowPlayerTradingWindow();
                        break;
                    case TCPGameServerCmds.CMD_SPR_TEAM:
                        PlayZone.GlobalPlayZone.ShowTeamRequestWindow(new TeamUIItem { TeamCmd = int.Parse(fields[0]), OtherRoleID = int.Parse(fields[1]), OtherRoleName = fields[2] });
                        break;
                    case TCPGameServerCmds.CMD_SPR_BANGHUIREQUEST:
                        PlayZone.GlobalPlayZone.ShowFamilyRequestWindow(new BangHuiUIItem
                        {
                            BangHuiCmd = int.Parse(fields[0]), BHID = int.Parse(fields[1]), BHName = fields[2], OtherRoleID = int.Parse(fields[3]), OtherRoleName = fields[4],
                        });
                        break;
                    case TCPGameServerCmds.CMD_SPR_ADDHUANGFEI:
                        PlayZone.GlobalPlayZone.ShowHuangFeiDialog(int.Parse(fields[0]), fields[1], int.Parse(fields[2]));
                        break;
                    case TCPGameServerCmds.CMD_SPR_STARTMEDITATE:
                        // The state is stored for every value, but only 1 shows the box.
                        Global.Data.MeditateState = int.Parse(fields[0]);
                        if (Global.Data.MeditateState == 1)
                            PlayZone.GlobalPlayZone.ShowMeditateMsgBox();
                        break;
                    case TCPGameServerCmds.CMD_SPR_GETMEDITATEEXP:
                        PlayZone.GlobalPlayZone.ShowMingXiangAwardBar();
                        break;
                    case TCPGameServerCmds.CMD_SPR_AUTOFIGHTNODRUG:
                        PlayZone.GlobalPlayZone.ShowAutoFightNoDrugDialog();
                        break;
                    case TCPGameServerCmds.CMD_SPR_MOD_GOODS:
                        PlayZone.GlobalPlayZone.OnGoodsModified(new SCModGoods { ID = int.Parse(fields[0]) });
                        break;
                    case TCPGameServerCmds.CMD_SPR_CLICKONGOODSPACK:
                        // The goods pack opened: AutoID:GoodsID,GoodsID...
                        Global.Data.CurrentGoodsPackListData = fields[1].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(id => new GoodsData { GoodsID = int.Parse(id) }).ToList();
                        PlayZone.GlobalPlayZone.RefreshDigTreasure();
                        break;
                    case TCPGameServerCmds.CMD_SPR_GETTHING:
                        // Any take clears the whole list, whichever goods were taken.
                        Global.Data.CurrentGoodsPackListData = null;
                        PlayZone.GlobalPlayZone.RefreshDigTreasure();
                        break;
                    case TCPGameServerCmds.CMD_SPR_NEWGOODSPACK:
                        PlayZone.GlobalPlayZone.ShowGetThingWindow(int.Parse(fields[0]));
                        break;
                    case TCPGameServerCmds.CMD_SPR_BATTLE:
                        PlayZone.GlobalPlayZone.ShowBattleHintWindow();
                        break;
                    case TCPGameServerCmds.CMD_SPR_ARENABATTLE:
                        PlayZone.GlobalPlayZone.ShowArenaBattleHintWindow();
                        break;
                    case TCPGameServerCmds.CMD_SPR_KUAFUDAOJISHI:
                        PlayZone.GlobalPlayZone.ShowKuafuDaojishiWindow();
                        break;
                    case TCPGameServerCmds.CMD_SPR_COMPETITIONRESULT:
                        PlayZone.GlobalPlayZone.ShowCompetitionResultPart();
                        break;
                    case TCPGameServerCmds.CMD_SPR_KUAFUPLUNDERAWARD:
                        PlayZone.GlobalPlayZone.ShowKuaFuPlunderAwardPart();
                        break;
                    case TCPGameServerCmds.CMD_SPR_PATAPASS:
                        PlayZone.GlobalPlayZone.ShowPataPassWindow();
                        break;
                    case TCPGameServerCmds.CMD_SPR_XINGYUNCHOUJIANG:
                        PlayZone.GlobalPlayZone.ShowXingyunChoujiangAwardWindow();
                        break;
                    case TCPGameServerCmds.CMD_SPR_YAOSAIJINGLINGAWARDS:
                        PlayZone.GlobalPlayZone.ShowYaoSaiJingLingBattleAwardsPart();
                        break;
                    case TCPGameServerCmds.CMD_SPR_GETSHENSHI:
                        PlayZone.GlobalPlayZone.ShowShenShiPartGetShenShiWindow();
                        break;
                    case TCPGameServerCmds.CMD_SPR_CHENGJIUFINISHED:
                        PlayZone.GlobalPlayZone.ShowChengJiuAwardWindow(int.Parse(fields[0]));
                        break;
                    case TCPGameServerCmds.CMD_SPR_GETNEWSTEPGIFT:
                        Global.Data.roleData.NewStep = int.Parse(fields[0]);
                        // As in ParseRoleData, the step time is the corrected local time at which
                        // the answer is handled.
                        Global.Data.roleData.StepTime = Global.GetCorrectLocalTime();
                        PlayZone.GlobalPlayZone.GameNewRoleGiftBox.ProcessNewStep();
                        break;
                }
                // The event is raised after the game's own handling, so handlers see the updated
                // Global.Data. It is raised for every id, known or not.
                if (CmdReceived != null)
                    CmdReceived(packet.Key, packet.Value);
            }
        }
    }

    public partial class TCPGame
    {
        /// <summary>
        /// The role of the enter-game answer: RoleID:RoleName:Level:Occupation:MapCode:PosX:PosY:PKPoint, then its
        /// buffers (BufferID,BufferSecs,BufferVal;...), skills (ID,...), new-role step, escort (YaBiaoID,State,TakeGoods),
        /// life, tasks (TaskID,Val1,Val2,Focus;... or "none": no task data), last main task, VIP level, camp, marriage (its type; empty: none)
        /// goods (Id,GoodsID,Using,Strong;...) and the ticks of the role's first login, when its buffers and escort started.
        /// </summary>
        private static RoleData ParseRoleData(string[] fields)
        {
            // now is the single time stamp for the step time and every task's add time, while
            // started (fields[19]) is shared by every buffer and the escort. The answer needs at
            // least 20 fields.
            long now = Global.GetCorrectLocalTime();
            long started = long.Parse(fields[19]);
            RoleData role = new RoleData
            {
                RoleID = int.Parse(fields[0]), RoleName = fields[1], Level = int.Parse(fields[2]), Occupation = int.Parse(fields[3]),
                MapCode = int.Parse(fields[4]), PosX = int.Parse(fields[5]), PosY = int.Parse(fields[6]), PKPoint = int.Parse(fields[7]),
                NewStep = Global.SafeConvertToInt32(fields[10]), StepTime = now, LifeV = int.Parse(fields[12]),
            };
            // Example: "3,60,10;4,30,5" gives two buffers and an empty field gives none; each item
            // needs three ints.
            foreach (string buffer in fields[8].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int[] b = buffer.Split(',').Select(int.Parse).ToArray();
                role.BufferDataList.Add(new BufferData { BufferID = b[0], BufferSecs = b[1], BufferVal = b[2], StartTime = started });
            }
            // Example: "1,2," gives skills 1 and 2, because the empty trailing entry is dropped.
            foreach (string skill in fields[9].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                role.SkillDataList.Add(new SkillData { SkillID = int.Parse(skill) });
            role.CompletedMainTaskID = int.Parse(fields[14]);
            role.VIPLevel = int.Parse(fields[15]);
            role.CompType = int.Parse(fields[16]);
            // Only the literal "none" skips this and leaves TaskDataList as RoleData made it. An
            // empty field still creates an empty list, which CMD_SPR_NEWTASK then appends to.
            if (fields[13] != "none")
            {
                role.TaskDataList = new List<TaskData>();
                foreach (string task in fields[13].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int[] t = task.Split(',').Select(int.Parse).ToArray();
                    // Each task item needs four ints: the ID, two values and the focus.
                    role.TaskDataList.Add(new TaskData { DoingTaskID = t[0], DoingTaskVal1 = t[1], DoingTaskVal2 = t[2], DoingTaskFocus = t[3], AddDateTime = now });
                }
            }
            foreach (string goods in fields[18].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int[] g = goods.Split(',').Select(int.Parse).ToArray();
                // Every goods entry counts as one piece (GCount 1), whatever the server holds.
                role.GoodsDataList.Add(new GoodsData { Id = g[0], GoodsID = g[1], Using = g[2], Strong = g[3], GCount = 1 });
            }
            // An empty escort field leaves MyYaBiaoData unset. Otherwise its three ints set the
            // escort, with its start at fields[19].
            if (fields[11] != string.Empty)
            {
                int[] y = fields[11].Split(',').Select(int.Parse).ToArray();
                role.MyYaBiaoData = new YaBiaoData { YaBiaoID = y[0], State = y[1], TakeGoods = y[2], StartTime = started };
            }
            return role;
        }
    }

    public static class GameInstance
    {
        /// <summary>
        /// The rest of the client reaches the current game through this field.
        /// </summary>
        public static TCPGame Game = new TCPGame();

        public static TCPGame CreateNewTCPGame()
        {
            // The previous instance is replaced here, not disconnected, so anything still holding
            // it keeps its connection and its queue.
            Game = new TCPGame();
            return Game;
        }
    }
}
