// Stand-in for the ZeroC Ice 3.6 runtime: the marshaling stream IceInternal.BasicStream, the patchers and small helpers (byte layout described in Transport.cs).
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;

namespace IceInternal
{
    public class BasicStream
    {
        private const byte EndOfTagged = 255;   // ends a tagged-member area; opens the pending instances

        private byte[] _buf;
        private int _len;
        private int _pos;
        internal readonly Ice.Communicator communicator;
        internal readonly Ice.Connection connection;
        private readonly Stack<int> _limits = new Stack<int>();   // read: end of open encapsulation/slices
        private readonly Stack<int> _marks = new Stack<int>();    // write: size placeholders still open
        private bool _sliceLast;
        private Dictionary<Ice.Object, int> _wIds;
        private Queue<Ice.Object> _wQueue;
        private Dictionary<int, Ice.Object> _rObjs;
        private Dictionary<int, List<Patcher>> _rWait;

        internal BasicStream(Ice.Communicator communicator, Ice.Connection connection, byte[] data = null)
        {
            this.communicator = communicator;
            this.connection = connection;
            _buf = data ?? new byte[128];
            _len = data == null ? 0 : data.Length;
        }

        internal int pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        internal byte[] buffer
        {
            get { return _buf; }
        }

        internal int size
        {
            get { return _len; }
        }

        private Span<byte> put(int n)
        {
            if (_pos + n > _buf.Length)
            {
                Array.Resize(ref _buf, Math.Max(_buf.Length * 2, _pos + n));
            }
            Span<byte> s = new Span<byte>(_buf, _pos, n);
            _pos += n;
            _len = _pos;
            return s;
        }

        private ReadOnlySpan<byte> take(int n)
        {
            if (n < 0 || _pos + n > _len)
            {
                throw new Ice.MarshalException("unexpected end of data");
            }
            ReadOnlySpan<byte> s = new ReadOnlySpan<byte>(_buf, _pos, n);
            _pos += n;
            return s;
        }

        internal void patchInt(int at, int v)
        {
            BinaryPrimitives.WriteInt32LittleEndian(new Span<byte>(_buf, at, 4), v);
        }

        internal void writeByte(byte v) { put(1)[0] = v; }
        internal byte readByte() { return take(1)[0]; }
        internal void writeBlob(byte[] v) { v.CopyTo(put(v.Length)); }
        public void writeBool(bool v) { put(1)[0] = v ? (byte)1 : (byte)0; }
        public bool readBool() { return take(1)[0] != 0; }
        public void writeInt(int v) { BinaryPrimitives.WriteInt32LittleEndian(put(4), v); }
        public int readInt() { return BinaryPrimitives.ReadInt32LittleEndian(take(4)); }
        public void writeLong(long v) { BinaryPrimitives.WriteInt64LittleEndian(put(8), v); }
        public long readLong() { return BinaryPrimitives.ReadInt64LittleEndian(take(8)); }

        public void writeSize(int v)
        {
            if (v < 255)
            {
                writeByte((byte)v);
            }
            else
            {
                writeByte(255);
                writeInt(v);
            }
        }

        internal int readSize()
        {
            byte b = readByte();
            int v = b < 255 ? b : readInt();
            if (v < 0)
            {
                throw new Ice.MarshalException("negative size");
            }
            return v;
        }

        public void skipSize()
        {
            readSize();
        }

        public int readAndCheckSeqSize(int minSize)
        {
            int n = readSize();
            if ((long)n * minSize > _len - _pos)
            {
                throw new Ice.MarshalException("sequence size exceeds the data left");
            }
            return n;
        }

        public void writeString(string v)
        {
            int n = v == null ? 0 : Encoding.UTF8.GetByteCount(v);
            writeSize(n);
            if (n > 0)
            {
                Encoding.UTF8.GetBytes(v, put(n));
            }
        }

        public string readString()
        {
            return Encoding.UTF8.GetString(take(readSize()));
        }

        public void writeEnum(int v, int maxValue)
        {
            writeSize(v);
        }

        public int readEnum(int maxValue)
        {
            int v = readSize();
            if (v > maxValue)
            {
                throw new Ice.MarshalException("enumerator out of range");
            }
            return v;
        }

