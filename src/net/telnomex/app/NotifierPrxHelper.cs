namespace net.telnomex.app
{
    namespace rpc
    {
        using System.Collections.Generic;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public sealed class NotifierPrxHelper : Ice.ObjectPrxHelperBase, NotifierPrx
        {
            #region Synchronous operations

            public void updateBattle(BattleNB nb)
            {
                updateBattle(nb, null, false);
            }

            public void updateBattle(BattleNB nb, Dictionary<string, string> ctx__)
            {
                updateBattle(nb, ctx__, true);
            }

            private void updateBattle(BattleNB nb, Dictionary<string, string> context__, bool explicitCtx__)
            {
                end_updateBattle(begin_updateBattle(nb, context__, explicitCtx__, true, null, null));
            }

            public void updateUser(UserNB nb)
            {
                updateUser(nb, null, false);
            }

            public void updateUser(UserNB nb, Dictionary<string, string> ctx__)
            {
                updateUser(nb, ctx__, true);
            }

            private void updateUser(UserNB nb, Dictionary<string, string> context__, bool explicitCtx__)
            {
                end_updateUser(begin_updateUser(nb, context__, explicitCtx__, true, null, null));
            }
            #endregion

            #region Asynchronous operations

            public Ice.AsyncResult<Callback_Notifier_updateBattle> begin_updateBattle(BattleNB nb)
            {
                return begin_updateBattle(nb, null, false, false, null, null);
            }

            public Ice.AsyncResult<Callback_Notifier_updateBattle> begin_updateBattle(BattleNB nb, Dictionary<string, string> ctx__)
            {
                return begin_updateBattle(nb, ctx__, true, false, null, null);
            }

            public Ice.AsyncResult begin_updateBattle(BattleNB nb, Ice.AsyncCallback cb__, object cookie__)
            {
                return begin_updateBattle(nb, null, false, false, cb__, cookie__);
            }

            public Ice.AsyncResult begin_updateBattle(BattleNB nb, Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
            {
                return begin_updateBattle(nb, ctx__, true, false, cb__, cookie__);
            }

            public void end_updateBattle(Ice.AsyncResult r__)
            {
                end__(r__, __updateBattle_name);
            }

            private const string __updateBattle_name = "updateBattle";

            private Ice.AsyncResult<Callback_Notifier_updateBattle> begin_updateBattle(BattleNB nb, Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
            {
                var outAsync__ = getOnewayOutgoingAsync<Callback_Notifier_updateBattle>(__updateBattle_name, updateBattle_completed__, cookie__);
                if (cb__ != null)
                {
                    outAsync__.whenCompletedWithAsyncCallback(cb__);
                }
                try
                {
                    outAsync__.prepare(__updateBattle_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                    IceInternal.BasicStream os__ = outAsync__.startWriteParams(Ice.FormatType.DefaultFormat);
                    BattleNB.write__(os__, nb);
                    os__.writePendingObjects();
                    outAsync__.endWriteParams();
                    outAsync__.invoke();
                }
                catch (Ice.Exception ex)
                {
                    outAsync__.abort(ex);
                }
                return outAsync__;
            }

            private void updateBattle_completed__(Callback_Notifier_updateBattle cb__)
            {
                if (cb__ != null)
                {
                    cb__.Invoke();
                }
            }

            public Ice.AsyncResult<Callback_Notifier_updateUser> begin_updateUser(UserNB nb)
            {
                return begin_updateUser(nb, null, false, false, null, null);
            }

            public Ice.AsyncResult<Callback_Notifier_updateUser> begin_updateUser(UserNB nb, Dictionary<string, string> ctx__)
            {
                return begin_updateUser(nb, ctx__, true, false, null, null);
            }

            public Ice.AsyncResult begin_updateUser(UserNB nb, Ice.AsyncCallback cb__, object cookie__)
            {
                return begin_updateUser(nb, null, false, false, cb__, cookie__);
            }

            public Ice.AsyncResult begin_updateUser(UserNB nb, Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
            {
                return begin_updateUser(nb, ctx__, true, false, cb__, cookie__);
            }

            public void end_updateUser(Ice.AsyncResult r__)
            {
                end__(r__, __updateUser_name);
            }

            private const string __updateUser_name = "updateUser";

            private Ice.AsyncResult<Callback_Notifier_updateUser> begin_updateUser(UserNB nb, Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
            {
                var outAsync__ = getOnewayOutgoingAsync<Callback_Notifier_updateUser>(__updateUser_name, updateUser_completed__, cookie__);
                if (cb__ != null)
                {
                    outAsync__.whenCompletedWithAsyncCallback(cb__);
                }
                try
                {
                    outAsync__.prepare(__updateUser_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                    IceInternal.BasicStream os__ = outAsync__.startWriteParams(Ice.FormatType.DefaultFormat);
                    os__.writeObject(nb);
                    os__.writePendingObjects();
                    outAsync__.endWriteParams();
                    outAsync__.invoke();
                }
                catch (Ice.Exception ex)
                {
                    outAsync__.abort(ex);
                }
                return outAsync__;
            }

            private void updateUser_completed__(Callback_Notifier_updateUser cb__)
            {
                if (cb__ != null)
                {
                    cb__.Invoke();
                }
            }

            #endregion

            #region Checked and unchecked cast operations

            public static NotifierPrx checkedCast(Ice.ObjectPrx b)
            {
                if (b == null)
                {
                    return null;
                }
                NotifierPrx d = b as NotifierPrx;
                if (d == null && b.ice_isA(ice_staticId()))
                {
                    NotifierPrxHelper h = new NotifierPrxHelper();
                    h.copyFrom__(b);
                    d = h;
                }
                return d;
            }

            public static NotifierPrx checkedCast(Ice.ObjectPrx b, Dictionary<string, string> ctx)
            {
                if (b == null)
                {
                    return null;
                }
                NotifierPrx d = b as NotifierPrx;
                if (d == null && b.ice_isA(ice_staticId(), ctx))
                {
                    NotifierPrxHelper h = new NotifierPrxHelper();
                    h.copyFrom__(b);
                    d = h;
                }
                return d;
            }

            public static NotifierPrx checkedCast(Ice.ObjectPrx b, string f)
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
                        NotifierPrxHelper h = new NotifierPrxHelper();
                        h.copyFrom__(bb);
                        return h;
                    }
                }
                catch (Ice.FacetNotExistException)
                {
                }
                return null;
            }

            public static NotifierPrx checkedCast(Ice.ObjectPrx b, string f, Dictionary<string, string> ctx)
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
                        NotifierPrxHelper h = new NotifierPrxHelper();
                        h.copyFrom__(bb);
                        return h;
                    }
                }
                catch (Ice.FacetNotExistException)
                {
                }
                return null;
            }

            public static NotifierPrx uncheckedCast(Ice.ObjectPrx b)
            {
                if (b == null)
                {
                    return null;
                }
                NotifierPrx d = b as NotifierPrx;
                if (d == null)
                {
                    NotifierPrxHelper h = new NotifierPrxHelper();
                    h.copyFrom__(b);
                    d = h;
                }
                return d;
            }

            public static NotifierPrx uncheckedCast(Ice.ObjectPrx b, string f)
            {
                if (b == null)
                {
                    return null;
                }
                Ice.ObjectPrx bb = b.ice_facet(f);
                NotifierPrxHelper h = new NotifierPrxHelper();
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
                "::net::telnomex::app::rpc::Notifier"
            };

            public static void write__(IceInternal.BasicStream os__, NotifierPrx v__)
            {
                os__.writeProxy(v__);
            }

            public static NotifierPrx read__(IceInternal.BasicStream is__)
            {
                Ice.ObjectPrx proxy = is__.readProxy();
                if (proxy != null)
                {
                    NotifierPrxHelper result = new NotifierPrxHelper();
                    result.copyFrom__(proxy);
                    return result;
                }
                return null;
            }
        }
    }
}
