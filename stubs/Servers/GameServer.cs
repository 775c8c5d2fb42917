// Stand-in for the game server (Ice RPC): users kept in memory; login, user, shop, room and battle services on loopback.
using System;
using System.Collections.Generic;
using System.Linq;
using net.telnomex.app.rpc;

namespace Servers
{
    public sealed class GameServer
    {
        // AppExceptionNB.id values; argus carries the detail.
        public const int ErrBadRequest = 1, ErrNotEnough = 2, ErrNotOwned = 3, ErrOwned = 4, ErrUnpaid = 5, ErrToken = 6;
        public const int HeroPrice = 100, WingPrice = 50;   // in "diamond"; ids below 25 are heroes, the rest wings (id - 25)

        internal readonly object sync = new object();
        private readonly Dictionary<string, User> _users = new Dictionary<string, User>();
        private readonly Dictionary<string, Order> _orders = new Dictionary<string, Order>();
        private readonly Dictionary<string, Ice.Object> _servants = new Dictionary<string, Ice.Object>();   // the session services, by name
        private Ice.Communicator _communicator;
        private Ice.ObjectAdapter _adapter;
        private int _nextRoom, _nextOrder;

        public int Port { get; private set; }

        // Seats in a room: the joining player plus AI players up to this size.
        public int RoomSize { get; set; } = 4;

        public void Start(int port = 0, string host = "127.0.0.1")
        {
            _communicator = Ice.Util.initialize();
            _adapter = _communicator.createObjectAdapterWithEndpoints("GameServer", "tcp -h " + host + " -p " + port);
            _servants["SessionService"] = new SessionServiceI(this);
            _servants["UserService"] = new UserServiceI(this);
            _servants["RoomService"] = new RoomServiceI(this);
            _servants["BattleService"] = new BattleServiceI(this);
            _servants["ShopService"] = new ShopServiceI(this);
            _adapter.add(new SessionFactoryI(this), new Ice.Identity("SessionFactory", ""));
            _adapter.activate();
            Port = _adapter.getEndpoints()[0].getInfo().port;
        }

        public void Stop()
        {
            if (_communicator != null)
            {
                _communicator.destroy();
                _communicator = null;
            }
        }

        // Test-only billing: marks an order from getCPOrderId as paid, so one later pay succeeds.
        public bool MarkPaid(string orderId)
        {
            lock (sync)
            {
                Order o;
                if (!_orders.TryGetValue(orderId, out o))
                {
                    return false;
                }
                o.paid = true;
                return true;
            }
        }

        // Adds a material to a user (a server-side change) and pushes the user through Notifier.updateUser.
        public bool Grant(string userId, string material, int amount)
        {
            UserNB nb;
            NotifierPrx notifier;
            lock (sync)
            {
                User u;
                if (!_users.TryGetValue(userId, out u))
                {
                    return false;
                }
                u.add(material, amount);
                nb = u.toNB();
                notifier = u.notifier;
            }
            if (notifier != null)
            {
                notifier.begin_updateUser(nb);
            }
            return true;
        }

        internal SessionNB login(string userId, Ice.Current current)
        {
            if (string.IsNullOrEmpty(userId))
            {
                throw new AppExceptionNB(ErrBadRequest, new[] { "userId" });
            }
            User u;
            lock (sync)
            {
                if (!_users.TryGetValue(userId, out u))
                {
                    _users[userId] = u = new User(userId, "Player" + (_users.Count + 1));
                }
                u.notifier = NotifierPrxHelper.uncheckedCast(current.con.createProxy(new Ice.Identity("Notifier", "")).ice_oneway());
            }
            Console.WriteLine("game: " + userId + " logged in as " + u.name);
            Dictionary<string, Ice.ObjectPrx> proxies = new Dictionary<string, Ice.ObjectPrx>();
            foreach (KeyValuePair<string, Ice.Object> s in _servants)
            {
                proxies[s.Key] = _adapter.add(s.Value, new Ice.Identity(s.Key, userId));
            }
            lock (sync)
            {
                return new SessionNB(SessionServicePrxHelper.uncheckedCast(proxies["SessionService"]),
                    UserServicePrxHelper.uncheckedCast(proxies["UserService"]), RoomServicePrxHelper.uncheckedCast(proxies["RoomService"]),
                    BattleServicePrxHelper.uncheckedCast(proxies["BattleService"]), ShopServicePrxHelper.uncheckedCast(proxies["ShopService"]),
                    null, null, u.toNB());
            }
        }

