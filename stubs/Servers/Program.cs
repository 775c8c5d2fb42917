// The stand-in servers as one program: every server on 127.0.0.1 at its default port, until
// the process is stopped. The HTTP server's files come from stubs/Servers/www.
using System;
using System.IO;

namespace Servers
{
    public static class Program
    {
        // The sign-in app the game's Lua passes to BraneNia.Init.
        public const string AppId = "10001";
        public const string AppKey = "k7Q2m9X4p1R8s5T3";

        public static void Main(string[] args)
        {
            GameServer game = new GameServer();
            game.Start(14000);
            RelayServer relay = new RelayServer();
            relay.Start(31113, 31114);
            HttpServer http = new HttpServer(Path.Combine(AppContext.BaseDirectory, "../../../www"));
            http.AddApp(AppId, AppKey);
            http.Start(18080);
            Console.WriteLine("servers: game 127.0.0.1:" + game.Port + ", lockstep center " + relay.CenterPort
                + " relay " + relay.RelayPort + ", http " + http.BaseUrl);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }
    }
}
