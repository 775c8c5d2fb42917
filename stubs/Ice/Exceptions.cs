// Stand-in for the ZeroC Ice 3.6 runtime: the exception classes (Ice.Exception, UserException and the local exceptions the runtime raises).
using System.Runtime.Serialization;

namespace Ice
{
    public abstract class Exception : System.Exception
    {
        protected Exception()
        {
        }

        protected Exception(System.Exception ex) : base(null, ex)
        {
        }

        protected Exception(SerializationInfo info, StreamingContext context)
#pragma warning disable SYSLIB0051
            : base(info, context)
#pragma warning restore SYSLIB0051
        {
        }

        public abstract string ice_name();

        public override string Message
        {
            get { return ice_name(); }
        }
    }

    public abstract class UserException : Exception
    {
        protected UserException()
        {
        }

        protected UserException(System.Exception ex) : base(ex)
        {
        }

        protected UserException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected virtual void writeImpl__(IceInternal.BasicStream os)
        {
        }

        protected virtual void readImpl__(IceInternal.BasicStream @is)
        {
        }

        /// <summary>
        /// Passes the stream straight to writeImpl__ with no exception slice framing, unlike Ice,
        /// whose UserException.write__ wraps writeImpl__ in startWriteException and
        /// endWriteException; read__ below likewise skips startReadException and endReadException.
        /// </summary>
        internal void write__(IceInternal.BasicStream os)
        {
            writeImpl__(os);
        }

        internal void read__(IceInternal.BasicStream @is)
        {
            readImpl__(@is);
        }
    }

    public abstract class LocalException : Exception
    {
        public string reason;

        protected LocalException(string reason = null, System.Exception ex = null) : base(ex)
        {
            this.reason = reason;
        }

        public override string ice_name()
        {
            return "Ice::" + GetType().Name;
        }

        public override string Message
        {
            get { return reason == null ? ice_name() : ice_name() + ": " + reason; }
        }
    }

    public class MarshalException : LocalException
    {
        public MarshalException(string reason) : base(reason)
        {
        }
    }

    public class UnknownUserException : LocalException
    {
        public UnknownUserException(string unknown, System.Exception ex = null) : base(unknown, ex)
        {
        }
    }

    public class UnknownLocalException : LocalException
    {
        public UnknownLocalException(string unknown) : base(unknown)
        {
        }
    }

    public class UnknownException : LocalException
    {
        public UnknownException(string unknown) : base(unknown)
        {
        }
    }

    public class TwowayOnlyException : LocalException
    {
        public TwowayOnlyException(string operation) : base(operation)
        {
        }
    }

    public class ConnectionRefusedException : LocalException
    {
        public ConnectionRefusedException(string reason) : base(reason)
        {
        }
    }

    public class ConnectionLostException : LocalException
    {
        /// <summary>
        /// Takes a reason string here, while in Ice this exception derives from SyscallException
        /// and is built from an integer error code.
        /// </summary>
        public ConnectionLostException(string reason) : base(reason)
        {
        }
    }

    public abstract class RequestFailedException : LocalException
    {
        public Identity id;
        public string facet;
        public string operation;

        protected RequestFailedException(Identity id, string facet, string operation)
            : base((id == null ? "" : id.ToString()) + " " + facet + " " + operation)
        {
            this.id = id;
            this.facet = facet;
            this.operation = operation;
        }
    }

    public class ObjectNotExistException : RequestFailedException
    {
        public ObjectNotExistException(Identity id, string facet, string operation) : base(id, facet, operation)
        {
        }
    }

    public class FacetNotExistException : RequestFailedException
    {
        public FacetNotExistException(Identity id, string facet, string operation) : base(id, facet, operation)
        {
        }
    }

    public class OperationNotExistException : RequestFailedException
    {
        public OperationNotExistException(Identity id, string facet, string operation) : base(id, facet, operation)
        {
        }
    }
}