        public int startSize()
        {
            int p = _pos;
            writeInt(0);
            return p;
        }

        public void endSize(int p)
        {
            patchInt(p, _pos - p - 4);
        }

        public void skip(int n)
        {
            take(n);
        }

        // Tagged members: [tag][format] value, in tag order, ended by the end of the slice or
        // encapsulation or by the EndOfTagged byte that opens the pending instances.
        public bool writeOpt(int tag, Ice.OptionalFormat format)
        {
            // Tag and format take two bytes here. Ice packs them into one byte, with the format in
            // the low three bits and the tag above.
            writeByte((byte)tag);
            writeByte((byte)format);
            return true;
        }

        public bool readOpt(int tag, Ice.OptionalFormat expectedFormat)
        {
            int limit = _limits.Count > 0 ? _limits.Peek() : _len;
            while (_pos < limit && _buf[_pos] != EndOfTagged)
            {
                int t = _buf[_pos];
                if (t > tag)
                {
                    return false;
                }
                _pos++;
                Ice.OptionalFormat f = (Ice.OptionalFormat)readByte();
                if (t == tag)
                {
                    if (f != expectedFormat)
                    {
                        throw new Ice.MarshalException("tagged member " + tag + " has format " + f);
                    }
                    return true;
                }
                switch (f)
                {
                    case Ice.OptionalFormat.F4: skip(4); break;
                    case Ice.OptionalFormat.F8: skip(8); break;
                    case Ice.OptionalFormat.VSize: skip(readSize()); break;
                    default: skip(readInt()); break;
                }
            }
            return false;
        }

        public void writeInt(int tag, Ice.Optional<int> v)
        {
            if (v.HasValue && writeOpt(tag, Ice.OptionalFormat.F4))
            {
                writeInt(v.Value);
            }
        }

        public Ice.Optional<int> readInt(int tag)
        {
            return readOpt(tag, Ice.OptionalFormat.F4) ? new Ice.Optional<int>(readInt()) : default(Ice.Optional<int>);
        }

        public void writeLong(int tag, Ice.Optional<long> v)
        {
            if (v.HasValue && writeOpt(tag, Ice.OptionalFormat.F8))
            {
                writeLong(v.Value);
            }
        }

        public Ice.Optional<long> readLong(int tag)
        {
            return readOpt(tag, Ice.OptionalFormat.F8) ? new Ice.Optional<long>(readLong()) : default(Ice.Optional<long>);
        }

        public void writeString(int tag, Ice.Optional<string> v)
        {
            if (v.HasValue && writeOpt(tag, Ice.OptionalFormat.VSize))
            {
                writeString(v.Value);
            }
        }

        public Ice.Optional<string> readString(int tag)
        {
            return readOpt(tag, Ice.OptionalFormat.VSize) ? new Ice.Optional<string>(readString()) : default(Ice.Optional<string>);
        }

        // Encapsulation: [int size] data. Each holds its own class-instance tables.
        internal void startWriteEncaps()
        {
            // Here an encapsulation header is just the size int, and the size leaves that int out.
            // Ice also writes a major and a minor encoding-version byte after the size, and counts
            // all six header bytes in it.
            _marks.Push(startSize());
            _wIds = null;
            _wQueue = null;
        }

        internal void endWriteEncaps()
        {
            endSize(_marks.Pop());
        }

        internal void startReadEncaps()
        {
            _limits.Clear();
            int n = readInt();
            if (n < 0 || _pos + n > _len)
            {
                throw new Ice.MarshalException("bad encapsulation size");
            }
            _limits.Push(_pos + n);
            _rObjs = null;
            _rWait = null;
        }

        internal void endReadEncaps()
        {
            if (_pos != _limits.Pop())
            {
                throw new Ice.MarshalException("data left unread in encapsulation");
            }
        }

        // Slice: [type id][last flag][int size] members.
        public void startWriteSlice(string typeId, int compactId, bool last)
        {
            // compactId is ignored, and the slice size leaves its own int out. Ice writes the
            // compact id in place of the type-id string when one is given, and its slice size
            // includes the size int.
            writeString(typeId);
            writeBool(last);
            _marks.Push(startSize());
        }

