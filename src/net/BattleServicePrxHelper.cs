/*
 * Client-side proxy for a remote battle service with two operations: commit sends a BattleNB and
 * waits for a BattleNB reply, and uploadInput sends no parameters and reads no reply values. For
 * each operation, the synchronous overloads start the call through the private begin_ overload
 * with synchronous set to true, then block in the matching end_ method. The public begin_
 * overloads differ only in whether a context and a callback are supplied. The private begin_
 * methods write the arguments into an Ice outgoing request and invoke it, and end_ methods wait
 * for and read the reply. Static cast, read and write helpers turn untyped Ice proxies into this
 * type.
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
                public sealed class BattleServicePrxHelper : Ice.ObjectPrxHelperBase, Ice.ObjectPrx, BattleServicePrx
                {
                    /// <summary>
                    /// Operation name sent with the request; the two-way checks and
                    /// OutgoingAsync.check also receive it, so the begin and end sides must use
                    /// this same constant.
                    /// </summary>
                    private const string __commit_name = "commit";

                    public BattleNB
                    commit(BattleNB battle)
                    {
                        // Without a context argument this passes null with explicitCtx false, so
                        // the proxy's own context applies.
                        return commit(battle, null, false);
                    }

                    public BattleNB
                    commit(BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        // Passing explicitCtx as true marks ctx__ as the caller's chosen context,
                        // even when it is null.
                        return commit(battle, ctx__, true);
                    }

                    private BattleNB
                    commit(BattleNB battle,
                           System.Collections.Generic.Dictionary<string, string> context__,
                           bool explicitCtx__)
                    {
                        // Fails before anything is sent if the proxy cannot carry a reply, because
                        // commit returns a BattleNB and needs a two-way call.
                        checkTwowayOnly__(__commit_name);
                        // Starts the request with synchronous set to true and no callback or
                        // cookie, then blocks in end_commit until the reply is read or an
                        // exception is thrown.
                        return end_commit(begin_commit(battle, context__, explicitCtx__, true, null, null));
                    }

                    private const string __uploadInput_name = "uploadInput";

                    public void
                    uploadInput()
                    {
                        uploadInput(null, false);
                    }

                    public void
                    uploadInput(System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        uploadInput(ctx__, true);
                    }

                    private void
                    uploadInput(System.Collections.Generic.Dictionary<string, string> context__,
                                bool explicitCtx__)
                    {
                        // No two-way check runs for uploadInput; the call takes the one-way async
                        // path, and end_uploadInput only completes it through the base end__.
                        end_uploadInput(begin_uploadInput(context__, explicitCtx__, true, null, null));
                    }

                    /// <summary>
                    /// Index 1 holds this interface's own id; ice_staticId returns it and the
                    /// checked casts pass it to ice_isA.
                    /// </summary>
                    public static readonly string[] ids__ =
                    {
                        "::Ice::Object",
                        "::net::telnomex::app::rpc::BattleService"
                    };

                    /**
                     * @param battle the parameter of the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult<Callback_BattleService_commit>
                    begin_commit(BattleNB battle)
                    {
                        // Public async forms pass synchronous as false; this one has no context
                        // and no generic callback, so completion is observed through the returned
                        // typed result.
                        return begin_commit(battle, null, false, false, null, null);
                    }

                    /**
                     * @param battle the parameter of the invocation.
                     * @param ctx__ the request context for the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult<Callback_BattleService_commit>
                    begin_commit(BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        return begin_commit(battle, ctx__, true, false, null, null);
                    }

                    /**
                     * @param battle the parameter of the invocation.
                     * @param cb__ The callback object for the invocation.
                     * @param cookie__ Optional data to associate with the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult
                    begin_commit(BattleNB battle, Ice.AsyncCallback cb__, object cookie__)
                    {
                        // Returns the untyped AsyncResult because the caller's AsyncCallback is
                        // attached in the private overload instead.
                        return begin_commit(battle, null, false, false, cb__, cookie__);
                    }

                    /**
                     * @param battle the parameter of the invocation.
                     * @param ctx__ the request context for the invocation.
                     * @param cb__ The callback object for the invocation.
                     * @param cookie__ Optional data to associate with the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult
                    begin_commit(BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        return begin_commit(battle, ctx__, true, false, cb__, cookie__);
                    }

                    /**
                     * End an asynchronous invocation.
                     * @param r__ the asynchronous result object.
                     * @return The return value for the invocation.
                     **/
                    public BattleNB
                    end_commit(Ice.AsyncResult r__)
                    {
                        // Confirms that r__ was produced by this proxy for commit before any reply
                        // is read.
                        IceInternal.OutgoingAsync __result = IceInternal.OutgoingAsync.check(r__, this, __commit_name);
                        try
                        {
                            // wait blocks until the call completes, and it returns false when the
                            // reply carries a user exception instead of a result.
                            if(!__result.wait())
                            {
                                try
                                {
                                    // A user exception is not passed through as it is: its type
                                    // name and the original object are wrapped in
                                    // UnknownUserException.
                                    __result.throwUserException();
                                }
                                catch(Ice.UserException __ex)
                                {
                                    throw new Ice.UnknownUserException(__ex.ice_name(), __ex);
                                }
                            }
                            // Reply values are read in order: the BattleNB return value, then any
                            // class instances left pending while reading it, then endReadParams
                            // closes the reply parameters.
                            IceInternal.BasicStream __is = __result.startReadParams();
                            BattleNB __ret = null;
                            __ret = BattleNB.read__(__is, __ret);
                            __is.readPendingObjects();
                            __result.endReadParams();
                            return __ret;
                        }
                        finally
                        {
                            // Runs on both success and exception, so the message buffers are
                            // handed back for reuse on every path.
                            __result.cacheMessageBuffers();
                        }
                    }

                    private Ice.AsyncResult<Callback_BattleService_commit>
                    begin_commit(BattleNB battle,
                                 System.Collections.Generic.Dictionary<string, string> ctx__,
                                 bool explicitContext__,
                                 bool synchronous__,
                                 Ice.AsyncCallback cb__,
                                 object cookie__)
                    {
                        // The two-way check also applies to async callers, and it runs before a
                        // result object exists, so misuse throws here rather than completing the
                        // result with an error.
                        checkAsyncTwowayOnly__(__commit_name);
                        // Registers commit_completed__ as the typed completion handler and stores
                        // cookie__ with the result.
                        IceInternal.TwowayOutgoingAsync<Callback_BattleService_commit> result__ = this.getTwowayOutgoingAsync<Callback_BattleService_commit>(__commit_name, commit_completed__, cookie__);
                        // A generic AsyncCallback is attached only when one is supplied; typed
                        // callbacks are delivered through commit_completed__.
                        if(cb__ != null)
                        {
                            result__.whenCompletedWithAsyncCallback(cb__);
                        }
                        try
                        {
                            // prepare records the operation name, mode, context and synchronous
                            // flag, and it must run before any parameters are written.
                            result__.prepare(__commit_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                            IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                            // The argument is written between startWriteParams and endWriteParams;
                            // writePendingObjects then writes any class instances queued while
                            // battle was written.
                            BattleNB.write__(os__, battle);
                            os__.writePendingObjects();
                            result__.endWriteParams();
                            result__.invoke();
                        }
                        catch(Ice.Exception ex__)
                        {
                            // Local Ice failures during preparing or sending are stored in the
                            // result instead of thrown, so the caller sees them from end_commit or
                            // the callbacks.
                            result__.abort(ex__);
                        }
                        return result__;
                    }

                    /// <summary>
                    /// Typed completion path: it calls end_commit for the reply, passes any Ice
                    /// exception to excb__ when one is set and drops it otherwise, and gives the
                    /// BattleNB to cb__ only on success.
                    /// </summary>
                    private void commit_completed__(Ice.AsyncResult r__, Callback_BattleService_commit cb__, Ice.ExceptionCallback excb__)
                    {
                        BattleNB  ret__;
                        try
                        {
                            ret__ = end_commit(r__);
                        }
                        catch(Ice.Exception ex__)
                        {
                            if(excb__ != null)
                            {
                                excb__(ex__);
                            }
                            // Returning here keeps cb__ from running after a failure.
                            return;
                        }
                        if(cb__ != null)
                        {
                            cb__.Invoke(ret__);
                        }
                    }

                    /**
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult<Callback_BattleService_uploadInput>
                    begin_uploadInput()
                    {
                        // No-argument async form: begin_uploadInput() becomes
                        // begin_uploadInput(null, false, false, null, null), which means no
                        // context, the proxy's default context, async mode and no callback.
                        return begin_uploadInput(null, false, false, null, null);
                    }

                    /**
                     * @param ctx__ the request context for the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult<Callback_BattleService_uploadInput>
                    begin_uploadInput(System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        return begin_uploadInput(ctx__, true, false, null, null);
                    }

                    /**
                     * @param cb__ The callback object for the invocation.
                     * @param cookie__ Optional data to associate with the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult
                    begin_uploadInput(Ice.AsyncCallback cb__, object cookie__)
                    {
                        return begin_uploadInput(null, false, false, cb__, cookie__);
                    }

                    /**
                     * @param ctx__ the request context for the invocation.
                     * @param cb__ The callback object for the invocation.
                     * @param cookie__ Optional data to associate with the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult
                    begin_uploadInput(System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        return begin_uploadInput(ctx__, true, false, cb__, cookie__);
                    }

                    /**
                     * End an asynchronous oneway invocation.
                     * @param r__ the asynchronous result object.
                     **/
                    public void
                    end_uploadInput(Ice.AsyncResult r__)
                    {
                        // The base end__ handles completion and is given the operation name, since
                        // there are no reply values to read.
                        end__(r__, __uploadInput_name);
                    }

                    private Ice.AsyncResult<Callback_BattleService_uploadInput>
                    begin_uploadInput(System.Collections.Generic.Dictionary<string, string> ctx__,
                                      bool explicitContext__,
                                      bool synchronous__,
                                      Ice.AsyncCallback cb__,
                                      object cookie__)
                    {
                        // Uses the one-way result type, so no reply stream is read, and
                        // uploadInput_completed__ receives only the typed callback.
                        IceInternal.OnewayOutgoingAsync<Callback_BattleService_uploadInput> result__ = this.getOnewayOutgoingAsync<Callback_BattleService_uploadInput>(__uploadInput_name, uploadInput_completed__, cookie__);
                        if(cb__ != null)
                        {
                            result__.whenCompletedWithAsyncCallback(cb__);
                        }
                        try
                        {
                            result__.prepare(__uploadInput_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                            // writeEmptyParams takes the place of the start/end parameter pair
                            // because uploadInput has no arguments.
                            result__.writeEmptyParams();
                            result__.invoke();
                        }
                        catch(Ice.Exception ex__)
                        {
                            // As in commit, a local failure is stored in the result rather than
                            // thrown to the caller of begin_uploadInput.
                            result__.abort(ex__);
                        }
                        return result__;
                    }

                    /// <summary>
                    /// There is nothing to read on completion, so the typed callback is invoked
                    /// only when one was given.
                    /// </summary>
                    private void uploadInput_completed__(Callback_BattleService_uploadInput cb__)
                    {
                        if(cb__ != null)
                        {
                            cb__.Invoke();
                        }
                    }

                    /// <summary>
                    /// Returns b unchanged when it already implements BattleServicePrx, with no
                    /// remote call. Otherwise it asks the remote object through ice_isA, returning
                    /// a new helper copied from b if the object confirms the type and null if it
                    /// does not.
                    /// </summary>
                    public static BattleServicePrx checkedCast(Ice.ObjectPrx b)
                    {
                        if(b is null)
                        {
                            return null;
                        }
                        BattleServicePrx result = b as BattleServicePrx;
                        if(result == null && b.ice_isA(ice_staticId()))
                        {
                            BattleServicePrxHelper h = new BattleServicePrxHelper();
                            h.copyFrom__(b);
                            result = h;
                        }
                        return result;
                    }

                    /// <summary>
                    /// Behaves like the checked cast above, with ctx sent as the context of the
                    /// ice_isA request.
                    /// </summary>
                    public static BattleServicePrx checkedCast(Ice.ObjectPrx b, System.Collections.Generic.Dictionary<string, string> ctx)
                    {
                        if(b is null)
                        {
                            return null;
                        }
                        BattleServicePrx result = b as BattleServicePrx;
                        if(result == null && b.ice_isA(ice_staticId(), ctx))
                        {
                            BattleServicePrxHelper h = new BattleServicePrxHelper();
                            h.copyFrom__(b);
                            result = h;
                        }
                        return result;
                    }

                    /// <summary>
                    /// Facet form: ice_facet yields a different proxy, so there is no local
                    /// shortcut and ice_isA always goes to the remote facet. A missing facet gives
                    /// null instead of an exception.
                    /// </summary>
                    public static BattleServicePrx checkedCast(Ice.ObjectPrx b, string f)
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
                                BattleServicePrxHelper h = new BattleServicePrxHelper();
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
                    public static BattleServicePrx checkedCast(Ice.ObjectPrx b, string f, System.Collections.Generic.Dictionary<string, string> ctx)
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
                                BattleServicePrxHelper h = new BattleServicePrxHelper();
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
                    public static BattleServicePrx uncheckedCast(Ice.ObjectPrx b)
                    {
                        if(b is null)
                        {
                            return null;
                        }
                        BattleServicePrx result = b as BattleServicePrx;
                        if(result == null)
                        {
                            BattleServicePrxHelper h = new BattleServicePrxHelper();
                            h.copyFrom__(b);
                            result = h;
                        }
                        return result;
                    }

                    /// <summary>
                    /// Always returns a new helper for the facet proxy, even when b was already of
                    /// this type.
                    /// </summary>
                    public static BattleServicePrx uncheckedCast(Ice.ObjectPrx b, string f)
                    {
                        if(b is null)
                        {
                            return null;
                        }
                        Ice.ObjectPrx bb = b.ice_facet(f);
                        BattleServicePrxHelper h = new BattleServicePrxHelper();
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
                    
                    /// <summary>
                    /// Writes the proxy reference itself into the stream, not any state held by the
                    /// service.
                    /// </summary>
                    public static void write__(IceInternal.BasicStream os__, BattleServicePrx v__)
                    {
                        os__.writeProxy(v__);
                    }
                    
                    /// <summary>
                    /// A null proxy read from the stream yields null; any other proxy is copied
                    /// into a new helper with no remote type check.
                    /// </summary>
                    public static BattleServicePrx read__(IceInternal.BasicStream is__)
                    {
                        Ice.ObjectPrx proxy = is__.readProxy();
                        if(proxy != null)
                        {
                            BattleServicePrxHelper result = new BattleServicePrxHelper();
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
