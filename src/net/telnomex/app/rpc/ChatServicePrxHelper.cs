/*
 * Client-side Ice proxy for the ChatService interface, whose only operation, send, takes one
 * string and returns nothing. All four asynchronous overloads and both synchronous ones call one
 * private begin_send. That method builds a OnewayOutgoingAsync, writes the string, and invokes the
 * request. The synchronous forms pass its result straight to end_send. Static helpers turn a
 * generic Ice.ObjectPrx into this type, either after asking the remote object for its type id
 * (checkedCast) or without contacting it (uncheckedCast). read__ and write__ move such proxies
 * through a stream.
 */
#pragma warning disable 1591

namespace net.telnomex.app.rpc
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Auto generated proxy helper class for the Slice interface `<c>ChatService</c>`.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class ChatServicePrxHelper : Ice.ObjectPrxHelperBase, Ice.ObjectPrx, ChatServicePrx
    {
        /// <summary>
        /// The same operation name is given to getOnewayOutgoingAsync, to prepare and to end__, so
        /// the request and its completion are matched under one name.
        /// </summary>
        private const string __send_name = @"send";
    
        public
        ChatServicePrxHelper()
        {
        }
    
        /// <summary>
        /// Index 1 holds this interface's id, which ice_staticId returns and checkedCast sends in
        /// ice_isA; index 0 is the base Object id.
        /// </summary>
        public readonly static string[] ids__ = {
            @"::Ice::Object",
            @"::net::telnomex::app::rpc::ChatService"
        };
    
        public void send(string txt)
        {
            // A null context with explicitCtx false records that the caller gave no context; the
            // overload below passes true even when its dictionary is null.
            send(txt, null, false);
        }
    
        public void send(string txt, Dictionary<string, string> ctx__)
        {
            send(txt, ctx__, true);
        }
    
        private void send(string txt, Dictionary<string, string> context__, bool explicitCtx__)
        {
            // The synchronous flag is true here, and end_send is called at once on the returned
            // result, so failures recorded on the request surface to the caller of send.
            end_send(begin_send(txt, context__, explicitCtx__, true, null, null));
        }
    
        public Ice.AsyncResult<Callback_ChatService_send> begin_send(string txt)
        {
            return begin_send(txt, null, false, false, null, null);
        }
    
        public Ice.AsyncResult<Callback_ChatService_send> begin_send(string txt, Dictionary<string, string> ctx__)
        {
            return begin_send(txt, ctx__, true, false, null, null);
        }
    
        public Ice.AsyncResult begin_send(string txt, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_send(txt, null, false, false, cb__, cookie__);
        }
    
        public Ice.AsyncResult begin_send(string txt, Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_send(txt, ctx__, true, false, cb__, cookie__);
        }
    
        public void end_send(Ice.AsyncResult r__)
        {
            // end__ is given the operation name so the result can be checked as belonging to send.
            end__(r__, __send_name);
        }
    
        private Ice.AsyncResult<Callback_ChatService_send> begin_send(string txt, Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
        {
            // send_completed__ is registered as the typed completion handler together with the
            // caller's cookie.
            IceInternal.OnewayOutgoingAsync<Callback_ChatService_send> result__ = getOnewayOutgoingAsync<Callback_ChatService_send>(__send_name, new IceInternal.ProxyOnewayCallback<Callback_ChatService_send>(send_completed__), cookie__);
            if(cb__ != null)
            {
                // The untyped callback is attached before invoke, so it is in place even if the
                // request completes during invoke.
                result__.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                // prepare must come before the parameters are written, and endWriteParams must
                // come before invoke.
                result__.prepare(__send_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                os__.writeString(txt);
                result__.endWriteParams();
                result__.invoke();
            }
            catch(Ice.Exception ex__)
            {
                // Ice exceptions from preparing, writing or invoking are stored on the result
                // rather than thrown, so callers see them through end_send or the callback.
                result__.abort(ex__);
            }
            return result__;
        }
    
        private void send_completed__(Callback_ChatService_send cb__)
        {
            // The typed callback is optional, and send has no result to pass to it.
            if(cb__ != null)
            {
                cb__();
            }
        }
    
        /// <summary>
        /// If b already implements ChatServicePrx it is returned as is, with no remote call.
        /// Otherwise ice_isA asks the remote object, and null is returned when it does not have
        /// this type.
        /// </summary>
        public static ChatServicePrx checkedCast(Ice.ObjectPrx b)
        {
            if(b == null)
            {
                return null;
            }
            ChatServicePrx r = b as ChatServicePrx;
            if(r == null && b.ice_isA(ice_staticId()))
            {
                ChatServicePrxHelper h = new ChatServicePrxHelper();
                h.copyFrom__(b);
                r = h;
            }
            return r;
        }
    
        /// <summary>
        /// Same as the overload above, except ctx is sent with the ice_isA request.
        /// </summary>
        public static ChatServicePrx checkedCast(Ice.ObjectPrx b, Dictionary<string, string> ctx)
        {
            if(b == null)
            {
                return null;
            }
            ChatServicePrx r = b as ChatServicePrx;
            if(r == null && b.ice_isA(ice_staticId(), ctx))
            {
                ChatServicePrxHelper h = new ChatServicePrxHelper();
                h.copyFrom__(b);
                r = h;
            }
            return r;
        }
    
        /// <summary>
        /// The facet variant never takes the as-cast shortcut, since the facet proxy bb differs
        /// from b. A missing facet raises FacetNotExistException and yields null; other exceptions
        /// propagate.
        /// </summary>
        public static ChatServicePrx checkedCast(Ice.ObjectPrx b, string f)
        {
            if(b == null)
            {
                return null;
            }
            Ice.ObjectPrx bb = b.ice_facet(f);
            try
            {
                if(bb.ice_isA(ice_staticId()))
                {
                    ChatServicePrxHelper h = new ChatServicePrxHelper();
                    h.copyFrom__(bb);
                    return h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }
    
        public static ChatServicePrx checkedCast(Ice.ObjectPrx b, string f, Dictionary<string, string> ctx)
        {
            if(b == null)
            {
                return null;
            }
            Ice.ObjectPrx bb = b.ice_facet(f);
            try
            {
                if(bb.ice_isA(ice_staticId(), ctx))
                {
                    ChatServicePrxHelper h = new ChatServicePrxHelper();
                    h.copyFrom__(bb);
                    return h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }
    
        /// <summary>
        /// No remote call is made, so any non-null proxy is wrapped whatever the target object's
        /// real type.
        /// </summary>
        public static ChatServicePrx uncheckedCast(Ice.ObjectPrx b)
        {
            if(b == null)
            {
                return null;
            }
            ChatServicePrx r = b as ChatServicePrx;
            if(r == null)
            {
                ChatServicePrxHelper h = new ChatServicePrxHelper();
                h.copyFrom__(b);
                r = h;
            }
            return r;
        }
    
        public static ChatServicePrx uncheckedCast(Ice.ObjectPrx b, string f)
        {
            if(b == null)
            {
                return null;
            }
            // A new helper is always built from the facet proxy, even when b is already a
            // ChatServicePrx.
            Ice.ObjectPrx bb = b.ice_facet(f);
            ChatServicePrxHelper h = new ChatServicePrxHelper();
            h.copyFrom__(bb);
            return h;
        }
    
        public static string ice_staticId()
        {
            return ids__[1];
        }
        
        public static void write__(IceInternal.BasicStream os__, ChatServicePrx v__)
        {
            os__.writeProxy(v__);
        }
    
        /// <summary>
        /// A null proxy on the stream reads back as null rather than as an empty helper.
        /// </summary>
        public static ChatServicePrx read__(IceInternal.BasicStream is__)
        {
            Ice.ObjectPrx proxy = is__.readProxy();
            if(proxy != null)
            {
                ChatServicePrxHelper result = new ChatServicePrxHelper();
                result.copyFrom__(proxy);
                return result;
            }
            return null;
        }
    }
}
#pragma warning restore 1591
