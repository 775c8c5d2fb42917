namespace net.telnomex.app
{
    namespace rpc
    {
        using System.Collections.Generic;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public sealed class ChatNotifierPrxHelper : Ice.ObjectPrxHelperBase, ChatNotifierPrx
        {
            #region Synchronous operations

            public void getChatMsg(string user, string txt)
            {
                getChatMsg(user, txt, null, false);
            }

            public void getChatMsg(string user, string txt, Dictionary<string, string> ctx__)
            {
                getChatMsg(user, txt, ctx__, true);
            }

            private void getChatMsg(string user, string txt, Dictionary<string, string> context__, bool explicitCtx__)
            {
                end_getChatMsg(begin_getChatMsg(user, txt, context__, explicitCtx__, true, null, null));
            }
            #endregion

            #region Asynchronous operations

            public Ice.AsyncResult<Callback_ChatNotifier_getChatMsg> begin_getChatMsg(string user, string txt)
            {
                return begin_getChatMsg(user, txt, null, false, false, null, null);
            }

            public Ice.AsyncResult<Callback_ChatNotifier_getChatMsg> begin_getChatMsg(string user, string txt, Dictionary<string, string> ctx__)
            {
                return begin_getChatMsg(user, txt, ctx__, true, false, null, null);
            }

            public Ice.AsyncResult begin_getChatMsg(string user, string txt, Ice.AsyncCallback cb__, object cookie__)
            {
                return begin_getChatMsg(user, txt, null, false, false, cb__, cookie__);
            }

            public Ice.AsyncResult begin_getChatMsg(string user, string txt, Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
            {
                return begin_getChatMsg(user, txt, ctx__, true, false, cb__, cookie__);
            }

            public void end_getChatMsg(Ice.AsyncResult r__)
            {
                end__(r__, __getChatMsg_name);
            }

            private const string __getChatMsg_name = "getChatMsg";

            private Ice.AsyncResult<Callback_ChatNotifier_getChatMsg> begin_getChatMsg(string user, string txt, Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
            {
                var outAsync__ = getOnewayOutgoingAsync<Callback_ChatNotifier_getChatMsg>(__getChatMsg_name, getChatMsg_completed__, cookie__);
                if (cb__ != null)
                {
                    outAsync__.whenCompletedWithAsyncCallback(cb__);
                }
                try
                {
                    outAsync__.prepare(__getChatMsg_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                    IceInternal.BasicStream os__ = outAsync__.startWriteParams(Ice.FormatType.DefaultFormat);
                    os__.writeString(user);
                    os__.writeString(txt);
                    outAsync__.endWriteParams();
                    outAsync__.invoke();
                }
                catch (Ice.Exception ex)
                {
                    outAsync__.abort(ex);
                }
                return outAsync__;
            }

            private void getChatMsg_completed__(Callback_ChatNotifier_getChatMsg cb__)
            {
                if (cb__ != null)
                {
                    cb__.Invoke();
                }
            }

            #endregion

            #region Checked and unchecked cast operations

            public static ChatNotifierPrx checkedCast(Ice.ObjectPrx b)
            {
                if (b == null)
                {
                    return null;
                }
                ChatNotifierPrx d = b as ChatNotifierPrx;
                if (d == null && b.ice_isA(ice_staticId()))
                {
                    ChatNotifierPrxHelper h = new ChatNotifierPrxHelper();
                    h.copyFrom__(b);
                    d = h;
                }
                return d;
            }

            public static ChatNotifierPrx checkedCast(Ice.ObjectPrx b, Dictionary<string, string> ctx)
            {
                if (b == null)
                {
                    return null;
                }
                ChatNotifierPrx d = b as ChatNotifierPrx;
                if (d == null && b.ice_isA(ice_staticId(), ctx))
                {
                    ChatNotifierPrxHelper h = new ChatNotifierPrxHelper();
                    h.copyFrom__(b);
                    d = h;
                }
                return d;
            }

            public static ChatNotifierPrx checkedCast(Ice.ObjectPrx b, string f)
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
                        ChatNotifierPrxHelper h = new ChatNotifierPrxHelper();
                        h.copyFrom__(bb);
                        return h;
                    }
                }
                catch (Ice.FacetNotExistException)
                {
                }
                return null;
            }

            public static ChatNotifierPrx checkedCast(Ice.ObjectPrx b, string f, Dictionary<string, string> ctx)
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
                        ChatNotifierPrxHelper h = new ChatNotifierPrxHelper();
                        h.copyFrom__(bb);
                        return h;
                    }
                }
                catch (Ice.FacetNotExistException)
                {
                }
                return null;
            }

            public static ChatNotifierPrx uncheckedCast(Ice.ObjectPrx b)
            {
                if (b == null)
                {
                    return null;
                }
                ChatNotifierPrx d = b as ChatNotifierPrx;
                if (d == null)
                {
                    ChatNotifierPrxHelper h = new ChatNotifierPrxHelper();
                    h.copyFrom__(b);
                    d = h;
                }
                return d;
            }

            public static ChatNotifierPrx uncheckedCast(Ice.ObjectPrx b, string f)
            {
                if (b == null)
                {
                    return null;
                }
                Ice.ObjectPrx bb = b.ice_facet(f);
                ChatNotifierPrxHelper h = new ChatNotifierPrxHelper();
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
                "::net::telnomex::app::rpc::ChatNotifier"
            };

            public static void write__(IceInternal.BasicStream os__, ChatNotifierPrx v__)
            {
                os__.writeProxy(v__);
            }

            public static ChatNotifierPrx read__(IceInternal.BasicStream is__)
            {
                Ice.ObjectPrx proxy = is__.readProxy();
                if (proxy != null)
                {
                    ChatNotifierPrxHelper result = new ChatNotifierPrxHelper();
                    result.copyFrom__(proxy);
                    return result;
                }
                return null;
            }
        }
    }
}
