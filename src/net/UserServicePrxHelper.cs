/*
 * Client-side proxy for the remote UserService interface of the Ice runtime, covering six remote
 * operations. Each operation comes as a blocking call and as a begin/end pair, and each blocking
 * call just runs its begin method with the synchronous flag set and then calls the matching end
 * method. A begin method builds a twoway request, writes the arguments, sends it and returns the
 * pending result; the end method waits for the reply, wraps undeclared user exceptions and reads
 * the return value. The *_completed__ methods adapt each end method to typed success and exception
 * callbacks, and static cast and stream helpers turn any Ice.ObjectPrx into this proxy type.
 */
using _System = global::System;
using _Microsoft = global::Microsoft;

#pragma warning disable 1591

namespace net
{
    namespace telnomex
    {
        namespace app
        {
            namespace rpc
            {
    
                /// <summary>
                /// Sealed proxy that gets connection, context and invocation plumbing from
                /// ObjectPrxHelperBase and adds the typed UserService operations on top. Within
                /// this class, instances are made only by the static cast and read helpers below,
                /// each of which creates an empty helper and then fills it from an existing proxy
                /// with copyFrom__.
                /// </summary>
                [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
                [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
                public sealed class UserServicePrxHelper : Ice.ObjectPrxHelperBase, Ice.ObjectPrx, UserServicePrx
                {
                    /// <summary>
                    /// Operation names go out in each request and are also handed to
                    /// OutgoingAsync.check in the end methods, so a result from one operation
                    /// cannot be ended as another. They must match the names the server dispatches
                    /// on; changing one string breaks that operation on the wire.
                    /// </summary>
                    private const string __chooseHero_name = "chooseHero";
    
                    private const string __chooseWing_name = "chooseWing";
    
                    private const string __getUser_name = "getUser";
    
                    private const string __ping_name = "ping";
    
                    private const string __rename_name = "rename";
    
                    private const string __uploadHeadJpg_name = "uploadHeadJpg";
    
                    /// <summary>
                    /// Type ids of this interface, with the base Ice object id first. ice_staticId
                    /// reads index 1, so the order of these two entries matters.
                    /// </summary>
                    public static readonly string[] ids__ =
                    {
                        "::Ice::Object",
                        "::net::telnomex::app::rpc::UserService"
                    };
    
                    #region Synchronous operations
    
                    /// <summary>
                    /// Blocking chooseHero with no context: null plus a false flag tell the shared
                    /// path that the caller supplied no context.
                    /// </summary>
                    public UserNB chooseHero(int heroId)
                    {
                        return chooseHero(heroId, null, false);
                    }
    
                    /// <summary>
                    /// Same call with a caller-supplied context; the true flag lets prepare treat
                    /// ctx__ as given by the caller, even when it is null.
                    /// </summary>
                    public UserNB chooseHero(int heroId, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        return chooseHero(heroId, ctx__, true);
                    }
    
                    /// <summary>
                    /// Shared blocking path. The twoway check comes first because the UserNB result
                    /// can only come back in a reply, then the request starts with synchronous set
                    /// to true and no callbacks, and end_chooseHero blocks until the reply or an
                    /// exception arrives.
                    /// </summary>
                    private UserNB chooseHero(int heroId, System.Collections.Generic.Dictionary<string, string> context__, bool explicitCtx__)
                    {
                        checkTwowayOnly__(__chooseHero_name);
                        return end_chooseHero(begin_chooseHero(heroId, context__, explicitCtx__, true, null, null));
                    }
    
                    /// <summary>
                    /// Blocking chooseWing with no context; same shape as chooseHero, only the
                    /// operation name and the int argument differ.
                    /// </summary>
                    public UserNB chooseWing(int wingId)
                    {
                        return chooseWing(wingId, null, false);
                    }
    
                    /// <summary>
                    /// Context-carrying form; the explicit flag is true so the dictionary is passed
                    /// on as the caller's own.
                    /// </summary>
                    public UserNB chooseWing(int wingId, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        return chooseWing(wingId, ctx__, true);
                    }
    
                    /// <summary>
                    /// Blocking core: the twoway check runs before any request is built, so a proxy
                    /// that cannot get replies fails at once; end_chooseWing then waits on the
                    /// returned result.
                    /// </summary>
                    private UserNB chooseWing(int wingId, System.Collections.Generic.Dictionary<string, string> context__, bool explicitCtx__)
                    {
                        checkTwowayOnly__(__chooseWing_name);
                        return end_chooseWing(begin_chooseWing(wingId, context__, explicitCtx__, true, null, null));
                    }
    
                    /// <summary>
                    /// getUser takes no arguments, so only the context and its explicit flag are
                    /// forwarded.
                    /// </summary>
                    public UserNB getUser()
                    {
                        return getUser(null, false);
                    }
    
                    /// <summary>
                    /// Same, with a caller-supplied context.
                    /// </summary>
                    public UserNB getUser(System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        return getUser(ctx__, true);
                    }
    
                    /// <summary>
                    /// Blocking core for getUser; the UserNB comes back from end_getUser after the
                    /// reply is read.
                    /// </summary>
                    private UserNB getUser(System.Collections.Generic.Dictionary<string, string> context__, bool explicitCtx__)
                    {
                        checkTwowayOnly__(__getUser_name);
                        return end_getUser(begin_getUser(context__, explicitCtx__, true, null, null));
                    }
    
                    /// <summary>
                    /// Blocking ping that sends the string a and returns the server's string reply,
                    /// using no context.
                    /// </summary>
                    public string ping(string a)
                    {
                        return ping(a, null, false);
                    }
    
                    /// <summary>
                    /// ping with a caller-supplied context.
                    /// </summary>
                    public string ping(string a, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        return ping(a, ctx__, true);
                    }
    
                    /// <summary>
                    /// Blocking core for ping: twoway check, start with synchronous true, then wait
                    /// in end_ping.
                    /// </summary>
                    private string ping(string a, System.Collections.Generic.Dictionary<string, string> context__, bool explicitCtx__)
                    {
                        checkTwowayOnly__(__ping_name);
                        return end_ping(begin_ping(a, context__, explicitCtx__, true, null, null));
                    }
    
                    /// <summary>
                    /// Blocking rename with no context; returns the string the server replies with.
                    /// </summary>
                    public string rename(string newName)
                    {
                        return rename(newName, null, false);
                    }
    
                    /// <summary>
                    /// rename with a caller-supplied context.
                    /// </summary>
                    public string rename(string newName, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        return rename(newName, ctx__, true);
                    }
    
                    /// <summary>
                    /// Blocking core for rename. A NameExistException sent by the server comes out
                    /// of end_rename unchanged, so callers of this form can catch it directly;
                    /// other user exceptions arrive wrapped.
                    /// </summary>
                    private string rename(string newName, System.Collections.Generic.Dictionary<string, string> context__, bool explicitCtx__)
                    {
                        checkTwowayOnly__(__rename_name);
                        return end_rename(begin_rename(newName, context__, explicitCtx__, true, null, null));
                    }
    
                    /// <summary>
                    /// Sends the whole byte array in a single request and returns the server's
                    /// string reply; this class applies no size check to it.
                    /// </summary>
                    public string uploadHeadJpg(byte[] bytes)
                    {
                        return uploadHeadJpg(bytes, null, false);
                    }
    
                    /// <summary>
                    /// uploadHeadJpg with a caller-supplied context.
                    /// </summary>
                    public string uploadHeadJpg(byte[] bytes, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        return uploadHeadJpg(bytes, ctx__, true);
                    }
    
                    /// <summary>
                    /// Blocking core for uploadHeadJpg: the array is written in full into the
                    /// request before invoke, then end_uploadHeadJpg waits for the reply.
                    /// </summary>
                    private string uploadHeadJpg(byte[] bytes, System.Collections.Generic.Dictionary<string, string> context__, bool explicitCtx__)
                    {
                        checkTwowayOnly__(__uploadHeadJpg_name);
                        return end_uploadHeadJpg(begin_uploadHeadJpg(bytes, context__, explicitCtx__, true, null, null));
                    }
                    #endregion
    
                    #region Begin/end invocation methods
    
                    /// <summary>
                    /// Starts chooseHero without context or callback; the caller later passes the
                    /// returned result to end_chooseHero to get the UserNB.
                    /// </summary>
                    public Ice.AsyncResult<Callback_UserService_chooseHero> begin_chooseHero(int heroId)
                    {
                        return begin_chooseHero(heroId, null, false, false, null, null);
                    }
    
                    /// <summary>
                    /// Asynchronous start with a caller-supplied context and no callback.
                    /// </summary>
                    public Ice.AsyncResult<Callback_UserService_chooseHero> begin_chooseHero(int heroId, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        return begin_chooseHero(heroId, ctx__, true, false, null, null);
                    }
    
                    /// <summary>
                    /// Variant with a plain AsyncCallback and a cookie; it returns the untyped
                    /// AsyncResult, and the callback, run on completion, is expected to call
                    /// end_chooseHero itself.
                    /// </summary>
                    public Ice.AsyncResult begin_chooseHero(int heroId, Ice.AsyncCallback cb__, object cookie__)
                    {
                        return begin_chooseHero(heroId, null, false, false, cb__, cookie__);
                    }
    
                    /// <summary>
                    /// Same as the callback variant, plus a caller-supplied context.
                    /// </summary>
                    public Ice.AsyncResult begin_chooseHero(int heroId, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        return begin_chooseHero(heroId, ctx__, true, false, cb__, cookie__);
                    }
    
                    /// <summary>
                    /// Collects the reply of a chooseHero started by any begin_chooseHero overload,
                    /// and is also what the blocking form calls. wait blocks until the call is done
                    /// and returns false when the reply carries a user exception. chooseHero
                    /// declares no user exceptions, so any that arrives is rethrown as
                    /// Ice.UnknownUserException carrying its type name and the original as inner
                    /// exception.
                    /// </summary>
                    public UserNB end_chooseHero(Ice.AsyncResult r__)
                    {
                        // Confirms that r__ was produced by this proxy for chooseHero before
                        // anything is read from it.
                        IceInternal.OutgoingAsync outAsync__ = IceInternal.OutgoingAsync.check(r__, this, __chooseHero_name);
                        try
                        {
                            if(!outAsync__.wait())
                            {
                                try
                                {
                                    outAsync__.throwUserException();
                                }
                                catch(Ice.UserException ex__)
                                {
                                    throw new Ice.UnknownUserException(ex__.ice_name(), ex__);
                                }
                            }
                            // The UserNB return value is a class instance, so it arrives through a
                            // patcher: readObject only records where the instance belongs, and
                            // readPendingObjects must run before endReadParams so the patcher's
                            // value gets set; reading value before that may find it still unset.
                            IceInternal.BasicStream is__ = outAsync__.startReadParams();
                            IceInternal.ParamPatcher<UserNB> ret__Patcher = new IceInternal.ParamPatcher<UserNB>(UserNB.ice_staticId());
                            is__.readObject(ret__Patcher);
                            is__.readPendingObjects();
                            outAsync__.endReadParams();
                            UserNB ret__ = ret__Patcher.value;
                            return ret__;
                        }
                        finally
                        {
                            // Runs on every exit, success or exception, so the message buffers go
                            // back for reuse.
                            outAsync__.cacheMessageBuffers();
                        }
                    }
    
                    /// <summary>
                    /// Core of every chooseHero call, blocking or not. The result object is made
                    /// first with chooseHero_completed__ as its typed-callback adapter, and a plain
                    /// AsyncCallback is attached before invoke so it still runs if the reply comes
                    /// back at once. prepare, writing heroId as one int, and invoke then run in
                    /// that order.
                    /// </summary>
                    private Ice.AsyncResult<Callback_UserService_chooseHero> begin_chooseHero(int heroId, System.Collections.Generic.Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        // Runs outside the try, so if the proxy cannot take a reply this throws
                        // straight to the caller instead of being stored in a result.
                        checkAsyncTwowayOnly__(__chooseHero_name);
                        IceInternal.TwowayOutgoingAsync<Callback_UserService_chooseHero> result__ = getTwowayOutgoingAsync<Callback_UserService_chooseHero>(__chooseHero_name, new IceInternal.ProxyTwowayCallback<Callback_UserService_chooseHero>(chooseHero_completed__), cookie__);
                        if(cb__ != null)
                        {
                            result__.whenCompletedWithAsyncCallback(cb__);
                        }
                        // Any Ice.Exception from prepare, marshalling or invoke is stored with
                        // abort rather than thrown, so the caller still gets result__ back and
                        // sees the failure when it calls end_chooseHero.
                        try
                        {
                            result__.prepare(__chooseHero_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                            // Parameters go between startWriteParams and endWriteParams, which
                            // open and close the block holding them; writing outside that pair
                            // would corrupt the request.
                            IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                            os__.writeInt(heroId);
                            result__.endWriteParams();
                            result__.invoke();
                        }
                        catch(Ice.Exception ex__)
                        {
                            result__.abort(ex__);
                        }
                        return result__;
                    }
    
                    /// <summary>
                    /// Adapter the result calls on completion for typed callbacks. end_chooseHero
                    /// runs once; an Ice.Exception goes to excb__ and the method returns, otherwise
                    /// the UserNB goes to cb__. If the matching callback is null, that outcome is
                    /// dropped without notice.
                    /// </summary>
                    private void chooseHero_completed__(Ice.AsyncResult r__, Callback_UserService_chooseHero cb__, Ice.ExceptionCallback excb__)
                    {
                        UserNB ret__;
                        try
                        {
                            ret__ = end_chooseHero(r__);
                        }
                        catch(Ice.Exception ex__)
                        {
                            if(excb__ != null)
                            {
                                excb__(ex__);
                            }
                            return;
                        }
                        if(cb__ != null)
                        {
                            cb__(ret__);
                        }
                    }
    
                    /// <summary>
                    /// Starts chooseWing without context or callback; end_chooseWing later yields
                    /// the UserNB.
                    /// </summary>
                    public Ice.AsyncResult<Callback_UserService_chooseWing> begin_chooseWing(int wingId)
                    {
                        return begin_chooseWing(wingId, null, false, false, null, null);
                    }
    
                    /// <summary>
                    /// Asynchronous chooseWing with a caller-supplied context.
                    /// </summary>
                    public Ice.AsyncResult<Callback_UserService_chooseWing> begin_chooseWing(int wingId, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        return begin_chooseWing(wingId, ctx__, true, false, null, null);
                    }
    
                    /// <summary>
                    /// Plain AsyncCallback variant; returns the untyped result, and the callback
                    /// must call end_chooseWing.
                    /// </summary>
                    public Ice.AsyncResult begin_chooseWing(int wingId, Ice.AsyncCallback cb__, object cookie__)
                    {
                        return begin_chooseWing(wingId, null, false, false, cb__, cookie__);
                    }
    
                    /// <summary>
                    /// Plain AsyncCallback variant with a caller-supplied context.
                    /// </summary>
                    public Ice.AsyncResult begin_chooseWing(int wingId, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        return begin_chooseWing(wingId, ctx__, true, false, cb__, cookie__);
                    }

                    /// <summary>
                    /// Same reply handling as end_chooseHero: the UserNB is read through a patcher,
                    /// and each user exception is wrapped in UnknownUserException because
                    /// chooseWing declares none.
                    /// </summary>
                    public UserNB end_chooseWing(Ice.AsyncResult r__)
                    {
                        IceInternal.OutgoingAsync outAsync__ = IceInternal.OutgoingAsync.check(r__, this, __chooseWing_name);
                        try
                        {
                            if(!outAsync__.wait())
                            {
                                try
                                {
                                    outAsync__.throwUserException();
                                }
                                catch(Ice.UserException ex__)
                                {
                                    throw new Ice.UnknownUserException(ex__.ice_name(), ex__);
                                }
                            }
                            IceInternal.BasicStream is__ = outAsync__.startReadParams();
                            IceInternal.ParamPatcher<UserNB> ret__Patcher = new IceInternal.ParamPatcher<UserNB>(UserNB.ice_staticId());
                            // readPendingObjects must follow readObject so the patcher holds the
                            // instance before its value is taken.
                            is__.readObject(ret__Patcher);
                            is__.readPendingObjects();
                            outAsync__.endReadParams();
                            UserNB ret__ = ret__Patcher.value;
                            return ret__;
                        }
                        finally
                        {
                            outAsync__.cacheMessageBuffers();
                        }
                    }

                    /// <summary>
                    /// Core of every chooseWing call: registers chooseWing_completed__, attaches
                    /// any plain callback before sending, writes wingId as a single int and stores
                    /// any Ice.Exception with abort so it surfaces from end_chooseWing.
                    /// </summary>
                    private Ice.AsyncResult<Callback_UserService_chooseWing> begin_chooseWing(int wingId, System.Collections.Generic.Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        checkAsyncTwowayOnly__(__chooseWing_name);
                        IceInternal.TwowayOutgoingAsync<Callback_UserService_chooseWing> result__ = getTwowayOutgoingAsync<Callback_UserService_chooseWing>(__chooseWing_name, new IceInternal.ProxyTwowayCallback<Callback_UserService_chooseWing>(chooseWing_completed__), cookie__);
                        if(cb__ != null)
                        {
                            result__.whenCompletedWithAsyncCallback(cb__);
                        }
                        try
                        {
                            result__.prepare(__chooseWing_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                            IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                            os__.writeInt(wingId);
                            result__.endWriteParams();
                            result__.invoke();
                        }
                        catch(Ice.Exception ex__)
                        {
                            result__.abort(ex__);
                        }
                        return result__;
                    }
    
                    /// <summary>
                    /// Typed-callback adapter for chooseWing: failure goes to excb__, success hands
                    /// the UserNB to cb__, and a null callback means that outcome is ignored.
                    /// </summary>
                    private void chooseWing_completed__(Ice.AsyncResult r__, Callback_UserService_chooseWing cb__, Ice.ExceptionCallback excb__)
                    {
                        UserNB ret__;
                        try
                        {
                            ret__ = end_chooseWing(r__);
                        }
                        catch(Ice.Exception ex__)
                        {
                            if(excb__ != null)
                            {
                                excb__(ex__);
                            }
                            return;
                        }
                        if(cb__ != null)
                        {
                            cb__(ret__);
                        }
                    }
    

                    /// <summary>
                    /// Starts getUser without context or callback.
                    /// </summary>
                    public Ice.AsyncResult<Callback_UserService_getUser> begin_getUser()
                    {
                        return begin_getUser(null, false, false, null, null);
                    }
    
                    /// <summary>
                    /// Asynchronous getUser with a caller-supplied context.
                    /// </summary>
                    public Ice.AsyncResult<Callback_UserService_getUser> begin_getUser(System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        return begin_getUser(ctx__, true, false, null, null);
                    }
    
                    /// <summary>
                    /// Plain AsyncCallback variant of getUser; the callback must call end_getUser.
                    /// </summary>
                    public Ice.AsyncResult begin_getUser(Ice.AsyncCallback cb__, object cookie__)
                    {
                        return begin_getUser(null, false, false, cb__, cookie__);
                    }
    
                    /// <summary>
                    /// Plain AsyncCallback variant with a caller-supplied context.
                    /// </summary>
                    public Ice.AsyncResult begin_getUser(System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        return begin_getUser(ctx__, true, false, cb__, cookie__);
                    }
    
                    /// <summary>
                    /// Waits for the getUser reply, wraps any user exception, and reads the UserNB
                    /// through a patcher as the chooseHero path does.
                    /// </summary>
                    public UserNB end_getUser(Ice.AsyncResult r__)
                    {
                        IceInternal.OutgoingAsync outAsync__ = IceInternal.OutgoingAsync.check(r__, this, __getUser_name);
                        try
                        {
                            if(!outAsync__.wait())
                            {
                                try
                                {
                                    outAsync__.throwUserException();
                                }
                                catch(Ice.UserException ex__)
                                {
                                    throw new Ice.UnknownUserException(ex__.ice_name(), ex__);
                                }
                            }
                            IceInternal.BasicStream is__ = outAsync__.startReadParams();
                            IceInternal.ParamPatcher<UserNB> ret__Patcher = new IceInternal.ParamPatcher<UserNB>(UserNB.ice_staticId());
                            is__.readObject(ret__Patcher);
                            is__.readPendingObjects();
                            outAsync__.endReadParams();
                            UserNB ret__ = ret__Patcher.value;
                            return ret__;
                        }
                        finally
                        {
                            outAsync__.cacheMessageBuffers();
                        }
                    }
    
                    /// <summary>
                    /// Core of every getUser call. The operation has no parameters, so
                    /// writeEmptyParams stands in for the start, write and end steps, but prepare
                    /// must still come before it and invoke after it.
                    /// </summary>
                    private Ice.AsyncResult<Callback_UserService_getUser> begin_getUser(System.Collections.Generic.Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        checkAsyncTwowayOnly__(__getUser_name);
                        IceInternal.TwowayOutgoingAsync<Callback_UserService_getUser> result__ = getTwowayOutgoingAsync<Callback_UserService_getUser>(__getUser_name, new IceInternal.ProxyTwowayCallback<Callback_UserService_getUser>(getUser_completed__), cookie__);
                        if(cb__ != null)
                        {
                            result__.whenCompletedWithAsyncCallback(cb__);
                        }
                        try
                        {
                            result__.prepare(__getUser_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                            result__.writeEmptyParams();
                            result__.invoke();
                        }
                        catch(Ice.Exception ex__)
                        {
                            result__.abort(ex__);
                        }
                        return result__;
                    }
    
                    /// <summary>
                    /// Typed-callback adapter for getUser with the same exception-then-return,
                    /// success-then-cb__ order as the other adapters.
                    /// </summary>
                    private void getUser_completed__(Ice.AsyncResult r__, Callback_UserService_getUser cb__, Ice.ExceptionCallback excb__)
                    {
                        UserNB ret__;
                        try
                        {
                            ret__ = end_getUser(r__);
                        }
                        catch(Ice.Exception ex__)
                        {
                            if(excb__ != null)
                            {
                                excb__(ex__);
                            }
                            return;
                        }
                        if(cb__ != null)
                        {
                            cb__(ret__);
                        }
                    }
    

                    /// <summary>
                    /// Starts ping without context or callback; end_ping later returns the string
                    /// reply.
                    /// </summary>
                    public Ice.AsyncResult<Callback_UserService_ping> begin_ping(string a)
                    {
                        return begin_ping(a, null, false, false, null, null);
                    }
    
                    /// <summary>
                    /// Asynchronous ping with a caller-supplied context.
                    /// </summary>
                    public Ice.AsyncResult<Callback_UserService_ping> begin_ping(string a, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        return begin_ping(a, ctx__, true, false, null, null);
                    }
    
                    /// <summary>
                    /// Plain AsyncCallback variant of ping.
                    /// </summary>
                    public Ice.AsyncResult begin_ping(string a, Ice.AsyncCallback cb__, object cookie__)
                    {
                        return begin_ping(a, null, false, false, cb__, cookie__);
                    }
    
                    /// <summary>
                    /// Plain AsyncCallback variant of ping with a caller-supplied context.
                    /// </summary>
                    public Ice.AsyncResult begin_ping(string a, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        return begin_ping(a, ctx__, true, false, cb__, cookie__);
                    }
    
                    /// <summary>
                    /// Waits for the ping reply and wraps any user exception. A string needs no
                    /// patcher, so the reply is read straight from the stream between
                    /// startReadParams and endReadParams.
                    /// </summary>
                    public string end_ping(Ice.AsyncResult r__)
                    {
                        IceInternal.OutgoingAsync outAsync__ = IceInternal.OutgoingAsync.check(r__, this, __ping_name);
                        try
                        {
                            if(!outAsync__.wait())
                            {
                                try
                                {
                                    outAsync__.throwUserException();
                                }
                                catch(Ice.UserException ex__)
                                {
                                    throw new Ice.UnknownUserException(ex__.ice_name(), ex__);
                                }
                            }
                            IceInternal.BasicStream is__ = outAsync__.startReadParams();
                            string ret__;
                            ret__ = is__.readString();
                            outAsync__.endReadParams();
                            return ret__;
                        }
                        finally
                        {
                            outAsync__.cacheMessageBuffers();
                        }
                    }
    
                    /// <summary>
                    /// Core of every ping call; a is written as one string parameter, and failures
                    /// during sending are kept in the result for end_ping.
                    /// </summary>
                    private Ice.AsyncResult<Callback_UserService_ping> begin_ping(string a, System.Collections.Generic.Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        checkAsyncTwowayOnly__(__ping_name);
                        IceInternal.TwowayOutgoingAsync<Callback_UserService_ping> result__ = getTwowayOutgoingAsync<Callback_UserService_ping>(__ping_name, new IceInternal.ProxyTwowayCallback<Callback_UserService_ping>(ping_completed__), cookie__);
                        if(cb__ != null)
                        {
                            result__.whenCompletedWithAsyncCallback(cb__);
                        }
                        try
                        {
                            result__.prepare(__ping_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                            IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                            os__.writeString(a);
                            result__.endWriteParams();
                            result__.invoke();
                        }
                        catch(Ice.Exception ex__)
                        {
                            result__.abort(ex__);
                        }
                        return result__;
                    }
    
                    /// <summary>
                    /// Typed-callback adapter for ping: end_ping's string goes to cb__, an
                    /// Ice.Exception goes to excb__.
                    /// </summary>
                    private void ping_completed__(Ice.AsyncResult r__, Callback_UserService_ping cb__, Ice.ExceptionCallback excb__)
                    {
                        string ret__;
                        try
                        {
                            ret__ = end_ping(r__);
                        }
                        catch(Ice.Exception ex__)
                        {
                            if(excb__ != null)
                            {
                                excb__(ex__);
                            }
                            return;
                        }
                        if(cb__ != null)
                        {
                            cb__(ret__);
                        }
                    }
    

                    /// <summary>
                    /// Starts rename without context or callback.
                    /// </summary>
                    public Ice.AsyncResult<Callback_UserService_rename> begin_rename(string newName)
                    {
                        return begin_rename(newName, null, false, false, null, null);
                    }
    
                    /// <summary>
                    /// Asynchronous rename with a caller-supplied context.
                    /// </summary>
                    public Ice.AsyncResult<Callback_UserService_rename> begin_rename(string newName, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        return begin_rename(newName, ctx__, true, false, null, null);
                    }
    
                    /// <summary>
                    /// Plain AsyncCallback variant of rename; the callback must call end_rename,
                    /// which can throw NameExistException.
                    /// </summary>
                    public Ice.AsyncResult begin_rename(string newName, Ice.AsyncCallback cb__, object cookie__)
                    {
                        return begin_rename(newName, null, false, false, cb__, cookie__);
                    }
    
                    /// <summary>
                    /// Plain AsyncCallback variant with a caller-supplied context.
                    /// </summary>
                    public Ice.AsyncResult begin_rename(string newName, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        return begin_rename(newName, ctx__, true, false, cb__, cookie__);
                    }
    
                    /// <summary>
                    /// Unlike the other end methods, this one lets NameExistException through: its
                    /// catch comes first and rethrows the same exception, so it is not turned into
                    /// UnknownUserException, while any other user exception is still wrapped. Keep
                    /// the specific clause ahead of the general Ice.UserException clause.
                    /// </summary>
                    public string end_rename(Ice.AsyncResult r__)
                    {
                        IceInternal.OutgoingAsync outAsync__ = IceInternal.OutgoingAsync.check(r__, this, __rename_name);
                        try
                        {
                            if(!outAsync__.wait())
                            {
                                try
                                {
                                    outAsync__.throwUserException();
                                }
                                catch(NameExistException)
                                {
                                    throw;
                                }
                                catch(Ice.UserException ex__)
                                {
                                    throw new Ice.UnknownUserException(ex__.ice_name(), ex__);
                                }
                            }
                            IceInternal.BasicStream is__ = outAsync__.startReadParams();
                            string ret__;
                            ret__ = is__.readString();
                            outAsync__.endReadParams();
                            return ret__;
                        }
                        finally
                        {
                            outAsync__.cacheMessageBuffers();
                        }
                    }
    
                    /// <summary>
                    /// Core of every rename call; newName is written as one string parameter, and
                    /// prepare, marshalling and invoke failures are stored with abort.
                    /// </summary>
                    private Ice.AsyncResult<Callback_UserService_rename> begin_rename(string newName, System.Collections.Generic.Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        checkAsyncTwowayOnly__(__rename_name);
                        IceInternal.TwowayOutgoingAsync<Callback_UserService_rename> result__ = getTwowayOutgoingAsync<Callback_UserService_rename>(__rename_name, new IceInternal.ProxyTwowayCallback<Callback_UserService_rename>(rename_completed__), cookie__);
                        if(cb__ != null)
                        {
                            result__.whenCompletedWithAsyncCallback(cb__);
                        }
                        try
                        {
                            result__.prepare(__rename_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                            IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                            os__.writeString(newName);
                            result__.endWriteParams();
                            result__.invoke();
                        }
                        catch(Ice.Exception ex__)
                        {
                            result__.abort(ex__);
                        }
                        return result__;
                    }
    
                    /// <summary>
                    /// Typed-callback adapter for rename: whatever Ice.Exception end_rename throws
                    /// goes to excb__, and the returned string goes to cb__ on success.
                    /// </summary>
                    private void rename_completed__(Ice.AsyncResult r__, Callback_UserService_rename cb__, Ice.ExceptionCallback excb__)
                    {
                        string ret__;
                        try
                        {
                            ret__ = end_rename(r__);
                        }
                        catch(Ice.Exception ex__)
                        {
                            if(excb__ != null)
                            {
                                excb__(ex__);
                            }
                            return;
                        }
                        if(cb__ != null)
                        {
                            cb__(ret__);
                        }
                    }
    

                    /// <summary>
                    /// Starts uploadHeadJpg without context or callback.
                    /// </summary>
                    public Ice.AsyncResult<Callback_UserService_uploadHeadJpg> begin_uploadHeadJpg(byte[] bytes)
                    {
                        return begin_uploadHeadJpg(bytes, null, false, false, null, null);
                    }
    
                    /// <summary>
                    /// Asynchronous upload with a caller-supplied context.
                    /// </summary>
                    public Ice.AsyncResult<Callback_UserService_uploadHeadJpg> begin_uploadHeadJpg(byte[] bytes, System.Collections.Generic.Dictionary<string, string> ctx__)
                    {
                        return begin_uploadHeadJpg(bytes, ctx__, true, false, null, null);
                    }
    
                    /// <summary>
                    /// Plain AsyncCallback variant of the upload.
                    /// </summary>
                    public Ice.AsyncResult begin_uploadHeadJpg(byte[] bytes, Ice.AsyncCallback cb__, object cookie__)
                    {
                        return begin_uploadHeadJpg(bytes, null, false, false, cb__, cookie__);
                    }
    
                    /// <summary>
                    /// Plain AsyncCallback variant with a caller-supplied context.
                    /// </summary>
                    public Ice.AsyncResult begin_uploadHeadJpg(byte[] bytes, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        return begin_uploadHeadJpg(bytes, ctx__, true, false, cb__, cookie__);
                    }
    
                    /// <summary>
                    /// Waits for the upload reply, wraps any user exception, and reads the returned
                    /// string directly from the stream.
                    /// </summary>
                    public string end_uploadHeadJpg(Ice.AsyncResult r__)
                    {
                        IceInternal.OutgoingAsync outAsync__ = IceInternal.OutgoingAsync.check(r__, this, __uploadHeadJpg_name);
                        try
                        {
                            if(!outAsync__.wait())
                            {
                                try
                                {
                                    outAsync__.throwUserException();
                                }
                                catch(Ice.UserException ex__)
                                {
                                    throw new Ice.UnknownUserException(ex__.ice_name(), ex__);
                                }
                            }
                            IceInternal.BasicStream is__ = outAsync__.startReadParams();
                            string ret__;
                            ret__ = is__.readString();
                            outAsync__.endReadParams();
                            return ret__;
                        }
                        finally
                        {
                            outAsync__.cacheMessageBuffers();
                        }
                    }
    
                    /// <summary>
                    /// Core of every upload. Ice.ByteSeqHelper.write puts the array into the
                    /// parameter block as one sequence, so the full array sits in the request
                    /// buffer before invoke and large arrays cost memory for their whole length.
                    /// </summary>
                    private Ice.AsyncResult<Callback_UserService_uploadHeadJpg> begin_uploadHeadJpg(byte[] bytes, System.Collections.Generic.Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
                    {
                        checkAsyncTwowayOnly__(__uploadHeadJpg_name);
                        IceInternal.TwowayOutgoingAsync<Callback_UserService_uploadHeadJpg> result__ = getTwowayOutgoingAsync<Callback_UserService_uploadHeadJpg>(__uploadHeadJpg_name, new IceInternal.ProxyTwowayCallback<Callback_UserService_uploadHeadJpg>(uploadHeadJpg_completed__), cookie__);
                        if(cb__ != null)
                        {
                            result__.whenCompletedWithAsyncCallback(cb__);
                        }
                        try
                        {
                            result__.prepare(__uploadHeadJpg_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                            IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                            Ice.ByteSeqHelper.write(os__, bytes);
                            result__.endWriteParams();
                            result__.invoke();
                        }
                        catch(Ice.Exception ex__)
                        {
                            result__.abort(ex__);
                        }
                        return result__;
                    }
    
                    /// <summary>
                    /// Typed-callback adapter for uploadHeadJpg, with exceptions routed to excb__
                    /// and the string result to cb__.
                    /// </summary>
                    private void uploadHeadJpg_completed__(Ice.AsyncResult r__, Callback_UserService_uploadHeadJpg cb__, Ice.ExceptionCallback excb__)
                    {
                        string ret__;
                        try
                        {
                            ret__ = end_uploadHeadJpg(r__);
                        }
                        catch(Ice.Exception ex__)
                        {
                            if(excb__ != null)
                            {
                                excb__(ex__);
                            }
                            return;
                        }
                        if(cb__ != null)
                        {
                            cb__(ret__);
                        }
                    }
                    #endregion
    
                    /// <summary>
                    /// Checked cast with a remote check. A null b gives null, and a proxy that
                    /// already has this type is returned as is with no request. Otherwise ice_isA
                    /// asks the server whether the object has the UserService type id; on yes b is
                    /// copied into a new helper, on no the result is null. Errors from ice_isA,
                    /// such as a failed connection, propagate to the caller.
                    /// </summary>
                    public static UserServicePrx checkedCast(Ice.ObjectPrx b)
                    {
                        if(b == null)
                        {
                            return null;
                        }
                        UserServicePrx d = b as UserServicePrx;
                        if(d == null && b.ice_isA(ice_staticId()))
                        {
                            UserServicePrxHelper h = new UserServicePrxHelper();
                            h.copyFrom__(b);
                            d = h;
                        }
                        return d;
                    }
    
                    /// <summary>
                    /// Same as the one-argument checked cast, but ctx goes along with the ice_isA
                    /// request.
                    /// </summary>
                    public static UserServicePrx checkedCast(Ice.ObjectPrx b, System.Collections.Generic.Dictionary<string, string> ctx)
                    {
                        if(b == null)
                        {
                            return null;
                        }
                        UserServicePrx d = b as UserServicePrx;
                        if(d == null && b.ice_isA(ice_staticId(), ctx))
                        {
                            UserServicePrxHelper h = new UserServicePrxHelper();
                            h.copyFrom__(b);
                            d = h;
                        }
                        return d;
                    }
    
                    /// <summary>
                    /// Facet form: it always asks the server, even when b already has this type,
                    /// because b.ice_facet(f) yields a different proxy. A missing facet is
                    /// swallowed and ends in null, as does a negative ice_isA answer; other
                    /// exceptions propagate.
                    /// </summary>
                    public static UserServicePrx checkedCast(Ice.ObjectPrx b, string f)
                    {
                        if(b != null)
                        {
                            Ice.ObjectPrx bb = b.ice_facet(f);
                            try
                            {
                                if(bb.ice_isA(ice_staticId()))
                                {
                                    UserServicePrxHelper h = new UserServicePrxHelper();
                                    h.copyFrom__(bb);
                                    return h;
                                }
                            }
                            catch(Ice.FacetNotExistException)
                            {
                            }
                        }
                        return null;
                    }
    
                    /// <summary>
                    /// Facet form that also sends ctx with the ice_isA request; null b, a missing
                    /// facet and a negative answer all give null.
                    /// </summary>
                    public static UserServicePrx checkedCast(Ice.ObjectPrx b, string f, System.Collections.Generic.Dictionary<string, string> ctx)
                    {
                        if(b != null)
                        {
                            Ice.ObjectPrx bb = b.ice_facet(f);
                            try
                            {
                                if(bb.ice_isA(ice_staticId(), ctx))
                                {
                                    UserServicePrxHelper h = new UserServicePrxHelper();
                                    h.copyFrom__(bb);
                                    return h;
                                }
                            }
                            catch(Ice.FacetNotExistException)
                            {
                            }
                        }
                        return null;
                    }
    
                    /// <summary>
                    /// No remote check: an existing UserServicePrx is returned as is and anything
                    /// else is wrapped without asking the server, so a wrong type only shows when
                    /// an operation is called.
                    /// </summary>
                    public static UserServicePrx uncheckedCast(Ice.ObjectPrx b)
                    {
                        if(b == null)
                        {
                            return null;
                        }
                        UserServicePrx d = b as UserServicePrx;
                        if(d == null)
                        {
                            UserServicePrxHelper h = new UserServicePrxHelper();
                            h.copyFrom__(b);
                            d = h;
                        }
                        return d;
                    }
    
                    /// <summary>
                    /// Facet form without a check: every non-null b gets a new helper for
                    /// b.ice_facet(f), and a null b gives null.
                    /// </summary>
                    public static UserServicePrx uncheckedCast(Ice.ObjectPrx b, string f)
                    {
                        UserServicePrxHelper h = null;
                        if(b != null)
                        {
                            Ice.ObjectPrx bb = b.ice_facet(f);
                            h = new UserServicePrxHelper();
                            h.copyFrom__(bb);
                        }
                        return h;
                    }
    
                    /// <summary>
                    /// Returns the second entry of ids__, the UserService type id that the checked
                    /// casts pass to ice_isA.
                    /// </summary>
                    public static string ice_staticId()
                    {
                        return ids__[1];
                    }
                    
                    /// <summary>
                    /// Writes v__ into the stream as a proxy reference; read__ is its counterpart.
                    /// </summary>
                    public static void write__(IceInternal.BasicStream os__, UserServicePrx v__)
                    {
                        os__.writeProxy(v__);
                    }
    
                    /// <summary>
                    /// Reads a proxy and wraps a non-null one in a new helper with no remote type
                    /// check, as uncheckedCast does; a null proxy in the stream gives null.
                    /// </summary>
                    public static UserServicePrx read__(IceInternal.BasicStream is__)
                    {
                        Ice.ObjectPrx proxy = is__.readProxy();
                        if(proxy != null)
                        {
                            UserServicePrxHelper result = new UserServicePrxHelper();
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
#pragma warning restore 1591
