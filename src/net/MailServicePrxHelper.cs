namespace net
{
    namespace telnomex
    {
        namespace app
        {
            namespace rpc
            {

                /// <summary>
                /// Client proxy for the mail service. Every operation here is sent one-way, so the
                /// server never returns a result or an error for it. Only local failures reach the
                /// caller, such as failures to connect or to marshal.
                /// </summary>
                [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
                public sealed class MailServicePrxHelper : Ice.ObjectPrxHelperBase, Ice.ObjectPrx, MailServicePrx
                {
                    /// <summary>
                    /// The operation name sent on the wire. It must match the operation name in the
                    /// server's interface, or the server cannot dispatch the request.
                    /// </summary>
                    private const string __delete_name = "delete";

                    public void
                    delete(string mailUid)
                    {
                        // The "no explicit context" path. Passing false lets the proxy's default
                        // context apply instead of a context the caller supplied.
                        delete(mailUid, null, false);
                    }

                    public void
                    delete(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        // Passing true marks the context as supplied by the caller, even when
                        // ctx__ is null. This is what separates it from the overload that takes no
                        // context.
                        delete(mailUid, ctx__, true);
                    }

                    private void
                    delete(string mailUid,
                           System.Collections.Generic.Dictionary<string, string> context__,
                           bool explicitCtx__)
                    {
                        // The blocking form. It passes synchronous true and waits in end_delete
                        // straight away. Because the call is one-way, returning only means the
                        // request went out, not that the mail was deleted.
                        end_delete(begin_delete(mailUid, context__, explicitCtx__, true, null, null));
                    }

                    /// <summary>
                    /// Must match the server's operation name exactly. It is also used to check the
                    /// result in end_getAttach.
                    /// </summary>
                    private const string __getAttach_name = "getAttach";

                    public void
                    getAttach(string mailUid)
                    {
                        // No caller context is given, so the proxy's default context is used.
                        getAttach(mailUid, null, false);
                    }

                    public void
                    getAttach(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        // Passing true marks the context as chosen by the caller, null included.
                        getAttach(mailUid, ctx__, true);
                    }

                    private void
                    getAttach(string mailUid,
                              System.Collections.Generic.Dictionary<string, string> context__,
                              bool explicitCtx__)
                    {
                        // The blocking form of a one-way call. It returns once the request is sent
                        // and carries no sign of whether the attachment was collected.
                        end_getAttach(begin_getAttach(mailUid, context__, explicitCtx__, true, null, null));
                    }

                    /// <summary>
                    /// Must match the server's operation name exactly. It is also used to check the
                    /// result in end_read.
                    /// </summary>
                    private const string __read_name = "read";

                    public void
                    read(string mailUid)
                    {
                        // No caller context is given, so the proxy's default context is used.
                        read(mailUid, null, false);
                    }

                    public void
                    read(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        // Passing true marks the context as chosen by the caller, null included.
                        read(mailUid, ctx__, true);
                    }

                    private void
                    read(string mailUid,
                         System.Collections.Generic.Dictionary<string, string> context__,
                         bool explicitCtx__)
                    {
                        // The blocking form of a one-way call. It returns once the request is
                        // sent, not once the mail is marked read.
                        end_read(begin_read(mailUid, context__, explicitCtx__, true, null, null));
                    }

                    /// <summary>
                    /// Must match the server's operation name exactly. It is also used to check the
                    /// result in end_send.
                    /// </summary>
                    private const string __send_name = "send";

                    public void
                    send(string userUid, string content)
                    {
                        // No caller context is given, so the proxy's default context is used.
                        send(userUid, content, null, false);
                    }

                    public void
                    send(string userUid, string content, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        // Passing true marks the context as chosen by the caller, null included.
                        send(userUid, content, ctx__, true);
                    }

                    private void
                    send(string userUid,
                         string content,
                         System.Collections.Generic.Dictionary<string, string> context__,
                         bool explicitCtx__)
                    {
                        // The blocking form of a one-way call. There is no confirmation that the
                        // mail was delivered.
                        end_send(begin_send(userUid, content, context__, explicitCtx__, true, null, null));
                    }

                    /// <summary>
                    /// Type ids this proxy answers to. The interface's own id must stay at index 1,
                    /// because ice_staticId reads that slot.
                    /// </summary>
                    public static readonly string[] ids__ =
                    {
                        "::Ice::Object",
                        "::net::telnomex::app::rpc::MailService"
                    };

                    /**
                     * Makes a remote one-way async request without an explicit context argument.
                     * @param mailUid the parameter of the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult<Callback_MailService_delete>
                    begin_delete(string mailUid)
                    {
                        // Public overloads fix explicitContext and synchronous to false. Only the
                        // private blocking wrappers ever pass synchronous true.
                        return begin_delete(mailUid, null, false, false, null, null);
                    }

                    /**
                     * Makes a remote one-way async request with an explicit context argument.
                     * @param mailUid the parameter of the invocation.
                     * @param ctx__ the request context for the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult<Callback_MailService_delete>
                    begin_delete(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        // An explicit context was given, so the flag is true even if ctx__ is
                        // null.
                        return begin_delete(mailUid, ctx__, true, false, null, null);
                    }

                    /**
                     * Makes a remote one-way async request without an explicit context argument.
                     * @param mailUid the parameter of the invocation.
                     * @param cb__ The callback object for the invocation.
                     * @param cookie__ Optional data to associate with the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult
                    begin_delete(string mailUid, Ice.AsyncCallback cb__, object cookie__)
                    {
                        // The untyped callback form. The callback is attached before the request
                        // is invoked, so an early completion is not missed.
                        return begin_delete(mailUid, null, false, false, cb__, cookie__);
                    }

                    /**
                     * Makes a remote one-way async request with an explicit context argument.
                     * @param mailUid the parameter of the invocation.
                     * @param ctx__ the request context for the invocation.
                     * @param cb__ The callback object for the invocation.
                     * @param cookie__ Optional data to associate with the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult
                    begin_delete(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        // The same as above, with a context supplied by the caller.
                        return begin_delete(mailUid, ctx__, true, false, cb__, cookie__);
                    }

                    /**
                     * End an asynchronous oneway invocation.
                     * @param r__ the asynchronous result object.
                     **/
                    public void
                    end_delete(Ice.AsyncResult r__)
                    {
                        // Checks that r__ belongs to this proxy and to the delete operation, and
                        // rethrows any local failure recorded by abort. It yields nothing from the
                        // server.
                        end__(r__, __delete_name);
                    }

                    /// <summary>
                    /// Shared body for every delete overload. The steps are prepare, write
                    /// parameters, then invoke. Parameters must be written after prepare and before
                    /// invoke.
                    /// </summary>
                    private Ice.AsyncResult<Callback_MailService_delete>
                    begin_delete(string mailUid,
                                 System.Collections.Generic.Dictionary<string, string> ctx__,
                                 bool explicitContext__,
                                 bool synchronous__,
                                 Ice.AsyncCallback cb__,
                                 object cookie__)
                    {
                        // The one-way result object. delete_completed__ fires the typed callback
                        // once the request has been sent.
                        IceInternal.OnewayOutgoingAsync<Callback_MailService_delete> result__ = this.getOnewayOutgoingAsync<Callback_MailService_delete>(__delete_name, delete_completed__, cookie__);
                        if(cb__ != null)
                        {
                            // Registered before invoke, so a request that completes at once still
                            // reports through cb__.
                            result__.whenCompletedWithAsyncCallback(cb__);
                        }
                        try
                        {
                            // Normal mode means the Ice runtime does not treat the call as
                            // idempotent for retry purposes.
                            result__.prepare(__delete_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                            IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                            // The only parameter. Its type and position must match the server's
                            // signature, or the server cannot decode the request.
                            os__.writeString(mailUid);
                            result__.endWriteParams();
                            result__.invoke();
                        }
                        catch(Ice.Exception ex__)
                        {
                            // Local errors are stored in the result instead of being thrown.
                            // Callers see them at end_delete or through the callback.
                            result__.abort(ex__);
                        }
                        return result__;
                    }

                    /// <summary>
                    /// The typed callback has no arguments, since a one-way call carries no reply.
                    /// A null callback is ignored.
                    /// </summary>
                    private void delete_completed__(Callback_MailService_delete cb__)
                    {
                        if(cb__ != null)
                        {
                            cb__.Invoke();
                        }
                    }

                    /**
                     * Makes a remote one-way async request without an explicit context argument.
                     * @param mailUid the parameter of the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult<Callback_MailService_getAttach>
                    begin_getAttach(string mailUid)
                    {
                        // The non-blocking form with default context and no callback.
                        return begin_getAttach(mailUid, null, false, false, null, null);
                    }

                    /**
                     * Makes a remote one-way async request with an explicit context argument.
                     * @param mailUid the parameter of the invocation.
                     * @param ctx__ the request context for the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult<Callback_MailService_getAttach>
                    begin_getAttach(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        // An explicit context was given, so the flag is true even if ctx__ is
                        // null.
                        return begin_getAttach(mailUid, ctx__, true, false, null, null);
                    }

                    /**
                     * Makes a remote one-way async request without an explicit context argument.
                     * @param mailUid the parameter of the invocation.
                     * @param cb__ The callback object for the invocation.
                     * @param cookie__ Optional data to associate with the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult
                    begin_getAttach(string mailUid, Ice.AsyncCallback cb__, object cookie__)
                    {
                        // Untyped callback with default context.
                        return begin_getAttach(mailUid, null, false, false, cb__, cookie__);
                    }

                    /**
                     * Makes a remote one-way async request with an explicit context argument.
                     * @param mailUid the parameter of the invocation.
                     * @param ctx__ the request context for the invocation.
                     * @param cb__ The callback object for the invocation.
                     * @param cookie__ Optional data to associate with the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult
                    begin_getAttach(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        // Untyped callback with a context supplied by the caller.
                        return begin_getAttach(mailUid, ctx__, true, false, cb__, cookie__);
                    }

                    /**
                     * End an asynchronous oneway invocation.
                     * @param r__ the asynchronous result object.
                     **/
                    public void
                    end_getAttach(Ice.AsyncResult r__)
                    {
                        // Validates that the result belongs to getAttach on this proxy and
                        // rethrows any stored local error. It yields no attachment data.
                        end__(r__, __getAttach_name);
                    }

                    /// <summary>
                    /// Shared body for every getAttach overload. The order is prepare, write,
                    /// invoke.
                    /// </summary>
                    private Ice.AsyncResult<Callback_MailService_getAttach>
                    begin_getAttach(string mailUid,
                                    System.Collections.Generic.Dictionary<string, string> ctx__,
                                    bool explicitContext__,
                                    bool synchronous__,
                                    Ice.AsyncCallback cb__,
                                    object cookie__)
                    {
                        // The completion delegate getAttach_completed__ runs once the request has
                        // been sent.
                        IceInternal.OnewayOutgoingAsync<Callback_MailService_getAttach> result__ = this.getOnewayOutgoingAsync<Callback_MailService_getAttach>(__getAttach_name, getAttach_completed__, cookie__);
                        if(cb__ != null)
                        {
                            // Attached before invoke, so a fast completion is not lost.
                            result__.whenCompletedWithAsyncCallback(cb__);
                        }
                        try
                        {
                            // Normal mode means the runtime treats the call as non-idempotent.
                            result__.prepare(__getAttach_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                            IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                            // The mail id is the single string parameter and must match the
                            // server's signature.
                            os__.writeString(mailUid);
                            result__.endWriteParams();
                            result__.invoke();
                        }
                        catch(Ice.Exception ex__)
                        {
                            // The failure is kept on the result and reported at end_getAttach or
                            // through the callback.
                            result__.abort(ex__);
                        }
                        return result__;
                    }

                    /// <summary>
                    /// One-way completion carries no data. A null callback is skipped.
                    /// </summary>
                    private void getAttach_completed__(Callback_MailService_getAttach cb__)
                    {
                        if(cb__ != null)
                        {
                            cb__.Invoke();
                        }
                    }

                    /**
                     * Makes a remote one-way async request without an explicit context argument.
                     * @param mailUid the parameter of the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult<Callback_MailService_read>
                    begin_read(string mailUid)
                    {
                        // The non-blocking form with default context and no callback.
                        return begin_read(mailUid, null, false, false, null, null);
                    }

                    /**
                     * Makes a remote one-way async request with an explicit context argument.
                     * @param mailUid the parameter of the invocation.
                     * @param ctx__ the request context for the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult<Callback_MailService_read>
                    begin_read(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        // An explicit context was given, so the flag is true even if ctx__ is
                        // null.
                        return begin_read(mailUid, ctx__, true, false, null, null);
                    }

                    /**
                     * Makes a remote one-way async request without an explicit context argument.
                     * @param mailUid the parameter of the invocation.
                     * @param cb__ The callback object for the invocation.
                     * @param cookie__ Optional data to associate with the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult
                    begin_read(string mailUid, Ice.AsyncCallback cb__, object cookie__)
                    {
                        // Untyped callback with default context.
                        return begin_read(mailUid, null, false, false, cb__, cookie__);
                    }

                    /**
                     * Makes a remote one-way async request with an explicit context argument.
                     * @param mailUid the parameter of the invocation.
                     * @param ctx__ the request context for the invocation.
                     * @param cb__ The callback object for the invocation.
                     * @param cookie__ Optional data to associate with the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult
                    begin_read(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        // Untyped callback with a context supplied by the caller.
                        return begin_read(mailUid, ctx__, true, false, cb__, cookie__);
                    }

                    /**
                     * End an asynchronous oneway invocation.
                     * @param r__ the asynchronous result object.
                     **/
                    public void
                    end_read(Ice.AsyncResult r__)
                    {
                        // Validates that the result belongs to read on this proxy and rethrows any
                        // stored local error.
                        end__(r__, __read_name);
                    }

                    /// <summary>
                    /// Shared body for every read overload. The order is prepare, write, invoke.
                    /// </summary>
                    private Ice.AsyncResult<Callback_MailService_read>
                    begin_read(string mailUid,
                               System.Collections.Generic.Dictionary<string, string> ctx__,
                               bool explicitContext__,
                               bool synchronous__,
                               Ice.AsyncCallback cb__,
                               object cookie__)
                    {
                        // The completion delegate read_completed__ runs once the request has been
                        // sent.
                        IceInternal.OnewayOutgoingAsync<Callback_MailService_read> result__ = this.getOnewayOutgoingAsync<Callback_MailService_read>(__read_name, read_completed__, cookie__);
                        if(cb__ != null)
                        {
                            // Attached before invoke, so a fast completion is not lost.
                            result__.whenCompletedWithAsyncCallback(cb__);
                        }
                        try
                        {
                            // Normal mode means the runtime treats the call as non-idempotent.
                            result__.prepare(__read_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                            IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                            // The mail id is the single string parameter and must match the
                            // server's signature.
                            os__.writeString(mailUid);
                            result__.endWriteParams();
                            result__.invoke();
                        }
                        catch(Ice.Exception ex__)
                        {
                            // The failure is kept on the result and reported at end_read or
                            // through the callback.
                            result__.abort(ex__);
                        }
                        return result__;
                    }

                    /// <summary>
                    /// One-way completion carries no data. A null callback is skipped.
                    /// </summary>
                    private void read_completed__(Callback_MailService_read cb__)
                    {
                        if(cb__ != null)
                        {
                            cb__.Invoke();
                        }
                    }

                    /**
                     * Makes a remote one-way async request without an explicit context argument.
                     * @param userUid the parameter of the invocation.
                     * @param content the parameter of the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult<Callback_MailService_send>
                    begin_send(string userUid, string content)
                    {
                        // The non-blocking form with default context and no callback.
                        return begin_send(userUid, content, null, false, false, null, null);
                    }

                    /**
                     * Makes a remote one-way async request with an explicit context argument.
                     * @param userUid the parameter of the invocation.
                     * @param content the parameter of the invocation.
                     * @param ctx__ the request context for the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult<Callback_MailService_send>
                    begin_send(string userUid, string content, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        // An explicit context was given, so the flag is true even if ctx__ is
                        // null.
                        return begin_send(userUid, content, ctx__, true, false, null, null);
                    }

                    /**
                     * Makes a remote one-way async request without an explicit context argument.
                     * @param userUid the parameter of the invocation.
                     * @param content the parameter of the invocation.
                     * @param cb__ The callback object for the invocation.
                     * @param cookie__ Optional data to associate with the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult
                    begin_send(string userUid, string content, Ice.AsyncCallback cb__, object cookie__)
                    {
                        // Untyped callback with default context.
                        return begin_send(userUid, content, null, false, false, cb__, cookie__);
                    }

                    /**
                     * Makes a remote one-way async request with an explicit context argument.
                     * @param userUid the parameter of the invocation.
                     * @param content the parameter of the invocation.
                     * @param ctx__ the request context for the invocation.
                     * @param cb__ The callback object for the invocation.
                     * @param cookie__ Optional data to associate with the invocation.
                     * @return The asynchronous result object for the invocation.
                     **/
                    public Ice.AsyncResult
                    begin_send(string userUid, string content, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        // Untyped callback with a context supplied by the caller.
                        return begin_send(userUid, content, ctx__, true, false, cb__, cookie__);
                    }

                    /**
                     * End an asynchronous oneway invocation.
                     * @param r__ the asynchronous result object.
                     **/
                    public void
                    end_send(Ice.AsyncResult r__)
                    {
                        // Validates that the result belongs to send on this proxy and rethrows any
                        // stored local error.
                        end__(r__, __send_name);
                    }

                    /// <summary>
                    /// Shared body for every send overload. Two strings are written in a fixed
                    /// order.
                    /// </summary>
                    private Ice.AsyncResult<Callback_MailService_send>
                    begin_send(string userUid,
                               string content,
                               System.Collections.Generic.Dictionary<string, string> ctx__,
                               bool explicitContext__,
                               bool synchronous__,
                               Ice.AsyncCallback cb__,
                               object cookie__)
                    {
                        // The completion delegate send_completed__ runs once the request has been
                        // sent.
                        IceInternal.OnewayOutgoingAsync<Callback_MailService_send> result__ = this.getOnewayOutgoingAsync<Callback_MailService_send>(__send_name, send_completed__, cookie__);
                        if(cb__ != null)
                        {
                            // Attached before invoke, so a fast completion is not lost.
                            result__.whenCompletedWithAsyncCallback(cb__);
                        }
                        try
                        {
                            // Normal mode means the runtime treats the call as non-idempotent.
                            result__.prepare(__send_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                            IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                            // The recipient is written first and the content second. Swapping
                            // these lines would silently swap the fields on the server, because
                            // both are strings.
                            os__.writeString(userUid);
                            os__.writeString(content);
                            result__.endWriteParams();
                            result__.invoke();
                        }
                        catch(Ice.Exception ex__)
                        {
                            // The failure is kept on the result and reported at end_send or
                            // through the callback.
                            result__.abort(ex__);
                        }
                        return result__;
                    }

                    /// <summary>
                    /// One-way completion carries no data. A null callback is skipped.
                    /// </summary>
                    private void send_completed__(Callback_MailService_send cb__)
                    {
                        if(cb__ != null)
                        {
                            cb__.Invoke();
                        }
                    }

                    /// <summary>
                    /// Returns the same object if it already has this proxy type. Otherwise it asks
                    /// the server through a remote ice_isA call, so this can block and throw
                    /// network errors. It returns null when the type does not match.
                    /// </summary>
                    public static MailServicePrx checkedCast(Ice.ObjectPrx b)
                    {
                        if(b is null)
                        {
                            return null;
                        }
                        MailServicePrx result = b as MailServicePrx;
                        // Short-circuit evaluation skips the remote call when the local type test
                        // has already succeeded.
                        if(result == null && b.ice_isA(ice_staticId()))
                        {
                            MailServicePrxHelper h = new MailServicePrxHelper();
                            // The new helper takes over the target and settings of b. b itself is
                            // left unchanged.
                            h.copyFrom__(b);
                            result = h;
                        }
                        return result;
                    }

                    /// <summary>
                    /// The same as above, but the ice_isA request carries ctx.
                    /// </summary>
                    public static MailServicePrx checkedCast(Ice.ObjectPrx b, System.Collections.Generic.Dictionary<string, string> ctx)
                    {
                        if(b is null)
                        {
                            return null;
                        }
                        MailServicePrx result = b as MailServicePrx;
                        if(result == null && b.ice_isA(ice_staticId(), ctx))
                        {
                            MailServicePrxHelper h = new MailServicePrxHelper();
                            h.copyFrom__(b);
                            result = h;
                        }
                        return result;
                    }

                    /// <summary>
                    /// A facet cast always goes to the server, even if b already has this type,
                    /// because the facet changes the target.
                    /// </summary>
                    public static MailServicePrx checkedCast(Ice.ObjectPrx b, string f)
                    {
                        if(b is null)
                        {
                            return null;
                        }
                        Ice.ObjectPrx bb = b.ice_facet(f);
                        try
                        {
                            // A missing facet is reported as FacetNotExistException and turned
                            // into a null return below.
                            if(bb.ice_isA(ice_staticId()))
                            {
                                MailServicePrxHelper h = new MailServicePrxHelper();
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
                    /// The facet cast with a context on the ice_isA request. A missing facet yields
                    /// null.
                    /// </summary>
                    public static MailServicePrx checkedCast(Ice.ObjectPrx b, string f, System.Collections.Generic.Dictionary<string, string> ctx)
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
                                MailServicePrxHelper h = new MailServicePrxHelper();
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
                    /// Makes no remote call and no type check. A wrong target only shows up when an
                    /// operation is later invoked.
                    /// </summary>
                    public static MailServicePrx uncheckedCast(Ice.ObjectPrx b)
                    {
                        if(b is null)
                        {
                            return null;
                        }
                        MailServicePrx result = b as MailServicePrx;
                        if(result == null)
                        {
                            MailServicePrxHelper h = new MailServicePrxHelper();
                            h.copyFrom__(b);
                            result = h;
                        }
                        return result;
                    }

                    /// <summary>
                    /// A facet cast with no check, so a missing facet surfaces only on first use.
                    /// </summary>
                    public static MailServicePrx uncheckedCast(Ice.ObjectPrx b, string f)
                    {
                        if(b is null)
                        {
                            return null;
                        }
                        Ice.ObjectPrx bb = b.ice_facet(f);
                        MailServicePrxHelper h = new MailServicePrxHelper();
                        h.copyFrom__(bb);
                        return h;
                    }

                    /// <summary>
                    /// Reads index 1 of ids__. Index 0 is the base object id.
                    /// </summary>
                    public static string ice_staticId()
                    {
                        return ids__[1];
                    }
                    
                    public static void write__(IceInternal.BasicStream os__, MailServicePrx v__)
                    {
                        // Puts the proxy on the stream. A null value is written as a null proxy.
                        os__.writeProxy(v__);
                    }
                    
                    /// <summary>
                    /// Reads a proxy and wraps it in this helper type without checking it against
                    /// the server. A null proxy gives null.
                    /// </summary>
                    public static MailServicePrx read__(IceInternal.BasicStream is__)
                    {
                        Ice.ObjectPrx proxy = is__.readProxy();
                        if(proxy != null)
                        {
                            MailServicePrxHelper result = new MailServicePrxHelper();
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