        internal void logout(Ice.Current current)
        {
            foreach (string s in _servants.Keys)
            {
                _adapter.remove(new Ice.Identity(s, current.id.category));
            }
            lock (sync)
            {
                user(current).notifier = null;
            }
        }

        // The caller's user: every session service is registered under the category of its user id.
        internal User user(Ice.Current current)
        {
            lock (sync)
            {
                return _users[current.id.category];
            }
        }

        internal bool nameTaken(string name, User except)
        {
            lock (sync)
            {
                return _users.Values.Any(u => u != except && u.name == name);
            }
        }

        internal string newOrder(User u)
        {
            lock (sync)
            {
                string id = "order-" + (++_nextOrder);
                _orders[id] = new Order { user = u };
                return id;
            }
        }

        // Consumes one paid order of this user; billing answers unpaid unless a test marked it paid.
        internal bool takePaidOrder(User u)
        {
            lock (sync)
            {
                Order o = _orders.Values.FirstOrDefault(x => x.user == u && x.paid && !x.used);
                if (o == null)
                {
                    return false;
                }
                o.used = true;
                return true;
            }
        }

        internal int nextRoom()
        {
            lock (sync)
            {
                return ++_nextRoom;
            }
        }

        internal sealed class Order
        {
            public User user;
            public bool paid;
            public bool used;
        }

        internal sealed class User
        {
            public readonly string id;
            public string name;
            public readonly List<KeyValuePair<string, int>> materials = new List<KeyValuePair<string, int>>();
            public readonly List<HeroNB> heroes = new List<HeroNB> { new HeroNB(1, true), new HeroNB(2, false) };
            public readonly List<WingNB> wings = new List<WingNB> { new WingNB(1, true) };
            public NotifierPrx notifier;

            public User(string id, string name)
            {
                this.id = id;
                this.name = name;
                add("gold", 1000);
                add("diamond", 300);
            }

            public int get(string material)
            {
                return materials.Where(m => m.Key == material).Select(m => m.Value).FirstOrDefault();
            }

            public void add(string material, int amount)
            {
                int i = materials.FindIndex(m => m.Key == material);
                KeyValuePair<string, int> v = new KeyValuePair<string, int>(material, (i < 0 ? 0 : materials[i].Value) + amount);
                if (i < 0)
                {
                    materials.Add(v);
                }
                else
                {
                    materials[i] = v;
                }
            }

            // Gives the shop item id (hero confId id, or wing confId id - 25); charge spends diamonds,
            // paid (real-money purchase) must confirm the payment once the item is known to be grantable.
            public void grant(int id, int num, bool charge, Func<bool> paid)
            {
                bool hero = id < 25;
                int confId = hero ? id : id - 25;
                if ((hero && confId <= 0) || confId < 0 || num < 1)
                {
                    throw new AppExceptionNB(ErrBadRequest, new[] { "item " + id });
                }
                if (hero ? heroes.Any(h => h.confId == confId) : wings.Any(w => w.confId == confId))
                {
                    throw new AppExceptionNB(ErrOwned, new[] { "item " + id });
                }
                int cost = (hero ? HeroPrice : WingPrice) * num;
                if (charge && get("diamond") < cost)
                {
                    throw new AppExceptionNB(ErrNotEnough, new[] { "diamond" });
                }
                if (paid != null && !paid())
                {
                    throw new AppExceptionNB(ErrUnpaid, new[] { "unpaid" });
                }
                if (charge)
                {
                    add("diamond", -cost);
                }
                if (hero)
                {
                    heroes.Add(new HeroNB(confId, false));
                }
                else
                {
                    wings.Add(new WingNB(confId, false));
                }
            }

            public UserNB toNB()
            {
                UserNB u = new UserNB();
                u.id = id;
                u.name = name;
                u.materials = materials.Select(m => new MaterialNB(m.Key, m.Value)).ToArray();
                u.heroes = heroes.ToArray();
                u.wings = wings.ToArray();
                u.checkInTimes = 0;
                u.achievements = new AchievementNB[0];
                return u;
            }
        }
    }
}
