// Stand-in for the game server (the real server can't be had): the console entry point.
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        /// <summary>Runs the stand-in server. Arguments: [port] [worldfile]; runs until Ctrl-C.</summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : Server.DefaultPort;
            string world = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "World.xml");
            var server = new Server(world, port);
            server.Start();
            Console.WriteLine("game server stand-in listening on 127.0.0.1:" + port);
            Console.Out.Flush();
            new ManualResetEvent(false).WaitOne();
        }
    }
}
