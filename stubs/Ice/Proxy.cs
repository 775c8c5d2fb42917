// Stand-in for the ZeroC Ice 3.6 runtime: proxies (ObjectPrx, ObjectPrxHelperBase) and asynchronous invocations (AsyncResult, OutgoingAsync).
using System;
using System.Collections.Generic;
using System.Threading;

namespace Ice
{
    public delegate void AsyncCallback(AsyncResult r);

    public delegate void ExceptionCallback(Exception ex);

    /// <summary>
    /// This interface is empty in the stub, unlike Ice, where AsyncResult offers members such as
    /// isCompleted, waitForCompleted and getCookie.
    /// </summary>
    public interface AsyncResult
    {
    }

    public interface AsyncResult<T> : AsyncResult
    {
        AsyncResult<T> whenCompleted(T cb, ExceptionCallback excb);
    }

    public interface ObjectPrx
    {
        bool ice_isA(string id);
        bool ice_isA(string id, Dictionary<string, string> context);
        ObjectPrx ice_facet(string facet);
        ObjectPrx ice_oneway();
        Connection ice_getConnection();
    }

    public class ObjectPrxHelperBase : ObjectPrx
    {
        internal Communicator communicator_;
        internal Identity identity_;
        internal string facet_ = "";
        internal string host_ = "";
        internal int port_;
        internal Connection fixed_;
        internal bool oneway_;

        public void copyFrom__(ObjectPrx from)
        {
            ObjectPrxHelperBase f = (ObjectPrxHelperBase)from;
            communicator_ = f.communicator_;
            identity_ = f.identity_;
            facet_ = f.facet_;
            host_ = f.host_;
            port_ = f.port_;
            fixed_ = f.fixed_;
            oneway_ = f.oneway_;
        }

        protected void checkTwowayOnly__(string op)
        {
            if (oneway_)
            {
                throw new TwowayOnlyException(op);
            }
        }

        /// <summary>
        /// This stub throws TwowayOnlyException for a oneway proxy, unlike Ice, which throws an
        /// ArgumentException for an asynchronous call made on a proxy that is not twoway.
        /// </summary>
        protected void checkAsyncTwowayOnly__(string op)
        {
            checkTwowayOnly__(op);
        }

        /// <summary>
        /// The cookie is ignored in this stub, unlike Ice, where it is kept on the returned
        /// AsyncResult for the callbacks to read.
        /// </summary>
        protected IceInternal.TwowayOutgoingAsync<T> getTwowayOutgoingAsync<T>(string op, IceInternal.ProxyTwowayCallback<T> cb, object cookie)
        {
            return new IceInternal.TwowayOutgoingAsync<T>(this, op, cb);
        }

        protected IceInternal.OnewayOutgoingAsync<T> getOnewayOutgoingAsync<T>(string op, IceInternal.ProxyOnewayCallback<T> cb, object cookie)
        {
            return new IceInternal.OnewayOutgoingAsync<T>(this, op, cb);
        }

        public void end__(AsyncResult r, string op)
        {
            IceInternal.OutgoingAsync outAsync = IceInternal.OutgoingAsync.check(r, this, op);
            if (!outAsync.wait())
            {
                try
                {
                    outAsync.throwUserException();
                }
                catch (UserException ex)
                {
                    throw new UnknownUserException(ex.ice_name(), ex);
                }
            }
            if (!oneway_)
            {
                outAsync.startReadParams();
                outAsync.endReadParams();
            }
        }

        public bool ice_isA(string id)
        {
            return ice_isA(id, null);
        }

        public bool ice_isA(string id, Dictionary<string, string> context)
        {
            checkTwowayOnly__("ice_isA");
            IceInternal.OutgoingAsync outAsync = new IceInternal.OutgoingAsync(this, "ice_isA");
            try
            {
                outAsync.prepare("ice_isA", OperationMode.Normal, context, context != null, true);
                outAsync.startWriteParams(FormatType.DefaultFormat).writeString(id);
                outAsync.endWriteParams();
                outAsync.invoke();
            }
            catch (Exception ex)
            {
                outAsync.abort(ex);
            }
            if (!outAsync.wait())
            {
                outAsync.throwUserException();
            }
            bool ret = outAsync.startReadParams().readBool();
            outAsync.endReadParams();
            return ret;
        }

        public ObjectPrx ice_facet(string facet)
        {
            ObjectPrxHelperBase p = new ObjectPrxHelperBase();
            p.copyFrom__(this);
            p.facet_ = facet ?? "";
            return p;
        }

        public ObjectPrx ice_oneway()
        {
            ObjectPrxHelperBase p = new ObjectPrxHelperBase();
            p.copyFrom__(this);
            p.oneway_ = true;
            return p;
        }

        public Connection ice_getConnection()
        {
            return fixed_ ?? communicator_.connect(host_, port_);
        }
    }
}

namespace IceInternal
{
    public delegate void ProxyTwowayCallback<T>(Ice.AsyncResult r, T cb, Ice.ExceptionCallback excb);

    public delegate void ProxyOnewayCallback<T>(T cb);

    public class OutgoingAsync : Ice.AsyncResult
    {
        internal readonly Ice.ObjectPrxHelperBase proxy;
        internal readonly string operation;
        internal BasicStream os;
        private BasicStream _is;
        private int _paramsPos;
        private bool _done;
        private bool _ok;
        private Ice.Exception _ex;
        private List<Action> _callbacks = new List<Action>();
        private readonly ManualResetEventSlim _event = new ManualResetEventSlim(false);
        private readonly object _stateLock = new object();
        private readonly object _callbackLock = new object();

