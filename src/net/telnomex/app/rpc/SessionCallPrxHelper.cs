namespace net.telnomex.app.rpc
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class SessionCallPrxHelper : Ice.ObjectPrxHelperBase, Ice.ObjectPrx, SessionCallPrx
    {
        private const string __notifier_name = "notifier";

        public SessionCallPrxHelper()
        {
        }

        public static readonly string[] ids__ = new string[] { "::Ice::Object", "::net::telnomex::app::rpc::SessionCall" };

        public void notifier(BattleNB battle)
        {
            notifier(battle, null, false);
        }

        public void notifier(BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            notifier(battle, ctx__, true);
        }

        private void notifier(BattleNB battle, System.Collections.Generic.Dictionary<string, string> context__, bool explicitCtx__)
        {
            end_notifier(begin_notifier(battle, context__, explicitCtx__, true, null, null));
        }

        public Ice.AsyncResult<Callback_SessionCall_notifier> begin_notifier(BattleNB battle)
        {
            return begin_notifier(battle, null, false, false, null, null);
        }

        public Ice.AsyncResult<Callback_SessionCall_notifier> begin_notifier(BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            return begin_notifier(battle, ctx__, true, false, null, null);
        }

        public Ice.AsyncResult begin_notifier(BattleNB battle, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_notifier(battle, null, false, false, cb__, cookie__);
        }

        public Ice.AsyncResult begin_notifier(BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_notifier(battle, ctx__, true, false, cb__, cookie__);
        }

        public void end_notifier(Ice.AsyncResult r__)
        {
            end__(r__, __notifier_name);
        }

        private Ice.AsyncResult<Callback_SessionCall_notifier> begin_notifier(BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
        {
            IceInternal.OnewayOutgoingAsync<Callback_SessionCall_notifier> outAsync = getOnewayOutgoingAsync<Callback_SessionCall_notifier>(__notifier_name, new IceInternal.ProxyOnewayCallback<Callback_SessionCall_notifier>(notifier_completed__), cookie__);
            if (cb__ != null)
            {
                outAsync.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                outAsync.prepare(__notifier_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                IceInternal.BasicStream stream = outAsync.startWriteParams(Ice.FormatType.DefaultFormat);
                BattleNB.write__(stream, battle);
                stream.writePendingObjects();
                outAsync.endWriteParams();
                outAsync.invoke();
            }
            catch (Ice.Exception ex)
            {
                outAsync.abort(ex);
            }
            return outAsync;
        }

        private void notifier_completed__(Callback_SessionCall_notifier cb__)
        {
            if (cb__ != null)
            {
                cb__();
            }
        }

        public static SessionCallPrx checkedCast(Ice.ObjectPrx b)
        {
            if (b == null)
            {
                return null;
            }
            SessionCallPrx result = b as SessionCallPrx;
            if (result == null && b.ice_isA(ice_staticId()))
            {
                SessionCallPrxHelper helper = new SessionCallPrxHelper();
                helper.copyFrom__(b);
                result = helper;
            }
            return result;
        }

        public static SessionCallPrx checkedCast(Ice.ObjectPrx b, System.Collections.Generic.Dictionary<string, string> ctx)
        {
            if (b == null)
            {
                return null;
            }
            SessionCallPrx result = b as SessionCallPrx;
            if (result == null && b.ice_isA(ice_staticId(), ctx))
            {
                SessionCallPrxHelper helper = new SessionCallPrxHelper();
                helper.copyFrom__(b);
                result = helper;
            }
            return result;
        }

        public static SessionCallPrx checkedCast(Ice.ObjectPrx b, string f)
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
                    SessionCallPrxHelper helper = new SessionCallPrxHelper();
                    helper.copyFrom__(facet);
                    return helper;
                }
            }
            catch (Ice.FacetNotExistException)
            {
            }
            return null;
        }

        public static SessionCallPrx checkedCast(Ice.ObjectPrx b, string f, System.Collections.Generic.Dictionary<string, string> ctx)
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
                    SessionCallPrxHelper helper = new SessionCallPrxHelper();
                    helper.copyFrom__(facet);
                    return helper;
                }
            }
            catch (Ice.FacetNotExistException)
            {
            }
            return null;
        }

        public static SessionCallPrx uncheckedCast(Ice.ObjectPrx b)
        {
            if (b == null)
            {
                return null;
            }
            SessionCallPrx result = b as SessionCallPrx;
            if (result == null)
            {
                SessionCallPrxHelper helper = new SessionCallPrxHelper();
                helper.copyFrom__(b);
                result = helper;
            }
            return result;
        }

        public static SessionCallPrx uncheckedCast(Ice.ObjectPrx b, string f)
        {
            if (b == null)
            {
                return null;
            }
            Ice.ObjectPrx facet = b.ice_facet(f);
            SessionCallPrxHelper helper = new SessionCallPrxHelper();
            helper.copyFrom__(facet);
            return helper;
        }

        public static string ice_staticId()
        {
            return ids__[1];
        }

        public static void write__(IceInternal.BasicStream os__, SessionCallPrx v__)
        {
            os__.writeProxy(v__);
        }

        public static SessionCallPrx read__(IceInternal.BasicStream is__)
        {
            Ice.ObjectPrx proxy = is__.readProxy();
            if (proxy != null)
            {
                SessionCallPrxHelper helper = new SessionCallPrxHelper();
                helper.copyFrom__(proxy);
                return helper;
            }
            return null;
        }
    }
}
