// Stand-in for the game server: servants with their own dispatch for the services that have no *Disp_ class in src/ (UserService, ShopService, RoomService).
using System;
using System.Linq;
using IceInternal;
using net.telnomex.app.rpc;

namespace Servers
{
    // Reads the parameters, runs the operation, writes the result; user exceptions thrown here
    // become the reply.
    internal abstract class ServiceDispatch : Ice.ObjectImpl
    {
        protected readonly GameServer server;
        private readonly string[] _ids;

        protected ServiceDispatch(GameServer server, string typeId)
        {
            this.server = server;
            _ids = new[] { "::Ice::Object", typeId };
        }

        public override string[] ice_ids()
        {
            return _ids;
        }

        public override string ice_id()
        {
            return _ids[1];
        }

        public override Ice.DispatchStatus dispatch__(Incoming inc, Ice.Current current)
        {
            BasicStream @is = inc.startReadParams();
            Func<object> reply = run(current.operation, @is, server.user(current));
            if (reply == null)
            {
                return base.dispatch__(inc, current);
            }
            inc.endReadParams();
            object result;
            lock (server.sync)
            {
                result = reply();
            }
            BasicStream os = inc.startWriteParams__(Ice.FormatType.DefaultFormat);
            if (result is UserNB)
            {
                os.writeObject((UserNB)result);
                os.writePendingObjects();
            }
            else if (result is string)
            {
                os.writeString((string)result);
            }
            inc.endWriteParams__(true);
            return Ice.DispatchStatus.DispatchOK;
        }

        // The operation's body (run under the server lock, returns UserNB, string or null for
        // void), or null for an operation this service does not have.
        protected abstract Func<object> run(string operation, BasicStream @is, GameServer.User u);
    }

    internal sealed class UserServiceI : ServiceDispatch
    {
        public UserServiceI(GameServer server) : base(server, "::net::telnomex::app::rpc::UserService")
        {
        }

        protected override Func<object> run(string operation, BasicStream @is, GameServer.User u)
        {
            switch (operation)
            {
                case "getUser":
                    return () => u.toNB();
                case "ping":
                    string a = @is.readString();
                    return () => a;
                case "chooseHero":
                    int hero = @is.readInt();
                    return () =>
                    {
                        owned(u.heroes.Any(h => h.confId == hero), hero);
                        for (int i = 0; i < u.heroes.Count; i++)
                        {
                            u.heroes[i] = new HeroNB(u.heroes[i].confId, u.heroes[i].confId == hero);
                        }
                        return u.toNB();
                    };
                case "chooseWing":
                    int wing = @is.readInt();
                    return () =>
                    {
                        owned(u.wings.Any(w => w.confId == wing), wing);
                        for (int i = 0; i < u.wings.Count; i++)
                        {
                            u.wings[i] = new WingNB(u.wings[i].confId, u.wings[i].confId == wing);
                        }
                        return u.toNB();
                    };
                case "rename":
                    string name = @is.readString();
                    return () =>
                    {
                        if (string.IsNullOrWhiteSpace(name))
                        {
                            throw new AppExceptionNB(GameServer.ErrBadRequest, new[] { "name" });
                        }
                        if (server.nameTaken(name, u))
                        {
                            throw new NameExistException();
                        }
                        u.name = name;
                        return name;
                    };
            }
            return null;
        }

        private static void owned(bool has, int confId)
        {
            if (!has)
            {
                throw new AppExceptionNB(GameServer.ErrNotOwned, new[] { confId.ToString() });
            }
        }
    }

    internal sealed class ShopServiceI : ServiceDispatch
    {
        public ShopServiceI(GameServer server) : base(server, "::net::telnomex::app::rpc::ShopService")
        {
        }

        protected override Func<object> run(string operation, BasicStream @is, GameServer.User u)
        {
            switch (operation)
            {
                case "buy":
                case "pay":
                    int id = @is.readInt();
                    int num = @is.readInt();
                    return () =>
                    {
                        if (operation == "buy")
                        {
                            u.grant(id, num, true, null);
                        }
                        else
                        {
                            u.grant(id, num, false, () => server.takePaidOrder(u));
                        }
                        return u.toNB();
                    };
                case "getCPOrderId":
                    return () => server.newOrder(u);
            }
            return null;
        }
    }

    internal sealed class RoomServiceI : ServiceDispatch
    {
        public RoomServiceI(GameServer server) : base(server, "::net::telnomex::app::rpc::RoomService")
        {
        }

        // join: a room with the player in seat 0 and AI players in the other seats, pushed to the
        // player's Notifier (updateBattle); the reply itself is empty.
        protected override Func<object> run(string operation, BasicStream @is, GameServer.User u)
        {
            if (operation != "join")
            {
                return null;
            }
            int mapId = @is.readInt();
            return () =>
            {
                int seed = Random.Shared.Next();
                Random rnd = new Random(seed);
                BattlePlayerNB me = new BattlePlayerNB(0, u.name, u.heroes.First(h => h.isUsing).confId, u.wings.First(w => w.isUsing).confId,
                    0, 0, 0, 0, 0, 0, 0, 0, 0, new MaterialNB[0], new MaterialNB[0], new MaterialNB[0], new MaterialNB[0], u.id);
                BattlePlayerAINB[] ai = new BattlePlayerAINB[Math.Max(0, server.RoomSize - 1)];
                for (int i = 0; i < ai.Length; i++)
                {
                    ai[i] = new BattlePlayerAINB(i + 1, "AI" + (i + 1), rnd.Next(1, 11), 0, i + 1, 0, 0, 0, 0, 0, 0, 0, 0,
                        new MaterialNB[0], new MaterialNB[0], new MaterialNB[0], new MaterialNB[0]);
                }
                BattleNB battle = new BattleNB(server.nextRoom(), mapId, "", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
                    new[] { me }, seed, ai, server.RoomSize);
                Console.WriteLine("game: room " + battle.uid + " on map " + mapId + " for " + u.id + " and " + ai.Length + " AI players");
                if (u.notifier != null)
                {
                    u.notifier.begin_updateBattle(battle);
                }
                return null;
            };
        }
    }
}
