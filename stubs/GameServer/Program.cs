// Stand-in for the game server (the real server can't be had): the console entry point.
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        /// <summary>
        /// Runs the stand-in server. Arguments: [port] [worldfile]; runs until Ctrl-C. Its console takes
        /// `push CMD TEXT`: the server sends that command to each connected client.
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : Server.DefaultPort;
            string world = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "World.xml");
            var server = new Server(world, port);
            server.Start();
            Console.WriteLine("game server stand-in listening on 127.0.0.1:" + port);
            Console.Out.Flush();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ' }, 3);
                int cmd;
                if (words.Length >= 2 && words[0] == "push" && int.TryParse(words[1], out cmd))
                    server.Push(cmd, words.Length > 2 ? words[2] : "");
                else if (line.Trim() != "")
                    Console.WriteLine("? " + line);
            }
            new ManualResetEvent(false).WaitOne();
        }
    }
}
