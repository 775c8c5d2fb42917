/*
 * Client-side proxy for a remote room service with one operation, join, which sends a single int
 * map id and reads no reply values. The synchronous join overloads go through the private
 * begin_join with synchronous set to true and then block in end_join. The public begin_join
 * overloads return the async result directly. Every path reaches the private begin_join, which
 * builds a one-way outgoing request, writes the int and invokes it. Static cast, read and write
 * helpers turn untyped Ice proxies into this type.
 */
namespace net
{
    namespace telnomex
    {
        namespace app
        {
            namespace rpc
            {

                /// <summary>
                /// In the shown code, instances are created only by the static cast and read__
                /// methods, and each one copies an existing proxy's state through copyFrom__.
                /// </summary>
                [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
                public sealed class RoomServicePrxHelper : Ice.ObjectPrxHelperBase, Ice.ObjectPrx, RoomServicePrx
                {
                    /// <summary>
                    /// Operation name sent with every join request and passed to end__, so the
                    /// begin and end sides must agree.
                    /// </summary>
                    private const string __join_name = "join";

                    public void
                    join(int mapID)
                    {
                        // Without a context argument this passes null with explicitCtx false, so
                        // the proxy's own context applies.
                        join(mapID, null, false);
                    }

                    public void
                    join(int mapID, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        // Passing explicitCtx as true marks ctx__ as the caller's chosen context,
                        // even when it is null.
                        join(mapID, ctx__, true);
                    }

                    private void
                    join(int mapID,
                         System.Collections.Generic.Dictionary<string, string> context__,
                         bool explicitCtx__)
                    {
                        // Synchronous form: it starts the request with synchronous set to true and
                        // no callback, then waits in end_join; no two-way check is made before
                        // sending.
                        end_join(begin_join(mapID, context__, explicitCtx__, true, null, null));
                    }

                    /// <summary>
                    /// Index 1 holds this interface's own id; ice_staticId returns it and the
                    /// checked casts pass it to ice_isA.
                    /// </summary>
                    public static readonly string[] ids__ =
                    {
                        "::Ice::Object",
                        "::net::telnomex::app::rpc::RoomService"
                    };

                    /**
                     * Makes a remote one-way async request without an explicit context argument.
                     * @param mapID the parameter of the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult<Callback_RoomService_join>
                    begin_join(int mapID)
                    {
                        // For example, begin_join(7) becomes begin_join(7, null, false, false,
                        // null, null): proxy default context, async mode and no generic callback.
                        return begin_join(mapID, null, false, false, null, null);
                    }

                    /**
                     * Makes a remote one-way async request with an explicit context argument.
                     * @param mapID the parameter of the invocation.
                     * @param ctx__ the request context for the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult<Callback_RoomService_join>
                    begin_join(int mapID, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        return begin_join(mapID, ctx__, true, false, null, null);
                    }

                    /**
                     * Makes a remote one-way async request without an explicit context argument.
                     * @param mapID the parameter of the invocation.
                     * @param cb__ The callback object for the invocation.
                     * @param cookie__ Optional data to associate with the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult
                    begin_join(int mapID, Ice.AsyncCallback cb__, object cookie__)
                    {
                        // Returns the untyped AsyncResult because the caller's AsyncCallback is
                        // attached in the private overload; begin_join(3, cb, c) becomes
                        // begin_join(3, null, false, false, cb, c).
                        return begin_join(mapID, null, false, false, cb__, cookie__);
                    }

                    /**
                     * Makes a remote one-way async request with an explicit context argument.
                     * @param mapID the parameter of the invocation.
                     * @param ctx__ the request context for the invocation.
                     * @param cb__ The callback object for the invocation.
                     * @param cookie__ Optional data to associate with the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult
                    begin_join(int mapID, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        return begin_join(mapID, ctx__, true, false, cb__, cookie__);
                    }

                    /**
                     * End an asynchronous oneway invocation.
                     * @param r__ the asynchronous result object.
                     **/
                    public void
                    end_join(Ice.AsyncResult r__)
                    {
                        // The base end__ handles completion and is given the operation name, since
                        // join returns no values.
                        end__(r__, __join_name);
                    }

                    private Ice.AsyncResult<Callback_RoomService_join>
                    begin_join(int mapID,
                               System.Collections.Generic.Dictionary<string, string> ctx__,
                               bool explicitContext__,
                               bool synchronous__,
                               Ice.AsyncCallback cb__,
                               object cookie__)
                    {
                        // Uses the one-way result type, registers join_completed__ as the typed
                        // handler and keeps cookie__ with the result.
                        IceInternal.OnewayOutgoingAsync<Callback_RoomService_join> result__ = this.getOnewayOutgoingAsync<Callback_RoomService_join>(__join_name, join_completed__, cookie__);
                        if(cb__ != null)
                        {
                            // A generic AsyncCallback is attached only when the caller supplied
                            // one.
                            result__.whenCompletedWithAsyncCallback(cb__);
                        }
                        try
                        {
                            // prepare records the operation name, mode, context and synchronous
                            // flag, and it must run before the parameter is written.
                            result__.prepare(__join_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                            IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                            // mapID is the only parameter and is written as an int between
                            // startWriteParams and endWriteParams; join(5) sends just the value 5.
                            os__.writeInt(mapID);
                            result__.endWriteParams();
                            result__.invoke();
                        }
                        catch(Ice.Exception ex__)
                        {
                            // Local Ice failures during preparing or sending are stored in the
                            // result rather than thrown, so the caller sees them from end_join or
                            // the callbacks.
                            result__.abort(ex__);
                        }
                        return result__;
                    }

                    /// <summary>
                    /// There is no reply value to read, so completion only invokes the typed
                    /// callback when one was given.
                    /// </summary>
                    private void join_completed__(Callback_RoomService_join cb__)
                    {
                        if(cb__ != null)
                        {
                            cb__.Invoke();
                        }
                    }

                    /// <summary>
                    /// Returns b unchanged when it already implements RoomServicePrx, with no
                    /// remote call. Otherwise it checks the remote object through ice_isA,
                    /// returning a new helper copied from b if the object confirms the type and
                    /// null if it does not.
                    /// </summary>
                    public static RoomServicePrx checkedCast(Ice.ObjectPrx b)
                    {
                        if(b is null)
                        {
                            return null;
                        }
                        RoomServicePrx result = b as RoomServicePrx;
                        if(result == null && b.ice_isA(ice_staticId()))
                        {
                            RoomServicePrxHelper h = new RoomServicePrxHelper();
                            h.copyFrom__(b);
                            result = h;
                        }
                        return result;
                    }

                    /// <summary>
                    /// Behaves like the checked cast above, with ctx sent as the context of the
                    /// ice_isA request.
                    /// </summary>
                    public static RoomServicePrx checkedCast(Ice.ObjectPrx b, System.Collections.Generic.Dictionary<string, string> ctx)
                    {
                        if(b is null)
                        {
                            return null;
                        }
                        RoomServicePrx result = b as RoomServicePrx;
                        if(result == null && b.ice_isA(ice_staticId(), ctx))
                        {
                            RoomServicePrxHelper h = new RoomServicePrxHelper();
                            h.copyFrom__(b);
                            result = h;
                        }
                        return result;
                    }

                    /// <summary>
                    /// Facet form: ice_facet yields a different proxy, so ice_isA always goes to
                    /// the remote facet, and a missing facet gives null instead of an exception.
                    /// </summary>
                    public static RoomServicePrx checkedCast(Ice.ObjectPrx b, string f)
                    {
                        if(b is null)
                        {
                            return null;
                        }
                        Ice.ObjectPrx bb = b.ice_facet(f);
                        try
                        {
                            if(bb.ice_isA(ice_staticId()))
                            {
                                RoomServicePrxHelper h = new RoomServicePrxHelper();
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
                    /// Combines the facet lookup with ctx on the ice_isA request, and returns
                    /// results the same way as the facet form above.
                    /// </summary>
                    public static RoomServicePrx checkedCast(Ice.ObjectPrx b, string f, System.Collections.Generic.Dictionary<string, string> ctx)
                    {
                        if(b is null)
                        {
                            return null;
                        }
                        Ice.ObjectPrx bb = b.ice_facet(f);
                        try
                        {
                            if(bb.ice_isA(ice_staticId(), ctx))
                            {
                                RoomServicePrxHelper h = new RoomServicePrxHelper();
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
                    /// Makes no remote call: a non-null proxy is reused when it already has this
                    /// type and otherwise copied into a new helper, without checking what the
                    /// remote object supports.
                    /// </summary>
                    public static RoomServicePrx uncheckedCast(Ice.ObjectPrx b)
                    {
                        if(b is null)
                        {
                            return null;
                        }
                        RoomServicePrx result = b as RoomServicePrx;
                        if(result == null)
                        {
                            RoomServicePrxHelper h = new RoomServicePrxHelper();
                            h.copyFrom__(b);
                            result = h;
                        }
                        return result;
                    }

                    /// <summary>
                    /// Always returns a new helper for the facet proxy, even when b was already of
                    /// this type.
                    /// </summary>
                    public static RoomServicePrx uncheckedCast(Ice.ObjectPrx b, string f)
                    {
                        if(b is null)
                        {
                            return null;
                        }
                        Ice.ObjectPrx bb = b.ice_facet(f);
                        RoomServicePrxHelper h = new RoomServicePrxHelper();
                        h.copyFrom__(bb);
                        return h;
                    }

                    /// <summary>
                    /// Returns the id at index 1 of ids__, the value the checked casts pass to
                    /// ice_isA.
                    /// </summary>
                    public static string ice_staticId()
                    {
                        return ids__[1];
                    }
                    
                    public static void write__(IceInternal.BasicStream os__, RoomServicePrx v__)
                    {
                        // Writes the proxy reference itself into the stream, not any room state.
                        os__.writeProxy(v__);
                    }
                    
                    /// <summary>
                    /// A null proxy read from the stream yields null; any other proxy is copied
                    /// into a new helper with no remote type check.
                    /// </summary>
                    public static RoomServicePrx read__(IceInternal.BasicStream is__)
                    {
                        Ice.ObjectPrx proxy = is__.readProxy();
                        if(proxy != null)
                        {
                            RoomServicePrxHelper result = new RoomServicePrxHelper();
                            result.copyFrom__(proxy);
                            return result;
                        }
                        return null;
                    }
                }
            }
        }
    }
}
