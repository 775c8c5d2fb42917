// Stand-in for the ZeroC Ice 3.6 runtime: Ice.Object, ObjectImpl, Current, Identity, Optional and the small enums and interfaces that generated code uses.
using System;
using System.Collections.Generic;

namespace Ice
{
    /// <summary>
    /// Has no DispatchUserException member, unlike Ice, whose DispatchStatus also lists it;
    /// Incoming.invoke sends its reply only on DispatchOK.
    /// </summary>
    public enum DispatchStatus { DispatchOK, DispatchAsync }

    /// <summary>
    /// Only Normal is named here, while Ice also defines Nonmutating and Idempotent; Incoming casts
    /// the received byte to this type, so other modes arrive as unnamed values.
    /// </summary>
    public enum OperationMode { Normal }

    /// <summary>
    /// Ice also defines CompactFormat and SlicedFormat; the stub writes the same way whatever
    /// format is passed.
    /// </summary>
    public enum FormatType { DefaultFormat }

    /// <summary>
    /// Ice also defines F1, F2, Size and Class tags; only these four are named here.
    /// </summary>
    public enum OptionalFormat { F4, F8, VSize, FSize }

    public interface Request
    {
    }

    public interface DispatchInterceptorAsyncCallback
    {
    }

    public interface AMDCallback
    {
        void ice_exception(System.Exception ex);
    }

    public interface OutputStream
    {
        void startObject(object slicedData);
        void endObject();
    }

    public interface InputStream
    {
        void startObject();
        void endObject(bool preserve);
    }

    public sealed class Identity
    {
        public string name;
        public string category;

        public Identity() : this("", "")
        {
        }

        public Identity(string name, string category)
        {
            this.name = name ?? "";
            this.category = category ?? "";
        }

        public override bool Equals(object o)
        {
            Identity i = o as Identity;
            return i != null && i.name == name && i.category == category;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(name, category);
        }

        public override string ToString()
        {
            return category.Length == 0 ? name : category + "/" + name;
        }
    }

    public sealed class Current
    {
        public Connection con;
        public Identity id = new Identity();
        public string facet = "";
        public string operation = "";
        public OperationMode mode;
    }

    public struct Optional<T>
    {
        private readonly T _value;
        private readonly bool _isSet;

        public Optional(T v)
        {
            _value = v;
            _isSet = true;
        }

        public bool HasValue
        {
            get { return _isSet; }
        }

        public T Value
        {
            get
            {
                if (!_isSet)
                {
                    throw new InvalidOperationException("Ice.Optional has no value");
                }
                return _value;
            }
        }

        public static implicit operator Optional<T>(T v)
        {
            return new Optional<T>(v);
        }
    }

    // The members the runtime calls (generated classes declare the rest themselves).
    public interface Object : ICloneable
    {
        bool ice_isA(string s, Current current);
        void ice_ping(Current current);
        string[] ice_ids(Current current);
        string ice_id();
        string ice_id(Current current);
        DispatchStatus ice_dispatch(Request request, DispatchInterceptorAsyncCallback cb);
        void ice_preMarshal();
        void ice_postUnmarshal();
        void write__(IceInternal.BasicStream os);
        void read__(IceInternal.BasicStream @is);
    }

    public abstract class ObjectImpl : Object
    {
        public static readonly Current defaultCurrent = new Current();
        public static readonly string[] ids__ = { "::Ice::Object" };

        public static string ice_staticId()
        {
            return ids__[0];
        }

        public virtual bool ice_isA(string s)
        {
            return Array.IndexOf(ice_ids(), s) >= 0;
        }

        public virtual bool ice_isA(string s, Current current)
        {
            return ice_isA(s);
        }

        public virtual void ice_ping(Current current)
        {
        }

        public virtual string[] ice_ids()
        {
            return ids__;
        }

        public virtual string[] ice_ids(Current current)
        {
            return ice_ids();
        }

        public virtual string ice_id()
        {
            return ids__[0];
        }

        public virtual string ice_id(Current current)
        {
            return ice_id();
        }

