// Stand-in for the ZeroC Ice 3.6 runtime: server-side dispatch of one request (IceInternal.Incoming) and AMD replies (IncomingAsync).
using System.Threading;

namespace IceInternal
{
    public class Incoming : Ice.Request
    {
        private readonly Ice.Connection _con;
        private readonly BasicStream _is;
        private readonly int _requestId;
        private readonly int _paramsPos;
        private readonly Ice.Current _current = new Ice.Current();
        private BasicStream _os;

        internal Incoming(Ice.Connection con, BasicStream @is, int requestId)
        {
            _con = con;
            _is = @is;
            _requestId = requestId;
            _current.con = con;
            _current.id = new Ice.Identity(@is.readString(), @is.readString());
            _current.facet = @is.readString();
            _current.operation = @is.readString();
            _current.mode = (Ice.OperationMode)@is.readByte();
            _paramsPos = @is.pos;
        }

        internal void invoke(Ice.ObjectAdapter adapter)
        {
            try
            {
                Ice.Object servant = adapter == null ? null : adapter.find(_current.id);
                if (servant == null)
                {
                    throw new Ice.ObjectNotExistException(_current.id, _current.facet, _current.operation);
                }
                // Any non-empty facet fails here even when the servant exists, because only the
                // default facet is looked up; Ice instead dispatches to a servant registered for
                // that facet and raises FacetNotExistException only when none is found.
                if (_current.facet.Length > 0)
                {
                    throw new Ice.FacetNotExistException(_current.id, _current.facet, _current.operation);
                }
                if (servant.ice_dispatch(this, null) == Ice.DispatchStatus.DispatchOK)
                {
                    if (_os == null)
                    {
                        writeEmptyParams__();
                    }
                    sendResponse();
                }
            }
            catch (System.Exception ex)
            {
                writeException(ex);
                sendResponse();
            }
        }

        public Ice.Current getCurrent()
        {
            return _current;
        }

        public void startOver()
        {
            _is.pos = _paramsPos;
        }

        /// <summary>
        /// Does nothing in this stub, so a callback passed in is never kept or told of the
        /// response; in Ice, push and pop maintain the stack of interceptor callbacks that
        /// validateResponse__ consults.
        /// </summary>
        public void push(Ice.DispatchInterceptorAsyncCallback cb)
        {
        }

        public void pop()
        {
        }

        public BasicStream startReadParams()
        {
            _is.pos = _paramsPos;
            _is.startReadEncaps();
            return _is;
        }

        public void endReadParams()
        {
            _is.endReadEncaps();
        }

        public void readEmptyParams()
        {
            startReadParams();
            endReadParams();
        }

        public BasicStream startWriteParams__(Ice.FormatType format)
        {
            _os = Ice.Connection.startReply(_con, Ice.Connection.ReplyOK);
            _os.startWriteEncaps();
            return _os;
        }

        public void endWriteParams__(bool ok)
        {
            _os.endWriteEncaps();
            _os.buffer[9] = ok ? Ice.Connection.ReplyOK : Ice.Connection.ReplyUserException;
        }

        public void writeEmptyParams__()
        {
            startWriteParams__(Ice.FormatType.DefaultFormat);
            endWriteParams__(true);
        }

        internal void writeException(System.Exception ex)
        {
            Ice.RequestFailedException rf = ex as Ice.RequestFailedException;
            if (ex is Ice.UserException)
            {
                _os = Ice.Connection.startReply(_con, Ice.Connection.ReplyUserException);
                _os.startWriteEncaps();
                _os.writeUserException((Ice.UserException)ex);
                _os.endWriteEncaps();
            }
            else if (rf != null)
            {
                _os = Ice.Connection.startReply(_con, rf is Ice.ObjectNotExistException ? Ice.Connection.ReplyObjectNotExist
                    : rf is Ice.FacetNotExistException ? Ice.Connection.ReplyFacetNotExist : Ice.Connection.ReplyOperationNotExist);
                Ice.Identity id = rf.id ?? _current.id;
                _os.writeString(id.name);
                _os.writeString(id.category);
                _os.writeString(rf.facet ?? _current.facet);
                _os.writeString(rf.operation ?? _current.operation);
            }
            else
            {
                _os = Ice.Connection.startReply(_con, ex is Ice.LocalException ? Ice.Connection.ReplyUnknownLocal : Ice.Connection.ReplyUnknown);
                _os.writeString(ex is Ice.LocalException ? ex.Message : ex.GetType().FullName + ": " + ex.Message);
            }
        }

        internal void sendResponse()
        {
            if (_requestId != 0)
            {
                _con.sendReply(_os, _requestId);
            }
        }
    }

    public class IncomingAsync : Ice.AMDCallback
    {
        private readonly Incoming _in;
        private int _responded;

        public IncomingAsync(Incoming inc)
        {
            _in = inc;
        }

        protected bool validateResponse__(bool ok)
        {
            // Ignores ok; only the first caller gets true, so a second reply or exception on the
            // same request is dropped.
            return Interlocked.Exchange(ref _responded, 1) == 0;
        }

        protected BasicStream startWriteParams__(Ice.FormatType format)
        {
            return _in.startWriteParams__(format);
        }

        protected void endWriteParams__(bool ok)
        {
            _in.endWriteParams__(ok);
        }

        protected void writeEmptyParams__()
        {
            _in.writeEmptyParams__();
        }

        protected void response__()
        {
            _in.sendResponse();
        }

        protected void exception__(System.Exception ex)
        {
            _in.writeException(ex);
            _in.sendResponse();
        }

        public void ice_exception(System.Exception ex)
        {
            if (validateResponse__(false))
            {
                exception__(ex);
            }
        }
    }
}