        public void endWriteSlice()
        {
            endSize(_marks.Pop());
        }

        public string startReadSlice()
        {
            string typeId = readString();
            _sliceLast = readBool();
            int n = readInt();
            _limits.Push(_pos + n);
            return typeId;
        }

        public void endReadSlice()
        {
            _pos = _limits.Pop();
        }

        public void startWriteObject(object slicedData)
        {
        }

        public void endWriteObject()
        {
        }

        public void startReadObject()
        {
        }

        public void endReadObject(bool preserve)
        {
            while (!_sliceLast)
            {
                startReadSlice();
                endReadSlice();
            }
        }

        // Class instances: a reference is a size (0 = null, else the instance's number in this
        // encapsulation); the instances follow in writePendingObjects.
        public void writeObject(Ice.Object v)
        {
            // Every instance here is written later, in writePendingObjects, and only its number
            // goes inline. Ice's 1.1 encoding writes an instance inline at its first reference.
            if (v == null)
            {
                writeSize(0);
                return;
            }
            if (_wIds == null)
            {
                _wIds = new Dictionary<Ice.Object, int>(ReferenceEqualityComparer.Instance);
                _wQueue = new Queue<Ice.Object>();
            }
            int id;
            if (!_wIds.TryGetValue(v, out id))
            {
                id = _wIds.Count + 1;
                _wIds[v] = id;
                _wQueue.Enqueue(v);
            }
            writeSize(id);
        }

        public void readObject(Patcher patcher)
        {
            int id = readSize();
            Ice.Object v;
            if (id == 0)
            {
                patcher.patch(null);
            }
            else if (_rObjs != null && _rObjs.TryGetValue(id, out v))
            {
                patcher.patch(v);
            }
            else
            {
                _rWait = _rWait ?? new Dictionary<int, List<Patcher>>();
                List<Patcher> l;
                if (!_rWait.TryGetValue(id, out l))
                {
                    _rWait[id] = l = new List<Patcher>();
                }
                l.Add(patcher);
            }
        }

        // [EndOfTagged] then batches: [size n] n × ([int number] slices), ended by size 0.
        public void writePendingObjects()
        {
            writeByte(EndOfTagged);
            while (_wQueue != null && _wQueue.Count > 0)
            {
                Ice.Object[] batch = _wQueue.ToArray();
                _wQueue.Clear();
                writeSize(batch.Length);
                foreach (Ice.Object v in batch)
                {
                    writeInt(_wIds[v]);
                    v.ice_preMarshal();
                    v.write__(this);
                }
            }
            writeSize(0);
        }

        public void readPendingObjects()
        {
            if (readByte() != EndOfTagged)
            {
                throw new Ice.MarshalException("class instances expected");
            }
            _rObjs = _rObjs ?? new Dictionary<int, Ice.Object>();
            List<Ice.Object> order = new List<Ice.Object>();
            for (int n = readSize(); n > 0; n = readSize())
            {
                for (int i = 0; i < n; i++)
                {
                    int id = readInt();
                    Ice.Object v = (Ice.Object)Activator.CreateInstance(findType(typeof(Ice.Object)));
                    _rObjs[id] = v;
                    v.read__(this);
                    order.Add(v);
                    List<Patcher> l;
                    if (_rWait != null && _rWait.Remove(id, out l))
                    {
                        l.ForEach(p => p.patch(v));
                    }
                }
            }
            if (_rWait != null && _rWait.Count > 0)
            {
                throw new Ice.MarshalException("class instance references left unresolved");
            }
            foreach (Ice.Object v in order)
            {
                v.ice_postUnmarshal();
            }
        }

        internal void writeUserException(Ice.UserException ex)
        {
            ex.write__(this);
            writePendingObjects();
        }

        internal Ice.UserException readUserException()
        {
            Ice.UserException ex = (Ice.UserException)Activator.CreateInstance(findType(typeof(Ice.UserException)));
            ex.read__(this);
            endReadObject(false);
            readPendingObjects();
            return ex;
        }

