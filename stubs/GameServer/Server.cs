// Stand-in for the game server (the real server can't be had): speaks the client's packet format on loopback
// and answers login, role list, enter game, teleport, jail, going back to town, entering and leaving a dungeon, the trial tower, the escort, dungeon,
// city, territory, new-step gift, tasks, a scene NPC taken away, mails, the open activities, another role's attributes and an agreed exchange from a
// small world data file and what each role did.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace GameServer
{
    public class Server
    {
        /// <summary>The port the stand-in listens on when none is given.</summary>
        public const int DefaultPort = 4402;

        readonly Dictionary<string, List<Dictionary<string, string>>> users = new Dictionary<string, List<Dictionary<string, string>>>();
        readonly List<TcpClient> clients = new List<TcpClient>();
        readonly XElement world;
        readonly int port;
        readonly long startedMs = NowMs();
        TcpListener listener;

        /// <summary>Every command line printed, e.g. "1132 2:100:200:0:0".</summary>
        private readonly List<string> received = new List<string>();

        /// <summary>A copy of the commands received so far, as the connections add to them.</summary>
        public List<string> Received { get { lock (received) return new List<string>(received); } }

        /// <summary>Reads the world file: users, each with roles whose attributes are kept by name; FuBen, City and LingDi are looked up as needed.</summary>
        public Server(string worldFile, int port)
        {
            this.port = port;
            world = XDocument.Load(worldFile).Root;
            foreach (XElement user in world.Elements("User"))
            {
                users[(string)user.Attribute("ID")] = user.Elements("Role")
                    .Select(r => r.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value)).ToList();
            }
        }

        /// <summary>Listens on 127.0.0.1 and accepts clients on a background thread, one thread per client.</summary>
        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        /// <summary>Stops listening and closes the client sockets.</summary>
        public void Stop()
        {
            listener.Stop();
            lock (clients)
            {
                clients.ForEach(c => c.Close());
                clients.Clear();
            }
        }

        /// <summary>The server speaking first: sends the command to each connected client (the console's `push CMD TEXT`).</summary>
        public void Push(int cmd, string text)
        {
            lock (clients)
            {
                foreach (TcpClient client in clients)
                {
                    lock (client)
                    {
                        Send(client.GetStream(), cmd, text);
                    }
                }
            }
        }

        void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients)
                    {
                        clients.Add(client);
                    }
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        }

        void Serve(TcpClient client)
        {
            string userId = null;
            Dictionary<string, string> role = null;
            try
            {
                NetworkStream stream = client.GetStream();
                while (true)
                {
                    byte[] head = ReadExactly(stream, 4);
                    int length = head == null ? 0 : BitConverter.ToInt32(head, 0);
                    if (length < 2)
                    {
                        break;
                    }
                    byte[] body = ReadExactly(stream, length);
                    if (body == null)
                    {
                        break;
                    }
                    int cmd = BitConverter.ToUInt16(body, 0);
                    string text = Encoding.UTF8.GetString(body, 2, length - 2);
                    string line = cmd + " " + text;
                    lock (received)
                    {
                        received.Add(line);
                    }
                    Console.WriteLine(line);
                    Console.Out.Flush();
                    string[] fields = text.Split(':');
                    string reply = null;
                    int replyCmd = cmd;
                    lock (users)
                    {
                        switch (cmd)
                        {
                            case 100:
                                userId = users.ContainsKey(text) ? text : null;
                                reply = userId != null ? "0" : "-1:账号 " + text + " 不存在";
                                break;
                            case 101:
                                reply = string.Join("|", RolesOf(text).Select(r => r["RoleID"] + "$" + r["RoleName"] + "$" + r["Level"] + "$" + r["Occupation"]));
                                break;
                            case 104:
                                var chosen = RolesOf(fields[0]).FirstOrDefault(r => fields.Length > 1 && r["RoleID"] == fields[1]);
                                role = chosen ?? role;
                                if (chosen != null)
                                {
                                    role["MapEnterTicks"] = NowMs().ToString();
                                    // What runs on time (buffers, escort) started at the role's first login, or StartedSecs before it:
                                    // its start stays with the role.
                                    if (!role.ContainsKey("StartTicks"))
                                    {
                                        role["StartTicks"] = (NowMs() - long.Parse(Value(role, "StartedSecs", "0")) * 1000).ToString();
                                    }
                                }
                                reply = chosen == null ? "-1" : Join(role, "RoleID", "RoleName", "Level", "Occupation", "MapCode", "PosX", "PosY", "PKPoints")
                                    + ":" + Value(role, "Buffers", "") + ":" + Value(role, "Skills", "") + ":" + Value(role, "NewStep", "")
                                    + ":" + Value(role, "YaBiao", "") + ":" + Value(role, "LifeV", "1")
                                    + ":" + Value(role, "Tasks", "none") + ":" + Value(role, "CompletedMainTaskID", "0")
                                    + ":" + Value(role, "VIPLevel", "0") + ":" + Value(role, "CompType", "0") + ":" + Value(role, "Marriage", "")
                                    + ":" + Value(role, "Goods", "") + ":" + role["StartTicks"];
                                break;
                            case 1132:
                                if (role != null && fields.Length >= 3)
                                {
                                    reply = MoveTo(role, fields[0], fields[1], fields[2]);
                                }
                                break;
                            case 190:
                                // The jail button: the role goes to the jail of the world file.
                                reply = role == null ? null : MoveTo(role, world.Element("LaoFang"));
                                break;
                            case 191:
                                // Back to the town (the auto fight out of drugs): the role goes to the town of the world file.
                                reply = role == null ? null : MoveTo(role, world.Element("HuiCheng"));
                                break;
                            case 350:
                            case 519:
                                // Entering a dungeon (alone, or the team's notice agreed to): the role goes to the map of its FuBen row,
                                // its kills start at 0 and the place it left is kept for leaving; the answer is the enter-dungeon command.
                                XElement entered = world.Elements("FuBen").FirstOrDefault(f => fields.Length > 1 && (string)f.Attribute("FuBenID") == fields[1]);
                                if (role != null && entered != null)
                                {
                                    role["FuBenReturn"] = Join(role, "MapCode", "PosX", "PosY");
                                    role["FuBenKilledNormal"] = role["FuBenKilledBoss"] = "0";
                                    reply = MoveTo(role, entered);
                                    replyCmd = 350;
                                }
                                break;
                            case 351:
                                // Leaving the dungeon: back to the place the role entered it from.
                                if (role != null && role.ContainsKey("FuBenReturn"))
                                {
                                    string[] back = role["FuBenReturn"].Split(':');
                                    role.Remove("FuBenReturn");
                                    reply = MoveTo(role, back[0], back[1], back[2]);
                                }
                                break;
                            case 370:
                                // The trial tower's next floor: the PaTa row after the role's floor.
                                int floor = int.Parse(role == null ? "0" : Value(role, "PaTaFloor", "0")) + 1;
                                XElement pata = world.Elements("PaTa").FirstOrDefault(f => (int)f.Attribute("Floor") == floor);
                                if (role != null && pata != null)
                                {
                                    role["PaTaFloor"] = floor.ToString();
                                    reply = MoveTo(role, pata);
                                }
                                break;
                            case 160:
                                // Ending the escort: only once its goods were picked up; the answer is the role's escort, empty when ended.
                                if (role != null && Value(role, "YaBiao", "").EndsWith(",1"))
                                {
                                    role.Remove("YaBiao");
                                    reply = role["RoleID"] + ":";
                                }
                                break;
                            case 161:
                                // Picking up the escort's goods.
                                if (role != null && Value(role, "YaBiao", "") != "")
                                {
                                    string[] yaBiao = role["YaBiao"].Split(',');
                                    role["YaBiao"] = yaBiao[0] + "," + yaBiao[1] + ",1";
                                    reply = role["RoleID"] + ":" + role["YaBiao"];
                                }
                                break;
                            case 200:
                                // The client's time sync: the answer is the server's clock.
                                reply = NowMs().ToString();
                                break;
                            case 470:
                                // Dungeon begin info for the connection's role: start ticks = map entry, end ticks its FuBen row's EndSecs
                                // after the entry (0, not ended, when it has none), the kills since it entered.
                                XElement fuBen = role == null ? null : world.Elements("FuBen").FirstOrDefault(f => (string)f.Attribute("MapCode") == Value(role, "MapCode", ""));
                                if (fuBen != null)
                                {
                                    long fuBenEndSecs = (long?)fuBen.Attribute("EndSecs") ?? 0;
                                    reply = role["RoleID"] + ":" + (string)fuBen.Attribute("FuBenID") + ":" + Value(role, "MapEnterTicks", "0")
                                        + ":" + (fuBenEndSecs > 0 ? long.Parse(Value(role, "MapEnterTicks", "0")) + fuBenEndSecs * 1000 : 0) + ":" + Value(role, "FuBenKilledNormal", "0") + ":" + (string)fuBen.Attribute("TotalNormal")
                                        + ":" + Value(role, "FuBenKilledBoss", "0") + ":" + (string)fuBen.Attribute("TotalBoss");
                                }
                                break;
                            case 471:
                                XElement history = world.Elements("FuBen").FirstOrDefault(f => (string)f.Attribute("FuBenID") == fields[0]);
                                reply = history == null ? null : Attrs(history, "FuBenID", "HistRoleName", "HistUsedSecs");
                                break;
                            case 480:
                                // NextBattleTime holds ':' (e.g. "20:00"), so it goes last: the client joins the fields from the 7th on.
                                // The war ends FightingEndSecs after the server started, as the territory's.
                                XElement city = world.Element("City");
                                if (city != null)
                                {
                                    long cityEnd = ((int?)city.Attribute("FightingState") ?? 0) > 0 ? startedMs + ((long?)city.Attribute("FightingEndSecs") ?? 0) * 1000 : 0;
                                    reply = (string)city.Attribute("FightingState") + ":" + cityEnd + ":"
                                        + Attrs(city, "OwnerRoleID", "OwnerRoleName", "OwnerBHID", "OwnerBHName", "NextBattleTime");
                                }
                                break;
                            case 481:
                                XElement lingDi = world.Element("LingDi");
                                if (lingDi != null)
                                {
                                    // The war started StartedSecs before the server did and ends FightingEndSecs after.
                                    bool fighting = ((int?)lingDi.Attribute("FightingState") ?? 0) > 0;
                                    long lingDiStart = startedMs - ((long?)lingDi.Attribute("StartedSecs") ?? 0) * 1000;
                                    long lingDiEnd = startedMs + ((long?)lingDi.Attribute("FightingEndSecs") ?? 0) * 1000;
                                    reply = (fighting ? lingDiStart + ":" + lingDiEnd : "0:0") + ":" + (string)lingDi.Attribute("Names");
                                }
                                break;
                            case 490:
                                // New-step gift: only the role's current step moves it on.
                                if (role != null && text == Value(role, "NewStep", "0"))
                                {
                                    role["NewStep"] = (int.Parse(text) + 1).ToString();
                                    reply = role["NewStep"];
                                }
                                break;
                            case 211:
                                // Another role's attributes (roleID:otherRoleID): RoleID:RoleName:Level:Occupation.
                                var other = fields.Length >= 2 ? RoleByID(fields[1]) : null;
                                reply = other == null ? null : Join(other, "RoleID", "RoleName", "Level", "Occupation");
                                break;
                            case 212:
                                // An exchange agreed (roleID:otherRoleID:3:exchangeID): the trade starts, OtherRoleID:OtherRoleName:3:exchangeID.
                                var trader = fields.Length >= 4 && fields[2] == "3" ? RoleByID(fields[1]) : null;
                                reply = trader == null ? null : trader["RoleID"] + ":" + trader["RoleName"] + ":3:" + fields[3];
                                break;
                            case 140:
                                // New-task list: the role's NewTasks less the ones it took.
                                if (role != null)
                                {
                                    string[] taken = Value(role, "Tasks", "").Split(';').Select(t => t.Split(',')[0]).ToArray();
                                    reply = string.Join(",", Value(role, "NewTasks", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Where(t => !taken.Contains(t)));
                                }
                                break;
                            case 650:
                                // The role's mails (roleID): "From: Subject" each, joined with '|'.
                                reply = string.Join("|", world.Elements("Mail").Where(m => (string)m.Attribute("RoleID") == text)
                                    .Select(m => (string)m.Attribute("From") + ": " + (string)m.Attribute("Subject")));
                                break;
                            case 141:
                                // Take a task (roleID:npcID:taskID): a new entry "taskID,val1,val2,focus" on the connection's role.
                                if (role != null && fields.Length >= 3)
                                {
                                    string tasks = Value(role, "Tasks", "");
                                    role["Tasks"] = (tasks == "" ? "" : tasks + ";") + fields[2] + ",0,0,1";
                                    reply = fields[2];
                                }
                                break;
                            case 352:
                                // Taking a scene NPC away (roleID:extensionID:mapCode): the NPC leaves the map, ExtensionID:MapCode.
                                reply = fields.Length >= 3 ? fields[1] + ":" + fields[2] : null;
                                break;
                            case 125:
                                // A change of the role's goods (roleID:modType:id:...), when the role holds it: the answer names the goods
                                // once the change is done, ModGoods Secs later (a forge takes its time).
                                if (role != null && fields.Length > 2 && Value(role, "Goods", "").Split(';').Any(g => g.Split(',')[0] == fields[2]))
                                {
                                    string goodsId = fields[2];
                                    System.Threading.Tasks.Task.Delay(1000 * ((int?)world.Element("ModGoods")?.Attribute("Secs") ?? 0)).ContinueWith(t =>
                                    {
                                        lock (client)
                                        {
                                            Send(stream, 125, goodsId);
                                        }
                                    });
                                }
                                break;
                            case 512:
                            case 513:
                                // Opening (roleID:autoID:1) a goods pack of the world file: AutoID:its goods; taking its goods (roleID:autoID:-1): AutoID.
                                XElement pack = world.Elements("GoodsPack").FirstOrDefault(p => fields.Length > 2 && (string)p.Attribute("AutoID") == fields[1]);
                                if (pack != null && (cmd == 513 || fields[2] == "1"))
                                {
                                    reply = fields[1] + (cmd == 512 ? ":" + (string)pack.Attribute("Goods") : "");
                                }
                                break;
                            case 540:
                                // The open activities: the top box's icons and the tree's activities, the same for every role.
                                XElement huoDong = world.Element("HuoDong");
                                reply = huoDong == null ? null : Attrs(huoDong, "TopIcons", "TreeActivities");
                                break;
                        }
                    }
                    if (reply != null)
                    {
                        lock (client)
                        {
                            Send(stream, replyCmd, reply);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The client went away or the server was stopped.
            }
            lock (clients)
            {
                clients.Remove(client);
            }
            client.Close();
        }

        /// <summary>Moves the role to the row's MapCode, PosX and PosY; the answer is RoleID:MapCode:PosX:PosY, as a teleport's.</summary>
        static string MoveTo(Dictionary<string, string> role, XElement place)
        {
            return place == null ? null : MoveTo(role, (string)place.Attribute("MapCode"), (string)place.Attribute("PosX"), (string)place.Attribute("PosY"));
        }

        static string MoveTo(Dictionary<string, string> role, string mapCode, string posX, string posY)
        {
            role["MapCode"] = mapCode;
            role["PosX"] = posX;
            role["PosY"] = posY;
            role["MapEnterTicks"] = NowMs().ToString();
            return Join(role, "RoleID", "MapCode", "PosX", "PosY");
        }

        List<Dictionary<string, string>> RolesOf(string userId)
        {
            List<Dictionary<string, string>> roles;
            return users.TryGetValue(userId, out roles) ? roles : new List<Dictionary<string, string>>();
        }

        Dictionary<string, string> RoleByID(string roleID)
        {
            return users.Values.SelectMany(r => r).FirstOrDefault(r => r["RoleID"] == roleID);
        }

        static string Join(Dictionary<string, string> role, params string[] names)
        {
            return string.Join(":", names.Select(n => role.TryGetValue(n, out string v) ? v : "0"));
        }

        /// <summary>The role's attribute, or the fallback when the role lacks it.</summary>
        static string Value(Dictionary<string, string> role, string name, string fallback)
        {
            return role.TryGetValue(name, out string v) ? v : fallback;
        }

        /// <summary>The element's attributes joined with ':', empty for missing ones.</summary>
        static string Attrs(XElement element, params string[] names)
        {
            return string.Join(":", names.Select(n => (string)element.Attribute(n) ?? ""));
        }

        /// <summary>Now in milliseconds, as the client counts ticks.</summary>
        static long NowMs()
        {
            return DateTime.Now.Ticks / TimeSpan.TicksPerMillisecond;
        }

        static void Send(Stream stream, int cmd, string text)
        {
            byte[] body = Encoding.UTF8.GetBytes(text);
            var packet = new byte[6 + body.Length];
            BitConverter.GetBytes(body.Length + 2).CopyTo(packet, 0);
            BitConverter.GetBytes((ushort)cmd).CopyTo(packet, 4);
            body.CopyTo(packet, 6);
            stream.Write(packet, 0, packet.Length);
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return null;
                }
                read += n;
            }
            return buffer;
        }
    }
}
