namespace net.telnomex.app.rpc
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public sealed class MatchAdminServicePrxHelper : Ice.ObjectPrxHelperBase, Ice.ObjectPrx, MatchAdminServicePrx
    {
        private const string __load_name = "load";

        public MatchAdminServicePrxHelper()
        {
        }

        public static readonly string[] ids__ = new string[] { "::Ice::Object", "::net::telnomex::app::rpc::MatchAdminService" };

        public Ice.Optional<BattleNB> load(string userID)
        {
            return load(userID, null, false);
        }

        public Ice.Optional<BattleNB> load(string userID, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            return load(userID, ctx__, true);
        }

        private Ice.Optional<BattleNB> load(string userID, System.Collections.Generic.Dictionary<string, string> context__, bool explicitCtx__)
        {
            checkTwowayOnly__(__load_name);
            return end_load(begin_load(userID, context__, explicitCtx__, true, null, null));
        }

        public Ice.AsyncResult<Callback_MatchAdminService_load> begin_load(string userID)
        {
            return begin_load(userID, null, false, false, null, null);
        }

        public Ice.AsyncResult<Callback_MatchAdminService_load> begin_load(string userID, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            return begin_load(userID, ctx__, true, false, null, null);
        }

        public Ice.AsyncResult begin_load(string userID, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_load(userID, null, false, false, cb__, cookie__);
        }

        public Ice.AsyncResult begin_load(string userID, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_load(userID, ctx__, true, false, cb__, cookie__);
        }

        public Ice.Optional<BattleNB> end_load(Ice.AsyncResult r__)
        {
            IceInternal.OutgoingAsync outAsync = IceInternal.OutgoingAsync.check(r__, this, __load_name);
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
                Ice.Optional<BattleNB> result;
                if (stream.readOpt(1, Ice.OptionalFormat.FSize))
                {
                    stream.skip(4);
                    BattleNB battle = null;
                    battle = BattleNB.read__(stream, battle);
                    result = new Ice.Optional<BattleNB>(battle);
                }
                else
                {
                    result = new Ice.Optional<BattleNB>();
                }
                stream.readPendingObjects();
                outAsync.endReadParams();
                return result;
            }
            finally
            {
                outAsync.cacheMessageBuffers();
            }
        }

        private Ice.AsyncResult<Callback_MatchAdminService_load> begin_load(string userID, System.Collections.Generic.Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
        {
            checkAsyncTwowayOnly__(__load_name);
            IceInternal.TwowayOutgoingAsync<Callback_MatchAdminService_load> outAsync = getTwowayOutgoingAsync<Callback_MatchAdminService_load>(__load_name, new IceInternal.ProxyTwowayCallback<Callback_MatchAdminService_load>(load_completed__), cookie__);
            if (cb__ != null)
            {
                outAsync.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                outAsync.prepare(__load_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                IceInternal.BasicStream stream = outAsync.startWriteParams(Ice.FormatType.DefaultFormat);
                stream.writeString(userID);
                outAsync.endWriteParams();
                outAsync.invoke();
            }
            catch (Ice.Exception ex)
            {
                outAsync.abort(ex);
            }
            return outAsync;
        }

        private void load_completed__(Ice.AsyncResult r__, Callback_MatchAdminService_load cb__, Ice.ExceptionCallback excb__)
        {
            Ice.Optional<BattleNB> result;
            try
            {
                result = end_load(r__);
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

        public static MatchAdminServicePrx checkedCast(Ice.ObjectPrx b)
        {
            if (b == null)
            {
                return null;
            }
            MatchAdminServicePrx result = b as MatchAdminServicePrx;
            if (result == null && b.ice_isA(ice_staticId()))
            {
                MatchAdminServicePrxHelper helper = new MatchAdminServicePrxHelper();
                helper.copyFrom__(b);
                result = helper;
            }
            return result;
        }

        public static MatchAdminServicePrx checkedCast(Ice.ObjectPrx b, System.Collections.Generic.Dictionary<string, string> ctx)
        {
            if (b == null)
            {
                return null;
            }
            MatchAdminServicePrx result = b as MatchAdminServicePrx;
            if (result == null && b.ice_isA(ice_staticId(), ctx))
            {
                MatchAdminServicePrxHelper helper = new MatchAdminServicePrxHelper();
                helper.copyFrom__(b);
                result = helper;
            }
            return result;
        }

        public static MatchAdminServicePrx checkedCast(Ice.ObjectPrx b, string f)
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
                    MatchAdminServicePrxHelper helper = new MatchAdminServicePrxHelper();
                    helper.copyFrom__(facet);
                    return helper;
                }
            }
            catch (Ice.FacetNotExistException)
            {
            }
            return null;
        }

        public static MatchAdminServicePrx checkedCast(Ice.ObjectPrx b, string f, System.Collections.Generic.Dictionary<string, string> ctx)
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
                    MatchAdminServicePrxHelper helper = new MatchAdminServicePrxHelper();
                    helper.copyFrom__(facet);
                    return helper;
                }
            }
            catch (Ice.FacetNotExistException)
            {
            }
            return null;
        }

        public static MatchAdminServicePrx uncheckedCast(Ice.ObjectPrx b)
        {
            if (b == null)
            {
                return null;
            }
            MatchAdminServicePrx result = b as MatchAdminServicePrx;
            if (result == null)
            {
                MatchAdminServicePrxHelper helper = new MatchAdminServicePrxHelper();
                helper.copyFrom__(b);
                result = helper;
            }
            return result;
        }

        public static MatchAdminServicePrx uncheckedCast(Ice.ObjectPrx b, string f)
        {
            if (b == null)
            {
                return null;
            }
            Ice.ObjectPrx facet = b.ice_facet(f);
            MatchAdminServicePrxHelper helper = new MatchAdminServicePrxHelper();
            helper.copyFrom__(facet);
            return helper;
        }

        public static string ice_staticId()
        {
            return ids__[1];
        }

        public static void write__(IceInternal.BasicStream os__, MatchAdminServicePrx v__)
        {
            os__.writeProxy(v__);
        }

        public static MatchAdminServicePrx read__(IceInternal.BasicStream is__)
        {
            Ice.ObjectPrx proxy = is__.readProxy();
            if (proxy != null)
            {
                MatchAdminServicePrxHelper helper = new MatchAdminServicePrxHelper();
                helper.copyFrom__(proxy);
                return helper;
            }
            return null;
        }
    }
}