        // Skips the leading slices whose type id names no loaded class (the most derived known type
        // wins), leaves the position at the start of the first known slice and returns its class.
        private Type findType(Type baseType)
        {
            string first = null;
            while (true)
            {
                int start = _pos;
                string id = readString();
                bool last = readBool();
                int n = readInt();
                first = first ?? id;
                Type t = TypeIds.find(id);
                if (t != null && baseType.IsAssignableFrom(t))
                {
                    _pos = start;
                    return t;
                }
                skip(n);
                if (last)
                {
                    if (baseType == typeof(Ice.UserException))
                    {
                        throw new Ice.UnknownUserException(first);
                    }
                    throw new Ice.MarshalException("no class for type id " + first);
                }
            }
        }

        // Proxy: [name] ("" = null proxy) [category][facet][oneway][host][port]; an empty host is
        // a proxy bound to the connection that carries this stream.
        public void writeProxy(Ice.ObjectPrx v)
        {
            // A null proxy here is a single empty name. Ice writes a null proxy as an identity
            // with an empty name and an empty category, and writes the facet as a string sequence.
            Ice.ObjectPrxHelperBase p = (Ice.ObjectPrxHelperBase)v;
            if (p == null)
            {
                writeString("");
                return;
            }
            writeString(p.identity_.name);
            writeString(p.identity_.category);
            writeString(p.facet_);
            writeBool(p.oneway_);
            writeString(p.fixed_ != null ? "" : p.host_);
            writeInt(p.port_);
        }

        public Ice.ObjectPrx readProxy()
        {
            string name = readString();
            if (name.Length == 0)
            {
                return null;
            }
            Ice.ObjectPrxHelperBase p = new Ice.ObjectPrxHelperBase();
            p.communicator_ = communicator;
            p.identity_ = new Ice.Identity(name, readString());
            p.facet_ = readString();
            p.oneway_ = readBool();
            p.host_ = readString();
            p.port_ = readInt();
            if (p.host_.Length == 0)
            {
                p.fixed_ = connection;
            }
            return p;
        }
    }

    // Maps a Slice type id "::a::b::C" to the loaded class a.b.C.
    internal static class TypeIds
    {
        private static readonly ConcurrentDictionary<string, Type> _cache = new ConcurrentDictionary<string, Type>();

        internal static Type find(string typeId)
        {
            Type t;
            if (_cache.TryGetValue(typeId, out t))
            {
                return t;
            }
            string name = typeId.StartsWith("::") ? typeId.Substring(2).Replace("::", ".") : typeId;
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                t = a.GetType(name, false);
                if (t != null && !t.IsAbstract)
                {
                    return _cache[typeId] = t;
                }
            }
            return null;
        }
    }

    public abstract class Patcher
    {
        private readonly string _type;

        protected Patcher(string type)
        {
            _type = type;
        }

        public abstract void patch(Ice.Object v);

        public virtual string type()
        {
            return _type;
        }
    }

    public sealed class ParamPatcher<T> : Patcher
    {
        public T value;

        public ParamPatcher(string type) : base(type)
        {
        }

        public override void patch(Ice.Object v)
        {
            if (v != null && !(v is T))
            {
                Ex.throwUOE(type(), v.ice_id());
            }
            value = (T)v;
        }
    }

    public sealed class ArrayPatcher<T> : Patcher
    {
        private readonly T[] _seq;
        private readonly int _index;

        public ArrayPatcher(string type, T[] seq, int index) : base(type)
        {
            _seq = seq;
            _index = index;
        }

        public override void patch(Ice.Object v)
        {
            if (v != null && !(v is T))
            {
                Ex.throwUOE(type(), v.ice_id());
            }
            _seq[_index] = (T)v;
        }
    }

    public static class Ex
    {
        public static void throwUOE(string expectedType, string actualType)
        {
            // Ice throws UnexpectedObjectException here, a MarshalException subclass that carries
            // both type ids. This stub throws a plain MarshalException.
            throw new Ice.MarshalException("expected an instance of " + expectedType + " but got " + actualType);
        }
    }

    public static class HashUtil
    {
        public static void hashAdd(ref int h, object v)
        {
            if (v is Array a)
            {
                foreach (object e in a)
                {
                    hashAdd(ref h, e);
                }
            }
            else
            {
                h = ((h << 5) + h) ^ (v == null ? 0 : v.GetHashCode());
            }
        }
    }
}
