// Stand-in for the game server (the real server can't be had): speaks the client's packet format on loopback
// and answers login, role list, enter game and teleport from a small world data file.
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
        readonly int port;
        TcpListener listener;

        /// <summary>Every command line printed, e.g. "1132 2:100:200:0:0". Lock it before reading.</summary>
        public List<string> Received { get; } = new List<string>();

        /// <summary>Reads the world file: users, each with roles whose attributes are kept by name.</summary>
        public Server(string worldFile, int port)
        {
            this.port = port;
            foreach (XElement user in XDocument.Load(worldFile).Root.Elements("User"))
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
                    lock (Received)
                    {
                        Received.Add(line);
                    }
                    Console.WriteLine(line);
                    Console.Out.Flush();
                    string[] fields = text.Split(':');
                    string reply = null;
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
                                reply = chosen == null ? "-1" : Join(role, "RoleID", "RoleName", "Level", "Occupation", "MapCode", "PosX", "PosY", "PKPoints");
                                break;
                            case 1132:
                                if (role != null && fields.Length >= 3)
                                {
                                    role["MapCode"] = fields[0];
                                    role["PosX"] = fields[1];
                                    role["PosY"] = fields[2];
                                    reply = Join(role, "RoleID", "MapCode", "PosX", "PosY");
                                }
                                break;
                        }
                    }
                    if (reply != null)
                    {
                        Send(stream, cmd, reply);
                    }
                }
            }
            catch (Exception)
            {
                // The client went away or the server was stopped.
            }
            client.Close();
        }

        List<Dictionary<string, string>> RolesOf(string userId)
        {
            List<Dictionary<string, string>> roles;
            return users.TryGetValue(userId, out roles) ? roles : new List<Dictionary<string, string>>();
        }

        static string Join(Dictionary<string, string> role, params string[] names)
        {
            return string.Join(":", names.Select(n => role.TryGetValue(n, out string v) ? v : "0"));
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
