// Console entry of the plain stand-in for the game's servers (see StandInServer.cs); the game's servers
// are not rebuilt. Settings come from the environment (Settings.FromEnvironment); it runs until Ctrl+C.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            StandInServer server = new StandInServer(Settings.FromEnvironment());
            server.Start();
            Console.WriteLine("stand-in server: http {0}, login port {1}, game port {2}", server.HttpBase, server.LoginPort, server.GamePort);
            Console.WriteLine("point the client at it: UNITY_URL_MAP=https://update.example:9879={0}", server.HttpBase);

            ManualResetEventSlim stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
            stop.Wait();
            server.Stop();
            return 0;
        }
    }
}
