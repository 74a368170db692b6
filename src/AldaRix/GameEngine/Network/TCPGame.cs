/*
 * Holds teleport destination values until a selection arrives, then leaves the copy team and sends
 * a teleport command built from those values; it also lists the client connection states.
 */
using System.Timers;
using Server.Tools;
using AldaRix.GameEngine.Logic;
using AldaRix.GameFramework.Logic;
using Server.Data;
using ProtoBuf;
using Accessors;

namespace AldaRix.GameEngine.Network
{
    public partial class TCPGame
    {
        /// <summary>
        /// Game must be set before OnItemSelected runs, because the handler sends through its
        /// tcpClient.
        /// </summary>
        private sealed class TeleportRequest
        {
            internal int toMapCode;
            internal int toPosX;
            internal int toPosY;
            internal int teleportId;
            internal int toBoss;
            internal TCPGame Game;

            internal void OnItemSelected(object sender, DPSelectedItemEventArgs e)
            {
                // Only selection ID 0 teleports; any other ID does nothing.
                if (e.ID == 0)
                {
                    // The team quit is issued before the teleport command is sent.
                    GameInstance.Game.SpriteCopyTeam(TeamCmds.Quit, 0L, 0, 0, 0);

                    string format = LangKeys.Get(62176);
                    object[] args = ObjectArrayFactory.CreateArray(5);
                    args[0] = toMapCode;
                    args[1] = toPosX;
                    args[2] = toPosY;
                    args[3] = teleportId;
                    args[4] = toBoss;
                    // The format is filled in this order: map code, x, y, teleport id, boss.
                    string cmd = StringUtil.substitute(format, args);

                    Game.tcpClient.SendData(TCPOutPacket.MakeTCPOutPacket(Game.tcpClient.OutPacketPool, cmd, (int)TCPGameServerCmds.CMD_SPR_TELEPORT));
                }
            }
        }

		public enum GameStates { CLIENT_READY = 0, CLIENT_CONNECTING = 1, CLIENT_CONNECTED = 2, CLIENT_LOGON = 3};
	}	
}
