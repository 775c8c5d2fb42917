// Stand-in for the ZeroC Ice 3.6 runtime: communicator, object adapters and TCP connections (Communicator, Util, ObjectAdapter, Connection, Endpoint).
//
// Wire format (this stand-in's own; it only talks to itself). All integers little-endian.
//   message  = int32 length of the rest, byte kind (0 request, 1 reply), int32 request id
//              (0 = oneway request, no reply), then the body.
//   request  = identity name, identity category, facet, operation (strings), byte mode, encaps.
//   reply    = byte status: 0 ok + encaps (results) | 1 user exception + encaps (the exception)
//              | 2/3/4 object/facet/operation does not exist + name, category, facet, operation
//              | 5 unknown local exception / 6 unknown exception + text.
//   encaps   = int32 size, then the parameters.
//   size     = byte < 255, or 255 then int32. string = size + UTF-8 bytes. bool = 1 byte.
//   tagged   = byte tag (< 255), byte format, value (FSize: int32 size first; VSize: size first);
//              the tagged members of a slice or encapsulation come last, in tag order, and end
//              at the end of the slice/encapsulation or at a byte 255; an unknown one is skipped.
//   instance = a reference is a size (0 = null, n = the n-th instance of the encapsulation);
//              writePendingObjects appends byte 255 then batches: size count, count x
//              (int32 number, slices), ended by size 0; readPendingObjects patches the references.
//   slice    = type id, bool last, int32 size, members. The reader builds the first slice whose
//              type id "::a::b::C" names a loaded class a.b.C; a user exception is sent the same
//              way (its slices, then the pending instances).
//   proxy    = identity name ("" = null), category, facet, bool oneway, host ("" = the connection
//              that carried it), int32 port.
// Requests are dispatched one at a time per connection, off the reading thread; AMI callbacks run
// on pool threads (a communicator made with InitializationData.dispatcher hands both to it
// instead). A connection dispatches requests to the adapter it serves (server side) or the
// one given by setAdapter (client side, so a server can call back over the client's connection).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace Ice
{
    public static class Util
    {
        public static Communicator initialize()
        {
            return new Communicator(null);
        }

        public static Communicator initialize(InitializationData initData)
        {
            return new Communicator(initData.dispatcher);
        }

        public static Identity stringToIdentity(string s)
        {
            int slash = s.IndexOf('/');
            return slash < 0 ? new Identity(s, "") : new Identity(s.Substring(slash + 1), s.Substring(0, slash));
        }
    }

    // Runs a servant dispatch or an AMI callback (call) where the application wants it.
    public delegate void Dispatcher(System.Action call, Connection con);

    public class InitializationData
    {
        public Dispatcher dispatcher;
    }

    public sealed class Communicator
    {
        private readonly Dictionary<string, Connection> _connections = new Dictionary<string, Connection>();
        private readonly List<ObjectAdapter> _adapters = new List<ObjectAdapter>();
        internal readonly Dispatcher dispatcher_;

        internal Communicator(Dispatcher dispatcher)
        {
            dispatcher_ = dispatcher;
        }

        // "identity:tcp -h host -p port"
        public ObjectPrx stringToProxy(string s)
        {
            int colon = s.IndexOf(':');
            if (colon < 0)
            {
                throw new FormatException("proxy without endpoint: " + s);
            }
            ObjectPrxHelperBase p = new ObjectPrxHelperBase();
            p.communicator_ = this;
            p.identity_ = Util.stringToIdentity(s.Substring(0, colon).Trim());
            parseEndpoint(s.Substring(colon + 1), out p.host_, out p.port_);
            return p;
        }

        // An adapter without endpoints, for servants reached through Connection.setAdapter.
        public ObjectAdapter createObjectAdapter(string name)
        {
            return add(new ObjectAdapter(this, null, 0));
        }

        // "tcp -h host -p port" (port 0 = any free port); listens once activated.
        public ObjectAdapter createObjectAdapterWithEndpoints(string name, string endpoints)
        {
            string host;
            int port;
            parseEndpoint(endpoints, out host, out port);
            return add(new ObjectAdapter(this, host, port));
        }

        public void destroy()
        {
            List<Connection> cons;
            List<ObjectAdapter> ads;
            lock (this)
            {
                cons = new List<Connection>(_connections.Values);
                ads = new List<ObjectAdapter>(_adapters);
                _connections.Clear();
                _adapters.Clear();
            }
            ads.ForEach(a => a.destroy());
            cons.ForEach(c => c.close(true));
        }

        private ObjectAdapter add(ObjectAdapter a)
        {
            lock (this)
            {
                _adapters.Add(a);
            }
            return a;
        }

        private static void parseEndpoint(string s, out string host, out int port)
        {
            string[] t = s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            host = "127.0.0.1";
            port = 0;
            if (t.Length == 0 || t[0] != "tcp")
            {
                throw new FormatException("only tcp endpoints are supported: " + s);
            }
            for (int i = 1; i + 1 < t.Length; i += 2)
            {
                if (t[i] == "-h")
                {
                    host = t[i + 1];
                }
                else if (t[i] == "-p")
                {
                    port = int.Parse(t[i + 1]);
                }
            }
        }

        // One outgoing connection per host:port, reused by every proxy for it.
        internal Connection connect(string host, int port)
        {
            string key = host + ":" + port;
            lock (this)
            {
                Connection c;
                if (_connections.TryGetValue(key, out c) && !c.closed)
                {
                    return c;
                }
                TcpClient tcp = new TcpClient(AddressFamily.InterNetwork);
                try
                {
                    tcp.NoDelay = true;
                    tcp.Connect(host, port);
                }
                catch (SocketException ex)
                {
                    tcp.Dispose();
                    throw new ConnectionRefusedException(key + ": " + ex.Message);
                }
                return _connections[key] = new Connection(this, tcp, null);
            }
        }
    }

    public interface Endpoint
    {
        IPEndpointInfo getInfo();
    }

    public class IPEndpointInfo
    {
        public string host;
        public int port;
    }

    public sealed class ObjectAdapter
    {
        private readonly Communicator _comm;
        private readonly Dictionary<Identity, Object> _servants = new Dictionary<Identity, Object>();
        private readonly List<Connection> _accepted = new List<Connection>();
        private readonly TcpListener _listener;
        private readonly IPEndpointInfo _info;

        internal ObjectAdapter(Communicator comm, string host, int port)
        {
            _comm = comm;
            if (host != null)
            {
                _listener = new TcpListener(IPAddress.Parse(host == "localhost" ? "127.0.0.1" : host), port);
                _listener.Start();
                _info = new IPEndpointInfo { host = host, port = ((IPEndPoint)_listener.LocalEndpoint).Port };
            }
        }

        // Adds or replaces the servant for this identity.
        public ObjectPrx add(Object servant, Identity id)
        {
            lock (_servants)
            {
                _servants[id] = servant;
            }
            return createProxy(id);
        }

        public Object remove(Identity id)
        {
            lock (_servants)
            {
                Object s;
                _servants.Remove(id, out s);
                return s;
            }
        }

        internal Object find(Identity id)
        {
            lock (_servants)
            {
                Object s;
                _servants.TryGetValue(id, out s);
                return s;
            }
        }

        public ObjectPrx createProxy(Identity id)
        {
            ObjectPrxHelperBase p = new ObjectPrxHelperBase();
            p.communicator_ = _comm;
            p.identity_ = id;
            if (_info != null)
            {
                p.host_ = _info.host;
                p.port_ = _info.port;
            }
            return p;
        }

        public Endpoint[] getEndpoints()
        {
            return _info == null ? new Endpoint[0] : new Endpoint[] { new TcpEndpoint { info = _info } };
        }

        private sealed class TcpEndpoint : Endpoint
        {
            internal IPEndpointInfo info;

            public IPEndpointInfo getInfo()
            {
                return info;
            }
        }

        public void activate()
        {
            if (_listener != null)
            {
                new Thread(acceptLoop) { IsBackground = true, Name = "Ice.Accept" }.Start();
            }
        }

        private void acceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient tcp = _listener.AcceptTcpClient();
                    tcp.NoDelay = true;
                    lock (_accepted)
                    {
                        _accepted.RemoveAll(c => c.closed);
                        _accepted.Add(new Connection(_comm, tcp, this));
                    }
                }
            }
            catch (System.Exception ex) when (ex is SocketException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
                // The adapter was destroyed: the listener is closed (or closed before accepting).
            }
        }

        public void destroy()
        {
            if (_listener != null)
            {
                _listener.Stop();
            }
            List<Connection> cons;
            lock (_accepted)
            {
                cons = new List<Connection>(_accepted);
                _accepted.Clear();
            }
            cons.ForEach(c => c.close(true));
        }
    }

    public sealed class Connection
    {
        internal const byte ReplyOK = 0, ReplyUserException = 1, ReplyObjectNotExist = 2, ReplyFacetNotExist = 3,
            ReplyOperationNotExist = 4, ReplyUnknownLocal = 5, ReplyUnknown = 6;

        private readonly Communicator _comm;
        private readonly TcpClient _tcp;
        private readonly NetworkStream _stream;
        private readonly Dictionary<int, IceInternal.OutgoingAsync> _pending = new Dictionary<int, IceInternal.OutgoingAsync>();
        private readonly object _writeLock = new object();
        private volatile ObjectAdapter _adapter;
        private Task _dispatchTail = Task.CompletedTask;
        private int _nextId;
        internal volatile bool closed;

        internal Connection(Communicator comm, TcpClient tcp, ObjectAdapter adapter)
        {
            _comm = comm;
            _tcp = tcp;
            _stream = tcp.GetStream();
            _adapter = adapter;
            new Thread(readLoop) { IsBackground = true, Name = "Ice.Connection" }.Start();
        }

        public void setAdapter(ObjectAdapter adapter)
        {
            _adapter = adapter;
        }

        // A proxy whose requests go over this connection (to the peer's adapter).
        public ObjectPrx createProxy(Identity id)
        {
            ObjectPrxHelperBase p = new ObjectPrxHelperBase();
            p.communicator_ = _comm;
            p.identity_ = id;
            p.fixed_ = this;
            return p;
        }

        public void close(bool force)
        {
            closed = true;
            _tcp.Close();
        }

        // The message head: size and request id are patched in by send.
        private static IceInternal.BasicStream startMessage(Communicator comm, Connection con, byte kind)
        {
            IceInternal.BasicStream os = new IceInternal.BasicStream(comm, con);
            os.writeInt(0);
            os.writeByte(kind);
            os.writeInt(0);
            return os;
        }

        internal static IceInternal.BasicStream startRequest(ObjectPrxHelperBase proxy, string operation, OperationMode mode)
        {
            IceInternal.BasicStream os = startMessage(proxy.communicator_, null, 0);
            os.writeString(proxy.identity_.name);
            os.writeString(proxy.identity_.category);
            os.writeString(proxy.facet_);
            os.writeString(operation);
            os.writeByte((byte)mode);
            return os;
        }

        internal static IceInternal.BasicStream startReply(Connection con, byte status)
        {
            IceInternal.BasicStream os = startMessage(con._comm, con, 1);
            os.writeByte(status);
            return os;
        }

        internal void sendRequest(IceInternal.OutgoingAsync outAsync, bool oneway)
        {
            int id = 0;
            lock (_pending)
            {
                if (closed)
                {
                    throw new ConnectionLostException("connection closed");
                }
                if (!oneway)
                {
                    id = ++_nextId;
                    _pending[id] = outAsync;
                }
            }
            try
            {
                send(outAsync.os, id);
            }
            catch (System.Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
            {
                lock (_pending)
                {
                    _pending.Remove(id);
                }
                throw new ConnectionLostException(ex.Message);
            }
            if (oneway)
            {
                outAsync.complete(true, null, null);
            }
        }

        internal void sendReply(IceInternal.BasicStream os, int requestId)
        {
            try
            {
                send(os, requestId);
            }
            catch (System.Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
            {
            }
        }

        private void send(IceInternal.BasicStream m, int requestId)
        {
            m.patchInt(0, m.size - 4);
            m.patchInt(5, requestId);
            lock (_writeLock)
            {
                _stream.Write(m.buffer, 0, m.size);
            }
        }

        private void readLoop()
        {
            try
            {
                byte[] head = new byte[4];
                while (true)
                {
                    _stream.ReadExactly(head, 0, 4);
                    byte[] body = new byte[BitConverter.ToInt32(head, 0)];
                    _stream.ReadExactly(body, 0, body.Length);
                    IceInternal.BasicStream s = new IceInternal.BasicStream(_comm, this, body);
                    byte kind = s.readByte();
                    int id = s.readInt();
                    if (kind == 1)
                    {
                        IceInternal.OutgoingAsync outAsync;
                        lock (_pending)
                        {
                            _pending.Remove(id, out outAsync);
                        }
                        if (outAsync != null)
                        {
                            completeReply(outAsync, s);
                        }
                    }
                    else
                    {
                        IceInternal.Incoming inc = new IceInternal.Incoming(this, s, id);
                        if (_comm.dispatcher_ != null)
                        {
                            _comm.dispatcher_(() => inc.invoke(_adapter), this);
                            continue;
                        }
                        lock (_pending)
                        {
                            _dispatchTail = _dispatchTail.ContinueWith(_ => inc.invoke(_adapter), TaskScheduler.Default);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                List<IceInternal.OutgoingAsync> failed;
                lock (_pending)
                {
                    closed = true;
                    failed = new List<IceInternal.OutgoingAsync>(_pending.Values);
                    _pending.Clear();
                }
                _tcp.Close();
                failed.ForEach(o => o.complete(false, null, new ConnectionLostException("connection closed")));
            }
        }

        private static void completeReply(IceInternal.OutgoingAsync outAsync, IceInternal.BasicStream s)
        {
            byte status = s.readByte();
            switch (status)
            {
                case ReplyOK:
                case ReplyUserException:
                    outAsync.complete(status == ReplyOK, s, null);
                    break;
                case ReplyObjectNotExist:
                case ReplyFacetNotExist:
                case ReplyOperationNotExist:
                    Identity id = new Identity(s.readString(), s.readString());
                    string facet = s.readString();
                    string op = s.readString();
                    outAsync.complete(false, null, status == ReplyObjectNotExist ? new ObjectNotExistException(id, facet, op)
                        : status == ReplyFacetNotExist ? new FacetNotExistException(id, facet, op)
                        : (Exception)new OperationNotExistException(id, facet, op));
                    break;
                case ReplyUnknownLocal:
                    outAsync.complete(false, null, new UnknownLocalException(s.readString()));
                    break;
                default:
                    outAsync.complete(false, null, new UnknownException(s.readString()));
                    break;
            }
        }
    }
}
