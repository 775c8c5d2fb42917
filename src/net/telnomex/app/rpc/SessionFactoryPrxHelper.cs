namespace net.telnomex.app.rpc
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class SessionFactoryPrxHelper : Ice.ObjectPrxHelperBase, Ice.ObjectPrx, SessionFactoryPrx
    {
        private const string __login_name = "login";
        private const string __ping_name = "ping";
        private const string __sdkLogin_name = "sdkLogin";

        public SessionFactoryPrxHelper()
        {
        }

        public static readonly string[] ids__ = new string[] { "::Ice::Object", "::net::telnomex::app::rpc::SessionFactory" };

        public SessionNB login(string userId)
        {
            return login(userId, null, false);
        }

        public SessionNB login(string userId, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            return login(userId, ctx__, true);
        }

        private SessionNB login(string userId, System.Collections.Generic.Dictionary<string, string> context__, bool explicitCtx__)
        {
            checkTwowayOnly__(__login_name);
            return end_login(begin_login(userId, context__, explicitCtx__, true, null, null));
        }

        public string ping(string id)
        {
            return ping(id, null, false);
        }

        public string ping(string id, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            return ping(id, ctx__, true);
        }

        private string ping(string id, System.Collections.Generic.Dictionary<string, string> context__, bool explicitCtx__)
        {
            checkTwowayOnly__(__ping_name);
            return end_ping(begin_ping(id, context__, explicitCtx__, true, null, null));
        }

        public SessionNB sdkLogin(string userId, string token, string qudao)
        {
            return sdkLogin(userId, token, qudao, null, false);
        }

        public SessionNB sdkLogin(string userId, string token, string qudao, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            return sdkLogin(userId, token, qudao, ctx__, true);
        }

        private SessionNB sdkLogin(string userId, string token, string qudao, System.Collections.Generic.Dictionary<string, string> context__, bool explicitCtx__)
        {
            checkTwowayOnly__(__sdkLogin_name);
            return end_sdkLogin(begin_sdkLogin(userId, token, qudao, context__, explicitCtx__, true, null, null));
        }

        public Ice.AsyncResult<Callback_SessionFactory_login> begin_login(string userId)
        {
            return begin_login(userId, null, false, false, null, null);
        }

        public Ice.AsyncResult<Callback_SessionFactory_login> begin_login(string userId, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            return begin_login(userId, ctx__, true, false, null, null);
        }

        public Ice.AsyncResult begin_login(string userId, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_login(userId, null, false, false, cb__, cookie__);
        }

        public Ice.AsyncResult begin_login(string userId, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_login(userId, ctx__, true, false, cb__, cookie__);
        }

        public SessionNB end_login(Ice.AsyncResult r__)
        {
            IceInternal.OutgoingAsync outAsync = IceInternal.OutgoingAsync.check(r__, this, __login_name);
            try
            {
                if (!outAsync.wait())
                {
                    try
                    {
                        outAsync.throwUserException();
                    }
                    catch (AppExceptionNB)
                    {
                        throw;
                    }
                    catch (Ice.UserException ex)
                    {
                        throw new Ice.UnknownUserException(ex.ice_name(), ex);
                    }
                }
                IceInternal.BasicStream stream = outAsync.startReadParams();
                SessionNB result = null;
                result = SessionNB.read__(stream, result);
                stream.readPendingObjects();
                outAsync.endReadParams();
                return result;
            }
            finally
            {
                outAsync.cacheMessageBuffers();
            }
        }

        private Ice.AsyncResult<Callback_SessionFactory_login> begin_login(string userId, System.Collections.Generic.Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
        {
            checkAsyncTwowayOnly__(__login_name);
            IceInternal.TwowayOutgoingAsync<Callback_SessionFactory_login> outAsync = getTwowayOutgoingAsync<Callback_SessionFactory_login>(__login_name, new IceInternal.ProxyTwowayCallback<Callback_SessionFactory_login>(login_completed__), cookie__);
            if (cb__ != null)
            {
                outAsync.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                outAsync.prepare(__login_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                IceInternal.BasicStream stream = outAsync.startWriteParams(Ice.FormatType.DefaultFormat);
                stream.writeString(userId);
                outAsync.endWriteParams();
                outAsync.invoke();
            }
            catch (Ice.Exception ex)
            {
                outAsync.abort(ex);
            }
            return outAsync;
        }

        private void login_completed__(Ice.AsyncResult r__, Callback_SessionFactory_login cb__, Ice.ExceptionCallback excb__)
        {
            SessionNB result;
            try
            {
                result = end_login(r__);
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
                cb__(result);
            }
        }

        public Ice.AsyncResult<Callback_SessionFactory_ping> begin_ping(string id)
        {
            return begin_ping(id, null, false, false, null, null);
        }

        public Ice.AsyncResult<Callback_SessionFactory_ping> begin_ping(string id, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            return begin_ping(id, ctx__, true, false, null, null);
        }

        public Ice.AsyncResult begin_ping(string id, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_ping(id, null, false, false, cb__, cookie__);
        }

        public Ice.AsyncResult begin_ping(string id, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_ping(id, ctx__, true, false, cb__, cookie__);
        }

        public string end_ping(Ice.AsyncResult r__)
        {
            IceInternal.OutgoingAsync outAsync = IceInternal.OutgoingAsync.check(r__, this, __ping_name);
            try
            {
                if (!outAsync.wait())
                {
                    try
                    {
                        outAsync.throwUserException();
                    }
                    catch (Ice.UserException ex)
                    {
                        throw new Ice.UnknownUserException(ex.ice_name(), ex);
                    }
                }
                IceInternal.BasicStream stream = outAsync.startReadParams();
                string result = stream.readString();
                outAsync.endReadParams();
                return result;
            }
            finally
            {
                outAsync.cacheMessageBuffers();
            }
        }

        private Ice.AsyncResult<Callback_SessionFactory_ping> begin_ping(string id, System.Collections.Generic.Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
        {
            checkAsyncTwowayOnly__(__ping_name);
            IceInternal.TwowayOutgoingAsync<Callback_SessionFactory_ping> outAsync = getTwowayOutgoingAsync<Callback_SessionFactory_ping>(__ping_name, new IceInternal.ProxyTwowayCallback<Callback_SessionFactory_ping>(ping_completed__), cookie__);
            if (cb__ != null)
            {
                outAsync.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                outAsync.prepare(__ping_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                IceInternal.BasicStream stream = outAsync.startWriteParams(Ice.FormatType.DefaultFormat);
                stream.writeString(id);
                outAsync.endWriteParams();
                outAsync.invoke();
            }
            catch (Ice.Exception ex)
            {
                outAsync.abort(ex);
            }
            return outAsync;
        }

        private void ping_completed__(Ice.AsyncResult r__, Callback_SessionFactory_ping cb__, Ice.ExceptionCallback excb__)
        {
            string result;
            try
            {
                result = end_ping(r__);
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
                cb__(result);
            }
        }

        public Ice.AsyncResult<Callback_SessionFactory_sdkLogin> begin_sdkLogin(string userId, string token, string qudao)
        {
            return begin_sdkLogin(userId, token, qudao, null, false, false, null, null);
        }

        public Ice.AsyncResult<Callback_SessionFactory_sdkLogin> begin_sdkLogin(string userId, string token, string qudao, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            return begin_sdkLogin(userId, token, qudao, ctx__, true, false, null, null);
        }

        public Ice.AsyncResult begin_sdkLogin(string userId, string token, string qudao, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_sdkLogin(userId, token, qudao, null, false, false, cb__, cookie__);
        }

        public Ice.AsyncResult begin_sdkLogin(string userId, string token, string qudao, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_sdkLogin(userId, token, qudao, ctx__, true, false, cb__, cookie__);
        }

        public SessionNB end_sdkLogin(Ice.AsyncResult r__)
        {
            IceInternal.OutgoingAsync outAsync = IceInternal.OutgoingAsync.check(r__, this, __sdkLogin_name);
            try
            {
                if (!outAsync.wait())
                {
                    try
                    {
                        outAsync.throwUserException();
                    }
                    catch (AppExceptionNB)
                    {
                        throw;
                    }
                    catch (Ice.UserException ex)
                    {
                        throw new Ice.UnknownUserException(ex.ice_name(), ex);
                    }
                }
                IceInternal.BasicStream stream = outAsync.startReadParams();
                SessionNB result = null;
                result = SessionNB.read__(stream, result);
                stream.readPendingObjects();
                outAsync.endReadParams();
                return result;
            }
            finally
            {
                outAsync.cacheMessageBuffers();
            }
        }

        private Ice.AsyncResult<Callback_SessionFactory_sdkLogin> begin_sdkLogin(string userId, string token, string qudao, System.Collections.Generic.Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
        {
            checkAsyncTwowayOnly__(__sdkLogin_name);
            IceInternal.TwowayOutgoingAsync<Callback_SessionFactory_sdkLogin> outAsync = getTwowayOutgoingAsync<Callback_SessionFactory_sdkLogin>(__sdkLogin_name, new IceInternal.ProxyTwowayCallback<Callback_SessionFactory_sdkLogin>(sdkLogin_completed__), cookie__);
            if (cb__ != null)
            {
                outAsync.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                outAsync.prepare(__sdkLogin_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                IceInternal.BasicStream stream = outAsync.startWriteParams(Ice.FormatType.DefaultFormat);
                stream.writeString(userId);
                stream.writeString(token);
                stream.writeString(qudao);
                outAsync.endWriteParams();
                outAsync.invoke();
            }
            catch (Ice.Exception ex)
            {
                outAsync.abort(ex);
            }
            return outAsync;
        }

        private void sdkLogin_completed__(Ice.AsyncResult r__, Callback_SessionFactory_sdkLogin cb__, Ice.ExceptionCallback excb__)
        {
            SessionNB result;
            try
            {
                result = end_sdkLogin(r__);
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
                cb__(result);
            }
        }

        public static SessionFactoryPrx checkedCast(Ice.ObjectPrx b)
        {
            if (b == null)
            {
                return null;
            }
            SessionFactoryPrx result = b as SessionFactoryPrx;
            if (result == null && b.ice_isA(ice_staticId()))
            {
                SessionFactoryPrxHelper helper = new SessionFactoryPrxHelper();
                helper.copyFrom__(b);
                result = helper;
            }
            return result;
        }

        public static SessionFactoryPrx checkedCast(Ice.ObjectPrx b, System.Collections.Generic.Dictionary<string, string> ctx)
        {
            if (b == null)
            {
                return null;
            }
            SessionFactoryPrx result = b as SessionFactoryPrx;
            if (result == null && b.ice_isA(ice_staticId(), ctx))
            {
                SessionFactoryPrxHelper helper = new SessionFactoryPrxHelper();
                helper.copyFrom__(b);
                result = helper;
            }
            return result;
        }

        public static SessionFactoryPrx checkedCast(Ice.ObjectPrx b, string f)
        {
            if (b == null)
            {
                return null;
            }
            Ice.ObjectPrx facet = b.ice_facet(f);
            try
            {
                if (facet.ice_isA(ice_staticId()))
                {
                    SessionFactoryPrxHelper helper = new SessionFactoryPrxHelper();
                    helper.copyFrom__(facet);
                    return helper;
                }
            }
            catch (Ice.FacetNotExistException)
            {
            }
            return null;
        }

        public static SessionFactoryPrx checkedCast(Ice.ObjectPrx b, string f, System.Collections.Generic.Dictionary<string, string> ctx)
        {
            if (b == null)
            {
                return null;
            }
            Ice.ObjectPrx facet = b.ice_facet(f);
            try
            {
                if (facet.ice_isA(ice_staticId(), ctx))
                {
                    SessionFactoryPrxHelper helper = new SessionFactoryPrxHelper();
                    helper.copyFrom__(facet);
                    return helper;
                }
            }
            catch (Ice.FacetNotExistException)
            {
            }
            return null;
        }

        public static SessionFactoryPrx uncheckedCast(Ice.ObjectPrx b)
        {
            if (b == null)
            {
                return null;
            }
            SessionFactoryPrx result = b as SessionFactoryPrx;
            if (result == null)
            {
                SessionFactoryPrxHelper helper = new SessionFactoryPrxHelper();
                helper.copyFrom__(b);
                result = helper;
            }
            return result;
        }

        public static SessionFactoryPrx uncheckedCast(Ice.ObjectPrx b, string f)
        {
            if (b == null)
            {
                return null;
            }
            Ice.ObjectPrx facet = b.ice_facet(f);
            SessionFactoryPrxHelper helper = new SessionFactoryPrxHelper();
            helper.copyFrom__(facet);
            return helper;
        }

        public static string ice_staticId()
        {
            return ids__[1];
        }

        public static void write__(IceInternal.BasicStream os__, SessionFactoryPrx v__)
        {
            os__.writeProxy(v__);
        }

        public static SessionFactoryPrx read__(IceInternal.BasicStream is__)
        {
            Ice.ObjectPrx proxy = is__.readProxy();
            if (proxy != null)
            {
                SessionFactoryPrxHelper helper = new SessionFactoryPrxHelper();
                helper.copyFrom__(proxy);
                return helper;
            }
            return null;
        }
    }
}
