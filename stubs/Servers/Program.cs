// The stand-in servers as one program: every server on 127.0.0.1 at its default port, until
// Enter or end of input.
using System;

namespace Servers
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            GameServer game = new GameServer();
            game.Start(14000);
            RelayServer relay = new RelayServer();
            relay.Start(31113, 31114);
            Console.WriteLine("servers: game 127.0.0.1:" + game.Port + ", lockstep center " + relay.CenterPort + " relay " + relay.RelayPort);
            Console.In.ReadToEnd();
            relay.Stop();
            game.Stop();
        }
    }
}
