// Stand-in for the game server: servants for the services that have a *Disp_ class in src/ (SessionFactory, SessionService, BattleService).
using System;
using net.telnomex.app.rpc;

namespace Servers
{
    internal sealed class SessionFactoryI : SessionFactoryDisp_
    {
        private readonly GameServer _server;

        public SessionFactoryI(GameServer server)
        {
            _server = server;
        }

        public override void login_async(AMD_SessionFactory_login cb, string userId, Ice.Current current)
        {
            cb.ice_response(_server.login(userId, current));
        }

        // The token is not checked against the sign-in service here; an empty one is refused.
        public override void sdkLogin_async(AMD_SessionFactory_sdkLogin cb, string userId, string token, string qudao, Ice.Current current)
        {
            if (string.IsNullOrEmpty(token))
            {
                throw new AppExceptionNB(GameServer.ErrToken, new[] { "token" });
            }
            cb.ice_response(_server.login(userId, current));
        }

        public override string ping(string id, Ice.Current current)
        {
            return id;
        }
    }

    internal sealed class SessionServiceI : SessionServiceDisp_
    {
        private readonly GameServer _server;

        public SessionServiceI(GameServer server)
        {
            _server = server;
        }

        public override void ping(Ice.Current current)
        {
            _server.user(current);
        }

        public override UserNB reload(Ice.Current current)
        {
            GameServer.User u = _server.user(current);
            lock (_server.sync)
            {
                return u.toNB();
            }
        }

        public override void destroy(Ice.Current current)
        {
            _server.logout(current);
        }
    }

    internal sealed class BattleServiceI : BattleServiceDisp_
    {
        private readonly GameServer _server;

        public BattleServiceI(GameServer server)
        {
            _server = server;
        }

        public override void uploadInput_async(AMD_BattleService_uploadInput cb, Ice.Current current)
        {
            cb.ice_response();
        }

        // Gold by rank (rank 0 is first), kills and skills of each player in the result; the
        // caller's own entry is added to that user.
        public override void commit_async(AMD_BattleService_commit cb, BattleNB battle, Ice.Current current)
        {
            GameServer.User u = _server.user(current);
            BattlePlayerNB[] players = battle.players ?? new BattlePlayerNB[0];
            foreach (BattlePlayerNB p in players)
            {
                if (p == null)
                {
                    continue;
                }
                int rankGold = Math.Max(0, players.Length - p.rank) * 10;
                int killGold = Math.Max(0, p.kill) * 5;
                int skillGold = Math.Max(0, p.skill) * 2;
                p.rankMaterials = new[] { new MaterialNB("gold", rankGold) };
                p.killMaterials = new[] { new MaterialNB("gold", killGold) };
                p.skillMaterials = new[] { new MaterialNB("gold", skillGold) };
                p.materials = new[] { new MaterialNB("gold", rankGold + killGold + skillGold) };
                if (p.userId == u.id)
                {
                    lock (_server.sync)
                    {
                        u.add("gold", rankGold + killGold + skillGold);
                        Console.WriteLine("game: battle on map " + battle.confId + " committed by " + u.id + ": rank " + p.rank + ", "
                            + p.kill + " kills, " + p.skill + " skills, gold +" + (rankGold + killGold + skillGold) + " (now " + u.get("gold") + ")");
                    }
                }
            }
            cb.ice_response(battle);
        }
    }
}
