using System;
using System.Collections.Generic;
using AldaRix.GameEngine.Logic;
using AldaRix.GameFramework.Logic;
using Server.Data;
using Server.Tools;

namespace AldaRix.GameEngine.Network
{
    public delegate void TCPCmdHandler(int cmdID, string data);

    public enum TCPGameServerCmds
    {
        CMD_LOGIN_ON = 100,
        CMD_ROLE_LIST = 101,
        CMD_INIT_GAME = 104,
        CMD_SPR_MOD_GOODS = 125,
        CMD_SPR_COPYTEAM = 630,
        CMD_SPR_TELEPORT = 1132,
    }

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
        internal TCPClient tcpClient = new TCPClient();
        public GameStates State = GameStates.CLIENT_READY;

        /// <summary>Each answer of the server, after the game has taken what it keeps.</summary>
        public event TCPCmdHandler CmdReceived;

        public bool Connect(string ip, int port)
        {
            State = GameStates.CLIENT_CONNECTING;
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
            tcpClient.SendData(TCPOutPacket.MakeTCPOutPacket(tcpClient.OutPacketPool, string.Join(":", fields), (int)cmd));
        }

        public void LoginGame(string userID)
        {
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
            Send(TCPGameServerCmds.CMD_SPR_COPYTEAM, Global.Data.roleData.RoleID, (int)teamCmd, teamID, extTag1, extTag2, extTag3);
        }

        public void SpriteModGoods(int modType, int id, int goodsID, int isUsing, int site, int gcount, int bagIndex, string extraParams)
        {
            Send(TCPGameServerCmds.CMD_SPR_MOD_GOODS, Global.Data.roleData.RoleID, modType, id, goodsID, isUsing, site, gcount, bagIndex, extraParams);
        }

        /// <summary>Asks the player to confirm the teleport; on OK it goes to the server.</summary>
        public void SpriteTaskTransport(int toMapCode, int toPosX, int toPosY, int teleportId, int toBoss = 0)
        {
            TeleportRequest request = new TeleportRequest { toMapCode = toMapCode, PosX = toPosX, posy = toPosY, teleportId = teleportId, toBoss = toBoss, Game = this };
            Super.ShowMessageBoxExConfirm(Global.GetLang("传送"),
                StringUtil.substitute(Global.GetLang("是否传送到{0}？"), ConfigSettings.GetMapNameByCode(toMapCode, false)), request.OnItemSelected);
        }

        /// <summary>Takes the server's answers that arrived since the last frame.</summary>
        public void ProcessCmds()
        {
            KeyValuePair<int, string> packet;
            while (tcpClient.TryReceive(out packet))
            {
                string[] fields = packet.Value.Split(':');
                if (packet.Key == (int)TCPGameServerCmds.CMD_INIT_GAME && fields.Length >= 8)
                {
                    Global.Data.roleData = new RoleData
                    {
                        RoleID = int.Parse(fields[0]), RoleName = fields[1], Level = int.Parse(fields[2]), Occupation = int.Parse(fields[3]),
                        MapCode = int.Parse(fields[4]), PosX = int.Parse(fields[5]), PosY = int.Parse(fields[6]), PKPoints = int.Parse(fields[7]),
                    };
                    State = GameStates.CLIENT_LOGON;
                }
                else if (packet.Key == (int)TCPGameServerCmds.CMD_SPR_TELEPORT && Global.Data.roleData != null)
                {
                    Global.Data.roleData.MapCode = int.Parse(fields[1]);
                    Global.Data.roleData.PosX = int.Parse(fields[2]);
                    Global.Data.roleData.PosY = int.Parse(fields[3]);
                    if (PlayZone.GlobalPlayZone != null)
                        PlayZone.GlobalPlayZone.RefreshRoleInfo();
                }
                if (CmdReceived != null)
                    CmdReceived(packet.Key, packet.Value);
            }
        }
    }

    public static class GameInstance
    {
        public static TCPGame Game = new TCPGame();

        public static TCPGame CreateNewTCPGame()
        {
            Game = new TCPGame();
            return Game;
        }
    }
}