        public virtual DispatchStatus ice_dispatch(Request request, DispatchInterceptorAsyncCallback cb)
        {
            // The cb argument is ignored here; Ice pushes a non-null callback onto the request
            // before dispatching and pops it afterwards.
            IceInternal.Incoming inc = (IceInternal.Incoming)request;
            inc.startOver();
            return dispatch__(inc, inc.getCurrent());
        }

        public virtual DispatchStatus dispatch__(IceInternal.Incoming inc, Current current)
        {
            switch (current.operation)
            {
                case "ice_id": return ice_id___(this, inc, current);
                case "ice_ids": return ice_ids___(this, inc, current);
                case "ice_isA": return ice_isA___(this, inc, current);
                case "ice_ping": return ice_ping___(this, inc, current);
            }
            throw new OperationNotExistException(current.id, current.facet, current.operation);
        }

        public virtual void ice_preMarshal()
        {
        }

        public virtual void ice_postUnmarshal()
        {
        }

        public virtual void write__(IceInternal.BasicStream os)
        {
            os.startWriteObject(null);
            writeImpl__(os);
            os.endWriteObject();
        }

        public virtual void read__(IceInternal.BasicStream @is)
        {
            @is.startReadObject();
            readImpl__(@is);
            @is.endReadObject(false);
        }

        protected virtual void writeImpl__(IceInternal.BasicStream os)
        {
        }

        protected virtual void readImpl__(IceInternal.BasicStream @is)
        {
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public static void checkMode__(OperationMode expected, OperationMode received)
        {
            // Any mismatch throws here, while Ice lets a request received as Nonmutating through
            // where Idempotent is expected and throws only for other mismatches.
            if (expected != received)
            {
                throw new MarshalException("operation mode mismatch");
            }
        }

        public static DispatchStatus ice_isA___(Object obj, IceInternal.Incoming inc, Current current)
        {
            IceInternal.BasicStream @is = inc.startReadParams();
            string id = @is.readString();
            inc.endReadParams();
            bool ret = obj.ice_isA(id, current);
            inc.startWriteParams__(FormatType.DefaultFormat).writeBool(ret);
            inc.endWriteParams__(true);
            return DispatchStatus.DispatchOK;
        }

        public static DispatchStatus ice_ping___(Object obj, IceInternal.Incoming inc, Current current)
        {
            inc.readEmptyParams();
            obj.ice_ping(current);
            inc.writeEmptyParams__();
            return DispatchStatus.DispatchOK;
        }

        public static DispatchStatus ice_id___(Object obj, IceInternal.Incoming inc, Current current)
        {
            inc.readEmptyParams();
            string ret = obj.ice_id(current);
            inc.startWriteParams__(FormatType.DefaultFormat).writeString(ret);
            inc.endWriteParams__(true);
            return DispatchStatus.DispatchOK;
        }

        public static DispatchStatus ice_ids___(Object obj, IceInternal.Incoming inc, Current current)
        {
            inc.readEmptyParams();
            string[] ret = obj.ice_ids(current);
            StringSeqHelper.write(inc.startWriteParams__(FormatType.DefaultFormat), ret);
            inc.endWriteParams__(true);
            return DispatchStatus.DispatchOK;
        }
    }

    public static class StringSeqHelper
    {
        public static void write(IceInternal.BasicStream os, string[] v)
        {
            os.writeSize(v == null ? 0 : v.Length);
            for (int i = 0; v != null && i < v.Length; i++)
            {
                os.writeString(v[i]);
            }
        }

        public static string[] read(IceInternal.BasicStream @is)
        {
            string[] v = new string[@is.readAndCheckSeqSize(1)];
            for (int i = 0; i < v.Length; i++)
            {
                v[i] = @is.readString();
            }
            return v;
        }
    }

    public static class ByteSeqHelper
    {
        public static void write(IceInternal.BasicStream os, byte[] v)
        {
            os.writeSize(v == null ? 0 : v.Length);
            os.writeBlob(v ?? Array.Empty<byte>());
        }
    }
}

namespace IceUtilInternal
{
    public static class StringUtil
    {
        public static readonly IComparer<string> OrdinalStringComparer = StringComparer.Ordinal;
    }

    public static class Arrays
    {
        public static bool Equals(Array a, Array b)
        {
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            if (a == null || b == null || a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (!object.Equals(a.GetValue(i), b.GetValue(i)))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
