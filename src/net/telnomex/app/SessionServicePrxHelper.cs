namespace net.telnomex.app
{
    namespace rpc
    {
        using System.Collections.Generic;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public sealed class SessionServicePrxHelper : Ice.ObjectPrxHelperBase, SessionServicePrx
        {
            #region Synchronous operations

            public void destroy()
            {
                destroy(null, false);
            }

            public void destroy(Dictionary<string, string> ctx__)
            {
                destroy(ctx__, true);
            }

            private void destroy(Dictionary<string, string> context__, bool explicitCtx__)
            {
                end_destroy(begin_destroy(context__, explicitCtx__, true, null, null));
            }

            public void ping()
            {
                ping(null, false);
            }

            public void ping(Dictionary<string, string> ctx__)
            {
                ping(ctx__, true);
            }

            private void ping(Dictionary<string, string> context__, bool explicitCtx__)
            {
                end_ping(begin_ping(context__, explicitCtx__, true, null, null));
            }

            public UserNB reload()
            {
                return reload(null, false);
            }
            public UserNB reload(Dictionary<string, string> ctx__)
            {
                return reload(ctx__, true);
            }
        private UserNB reload(Dictionary<string, string> context__, bool explicitCtx__)
            {
                checkTwowayOnly__(__reload_name);
                return end_reload(begin_reload(context__, explicitCtx__, true, null, null));
            }

            #endregion

            #region Asynchronous operations

            public Ice.AsyncResult<Callback_SessionService_destroy> begin_destroy()
            {
                return begin_destroy(null, false, false, null, null);
            }

            public Ice.AsyncResult<Callback_SessionService_destroy> begin_destroy(Dictionary<string, string> ctx__)
            {
                return begin_destroy(ctx__, true, false, null, null);
            }

            public Ice.AsyncResult begin_destroy(Ice.AsyncCallback cb__, object cookie__)
            {
                return begin_destroy(null, false, false, cb__, cookie__);
            }

            public Ice.AsyncResult begin_destroy(Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
            {
                return begin_destroy(ctx__, true, false, cb__, cookie__);
            }

            public void end_destroy(Ice.AsyncResult r__)
            {
                end__(r__, __destroy_name);
            }

            private const string __destroy_name = "destroy";

            private Ice.AsyncResult<Callback_SessionService_destroy> begin_destroy(Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
            {
                var outAsync__ = getOnewayOutgoingAsync<Callback_SessionService_destroy>(__destroy_name, destroy_completed__, cookie__);
                if (cb__ != null)
                {
                    outAsync__.whenCompletedWithAsyncCallback(cb__);
                }
                try
                {
                    outAsync__.prepare(__destroy_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                    outAsync__.writeEmptyParams();
                    outAsync__.invoke();
                }
                catch (Ice.Exception ex)
                {
                    outAsync__.abort(ex);
                }
                return outAsync__;
            }

            private void destroy_completed__(Callback_SessionService_destroy cb__)
            {
                if (cb__ != null)
                {
                    cb__.Invoke();
                }
            }

            public Ice.AsyncResult<Callback_SessionService_ping> begin_ping()
            {
                return begin_ping(null, false, false, null, null);
            }

            public Ice.AsyncResult<Callback_SessionService_ping> begin_ping(Dictionary<string, string> ctx__)
            {
                return begin_ping(ctx__, true, false, null, null);
            }

            public Ice.AsyncResult begin_ping(Ice.AsyncCallback cb__, object cookie__)
            {
                return begin_ping(null, false, false, cb__, cookie__);
            }

            public Ice.AsyncResult begin_ping(Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
            {
                return begin_ping(ctx__, true, false, cb__, cookie__);
            }

            public void end_ping(Ice.AsyncResult r__)
            {
                end__(r__, __ping_name);
            }

            private const string __ping_name = "ping";

            private Ice.AsyncResult<Callback_SessionService_ping> begin_ping(Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
            {
                var outAsync__ = getOnewayOutgoingAsync<Callback_SessionService_ping>(__ping_name, ping_completed__, cookie__);
                if (cb__ != null)
                {
                    outAsync__.whenCompletedWithAsyncCallback(cb__);
                }
                try
                {
                    outAsync__.prepare(__ping_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                    outAsync__.writeEmptyParams();
                    outAsync__.invoke();
                }
                catch (Ice.Exception ex)
                {
                    outAsync__.abort(ex);
                }
                return outAsync__;
            }

            private void ping_completed__(Callback_SessionService_ping cb__)
            {
                if (cb__ != null)
                {
                    cb__.Invoke();
                }
            }

            public Ice.AsyncResult<Callback_SessionService_reload> begin_reload()
            {
                return begin_reload(null, false, false, null, null);
            }
            public Ice.AsyncResult<Callback_SessionService_reload> begin_reload(Dictionary<string, string> ctx__)
            {
                return begin_reload(ctx__, true, false, null, null);
            }
            public Ice.AsyncResult begin_reload(Ice.AsyncCallback cb__, object cookie__)
            {
                return begin_reload(null, false, false, cb__, cookie__);
            }
            public Ice.AsyncResult begin_reload(Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
            {
                return begin_reload(ctx__, true, false, cb__, cookie__);
            }

            private const string __reload_name = "reload";

            public UserNB end_reload(Ice.AsyncResult r__)
            {
                IceInternal.OutgoingAsync outAsync__ = IceInternal.OutgoingAsync.check(r__, this, __reload_name);
                try
                {
                    if (!outAsync__.wait())
                    {
                        try
                        {
                            outAsync__.throwUserException();
                        }
                        catch (Ice.UserException ex)
                        {
                            throw new Ice.UnknownUserException(ex.ice_name(), ex);
                        }
                    }
                    IceInternal.BasicStream is__ = outAsync__.startReadParams();
                    IceInternal.ParamPatcher<UserNB> iceP_or = new IceInternal.ParamPatcher<UserNB>(UserNB.ice_staticId());
                    is__.readObject(iceP_or);
                    is__.readPendingObjects();
                    outAsync__.endReadParams();
                    UserNB iceP_onb;
                    iceP_onb = iceP_or.value;
                    return iceP_onb;
                }
                finally
                {
                    outAsync__.cacheMessageBuffers();
                }
            }

            private Ice.AsyncResult<Callback_SessionService_reload> begin_reload(Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
            {
                checkAsyncTwowayOnly__(__reload_name);
                var outAsync__ = getTwowayOutgoingAsync<Callback_SessionService_reload>(__reload_name, reload_completed__, cookie__);
                if (cb__ != null)
                {
                    outAsync__.whenCompletedWithAsyncCallback(cb__);
                }
                try
                {
                    outAsync__.prepare(__reload_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                    outAsync__.writeEmptyParams();
                    outAsync__.invoke();
                }
                catch (Ice.Exception ex)
                {
                    outAsync__.abort(ex);
                }
                return outAsync__;
            }

            private void reload_completed__(Ice.AsyncResult r__, Callback_SessionService_reload cb__, Ice.ExceptionCallback excb__)
            {
                UserNB ret__;
                try
                {
                    ret__ = end_reload(r__);
                }
                catch (Ice.Exception ex)
                {
                    if (excb__ != null)
                    {
                        excb__(ex);
                    }
                    return;
                }
                if (cb__ != null)
                {
                    cb__(ret__);
                }
            }

            #endregion

            #region Checked and unchecked cast operations

            public static SessionServicePrx checkedCast(Ice.ObjectPrx b)
            {
                if (b == null)
                {
                    return null;
                }
                SessionServicePrx d = b as SessionServicePrx;
                if (d == null && b.ice_isA(ice_staticId()))
                {
                    SessionServicePrxHelper h = new SessionServicePrxHelper();
                    h.copyFrom__(b);
                    d = h;
                }
                return d;
            }

            public static SessionServicePrx checkedCast(Ice.ObjectPrx b, Dictionary<string, string> ctx)
            {
                if (b == null)
                {
                    return null;
                }
                SessionServicePrx d = b as SessionServicePrx;
                if (d == null && b.ice_isA(ice_staticId(), ctx))
                {
                    SessionServicePrxHelper h = new SessionServicePrxHelper();
                    h.copyFrom__(b);
                    d = h;
                }
                return d;
            }

            public static SessionServicePrx checkedCast(Ice.ObjectPrx b, string f)
            {
                if (b == null)
                {
                    return null;
                }
                Ice.ObjectPrx bb = b.ice_facet(f);
                try
                {
                    if (bb.ice_isA(ice_staticId()))
                    {
                        SessionServicePrxHelper h = new SessionServicePrxHelper();
                        h.copyFrom__(bb);
                        return h;
                    }
                }
                catch (Ice.FacetNotExistException)
                {
                }
                return null;
            }

            public static SessionServicePrx checkedCast(Ice.ObjectPrx b, string f, Dictionary<string, string> ctx)
            {
                if (b == null)
                {
                    return null;
                }
                Ice.ObjectPrx bb = b.ice_facet(f);
                try
                {
                    if (bb.ice_isA(ice_staticId(), ctx))
                    {
                        SessionServicePrxHelper h = new SessionServicePrxHelper();
                        h.copyFrom__(bb);
                        return h;
                    }
                }
                catch (Ice.FacetNotExistException)
                {
                }
                return null;
            }

            public static SessionServicePrx uncheckedCast(Ice.ObjectPrx b)
            {
                if (b == null)
                {
                    return null;
                }
                SessionServicePrx d = b as SessionServicePrx;
                if (d == null)
                {
                    SessionServicePrxHelper h = new SessionServicePrxHelper();
                    h.copyFrom__(b);
                    d = h;
                }
                return d;
            }

            public static SessionServicePrx uncheckedCast(Ice.ObjectPrx b, string f)
            {
                if (b == null)
                {
                    return null;
                }
                Ice.ObjectPrx bb = b.ice_facet(f);
                SessionServicePrxHelper h = new SessionServicePrxHelper();
                h.copyFrom__(bb);
                return h;
            }

            #endregion

            public static string ice_staticId()
            {
                return ids__[1];
            }

            public static readonly string[] ids__ =
            {
                "::Ice::Object",
                "::net::telnomex::app::rpc::SessionService"
            };

            public static void write__(IceInternal.BasicStream os__, SessionServicePrx v__)
            {
                os__.writeProxy(v__);
            }

            public static SessionServicePrx read__(IceInternal.BasicStream is__)
            {
                Ice.ObjectPrx proxy = is__.readProxy();
                if (proxy != null)
                {
                    SessionServicePrxHelper result = new SessionServicePrxHelper();
                    result.copyFrom__(proxy);
                    return result;
                }
                return null;
            }
        }
    }
}