        internal OutgoingAsync(Ice.ObjectPrxHelperBase proxy, string operation)
        {
            this.proxy = proxy;
            this.operation = operation;
        }

        public static OutgoingAsync check(Ice.AsyncResult r, Ice.ObjectPrx prx, string operation)
        {
            OutgoingAsync o = r as OutgoingAsync;
            if (o == null || !ReferenceEquals(o.proxy, prx) || o.operation != operation)
            {
                throw new ArgumentException("AsyncResult was not started by " + operation + " on this proxy");
            }
            return o;
        }

        /// <summary>
        /// This stub ignores ctx, explicitCtx and synchronous and sends no request context, unlike
        /// Ice, which writes a context into every request.
        /// </summary>
        public void prepare(string op, Ice.OperationMode mode, Dictionary<string, string> ctx, bool explicitCtx, bool synchronous)
        {
            os = Ice.Connection.startRequest(proxy, op, mode);
        }

        public BasicStream startWriteParams(Ice.FormatType format)
        {
            os.startWriteEncaps();
            return os;
        }

        public void endWriteParams()
        {
            os.endWriteEncaps();
        }

        public void writeEmptyParams()
        {
            os.startWriteEncaps();
            os.endWriteEncaps();
        }

        public void invoke()
        {
            proxy.ice_getConnection().sendRequest(this, proxy.oneway_);
        }

        public void abort(Ice.Exception ex)
        {
            complete(false, null, ex);
        }

        internal void complete(bool ok, BasicStream reply, Ice.Exception ex)
        {
            List<Action> cbs;
            lock (_stateLock)
            {
                if (_done)
                {
                    return;
                }
                _done = true;
                _ok = ok;
                _ex = ex;
                _is = reply;
                _paramsPos = reply == null ? 0 : reply.pos;
                cbs = _callbacks;
                _callbacks = null;
            }
            _event.Set();
            if (cbs.Count > 0)
            {
                schedule(() => run(cbs));
            }
        }

        // On the communicator's dispatcher if it has one, else on a pool thread.
        private void schedule(Action call)
        {
            Ice.Dispatcher dispatcher = proxy.communicator_.dispatcher_;
            if (dispatcher != null)
            {
                dispatcher(call, proxy.fixed_);
            }
            else
            {
                ThreadPool.QueueUserWorkItem(_ => call());
            }
        }

        // Completion callbacks run one at a time per invocation.
        private void run(List<Action> cbs)
        {
            lock (_callbackLock)
            {
                foreach (Action a in cbs)
                {
                    try
                    {
                        a();
                    }
                    catch (System.Exception e)
                    {
                        // This stub prints a throwing callback's exception to standard error,
                        // unlike Ice, which reports it as a warning through the communicator's
                        // logger.
                        Console.Error.WriteLine("Ice: exception raised by AMI callback: " + e);
                    }
                }
            }
        }

        internal void addCallback(Action a)
        {
            lock (_stateLock)
            {
                if (!_done)
                {
                    _callbacks.Add(a);
                    return;
                }
            }
            schedule(() => run(new List<Action> { a }));
        }

        public bool wait()
        {
            _event.Wait();
            if (_ex != null)
            {
                throw _ex;
            }
            return _ok;
        }

        public void throwUserException()
        {
            Ice.UserException ex = startReadParams().readUserException();
            endReadParams();
            throw ex;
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

        /// <summary>
        /// The body is empty in this stub, unlike Ice, where this call hands the request and reply
        /// streams back to a cache for reuse.
        /// </summary>
        public void cacheMessageBuffers()
        {
        }

        public void whenCompletedWithAsyncCallback(Ice.AsyncCallback cb)
        {
            addCallback(() => cb(this));
        }
    }

    public class TwowayOutgoingAsync<T> : OutgoingAsync, Ice.AsyncResult<T>
    {
        private readonly ProxyTwowayCallback<T> _completed;

        internal TwowayOutgoingAsync(Ice.ObjectPrxHelperBase proxy, string operation, ProxyTwowayCallback<T> completed) : base(proxy, operation)
        {
            _completed = completed;
        }

        public Ice.AsyncResult<T> whenCompleted(T cb, Ice.ExceptionCallback excb)
        {
            addCallback(() => _completed(this, cb, excb));
            return this;
        }
    }

    public class OnewayOutgoingAsync<T> : OutgoingAsync, Ice.AsyncResult<T>
    {
        private readonly ProxyOnewayCallback<T> _completed;

        internal OnewayOutgoingAsync(Ice.ObjectPrxHelperBase proxy, string operation, ProxyOnewayCallback<T> completed) : base(proxy, operation)
        {
            _completed = completed;
        }

        // A void operation: on a twoway proxy it completes with the reply, on a oneway proxy once sent.
        public Ice.AsyncResult<T> whenCompleted(T cb, Ice.ExceptionCallback excb)
        {
            addCallback(() =>
            {
                try
                {
                    proxy.end__(this, operation);
                }
                catch (Ice.Exception ex)
                {
                    if (excb != null)
                    {
                        excb(ex);
                    }
                    return;
                }
                _completed(cb);
            });
            return this;
        }
    }
}
