/*
 * Client-side Ice proxy for ShopService, with five twoway operations. buy, checkIn,
 * getAchievementReward and pay return a UserNB object, and getCPOrderId returns a string. Each
 * synchronous call first checks that the proxy can carry a reply. It then runs its private begin_
 * overload with the synchronous flag set and hands the result straight to the matching end_
 * method, so blocking and asynchronous calls share one marshalling path. The begin_ methods write
 * arguments and invoke. The end_ methods wait, turn failed replies into exceptions and decode the
 * return value. Static helpers cast a generic Ice.ObjectPrx to this type, checked against the
 * remote type id or not, and read__ and write__ move such proxies through a stream.
 */
#pragma warning disable 1591

namespace net.telnomex.app.rpc
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Auto generated proxy helper class for the Slice interface `<c>ShopService</c>`.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public sealed class ShopServicePrxHelper : Ice.ObjectPrxHelperBase, Ice.ObjectPrx, ShopServicePrx
    {
        /// <summary>
        /// Each name is used in four places for its operation: the twoway check, creating the
        /// request object, prepare, and OutgoingAsync.check in the end_ method.
        /// </summary>
        private const string __buy_name = @"buy";
    
        private const string __checkIn_name = @"checkIn";
    
        private const string __getAchievementReward_name = @"getAchievementReward";
    
        private const string __getCPOrderId_name = @"getCPOrderId";
    
        private const string __pay_name = @"pay";
    
        public
        ShopServicePrxHelper()
        {
        }
    
        /// <summary>
        /// ids__[1] is this interface's id, returned by ice_staticId and sent in ice_isA by
        /// checkedCast.
        /// </summary>
        public readonly static string[] ids__ = {
            @"::Ice::Object",
            @"::net::telnomex::app::rpc::ShopService"
        };
    
        public UserNB buy(int id, int num)
        {
            // A null context with explicitCtx false records that no context was given; the ctx
            // overload passes true even if its dictionary is null.
            return buy(id, num, null, false);
        }
    
        public UserNB buy(int id, int num, Dictionary<string, string> ctx__)
        {
            return buy(id, num, ctx__, true);
        }
    
        private UserNB buy(int id, int num, Dictionary<string, string> context__, bool explicitCtx__)
        {
            // The twoway check runs before any request is built, because buy returns a UserNB and
            // so needs a reply.
            checkTwowayOnly__(__buy_name);
            // synchronous is true, and end_buy either returns the decoded UserNB or throws the
            // failure recorded on the request.
            return end_buy(begin_buy(id, num, context__, explicitCtx__, true, null, null));
        }
    
        public UserNB checkIn()
        {
            return checkIn(null, false);
        }
    
        public UserNB checkIn(Dictionary<string, string> ctx__)
        {
            return checkIn(ctx__, true);
        }
    
        private UserNB checkIn(Dictionary<string, string> context__, bool explicitCtx__)
        {
            // checkIn takes no arguments but, like buy, returns a UserNB and needs a twoway reply.
            checkTwowayOnly__(__checkIn_name);
            return end_checkIn(begin_checkIn(context__, explicitCtx__, true, null, null));
        }
    
        public UserNB getAchievementReward(int id)
        {
            return getAchievementReward(id, null, false);
        }
    
        public UserNB getAchievementReward(int id, Dictionary<string, string> ctx__)
        {
            return getAchievementReward(id, ctx__, true);
        }
    
        private UserNB getAchievementReward(int id, Dictionary<string, string> context__, bool explicitCtx__)
        {
            // Same pattern, with the single int id as the only argument.
            checkTwowayOnly__(__getAchievementReward_name);
            return end_getAchievementReward(begin_getAchievementReward(id, context__, explicitCtx__, true, null, null));
        }
    
        public string getCPOrderId()
        {
            return getCPOrderId(null, false);
        }
    
        public string getCPOrderId(Dictionary<string, string> ctx__)
        {
            return getCPOrderId(ctx__, true);
        }
    
        private string getCPOrderId(Dictionary<string, string> context__, bool explicitCtx__)
        {
            // The check applies here too, since the result is a string read from the reply.
            checkTwowayOnly__(__getCPOrderId_name);
            return end_getCPOrderId(begin_getCPOrderId(context__, explicitCtx__, true, null, null));
        }
    
        public UserNB pay(int id, int num)
        {
            return pay(id, num, null, false);
        }
    
        public UserNB pay(int id, int num, Dictionary<string, string> ctx__)
        {
            return pay(id, num, ctx__, true);
        }
    
        private UserNB pay(int id, int num, Dictionary<string, string> context__, bool explicitCtx__)
        {
            // Same flow as buy: two ints out and a UserNB back, with AppExceptionNB passed through
            // by end_pay.
            checkTwowayOnly__(__pay_name);
            return end_pay(begin_pay(id, num, context__, explicitCtx__, true, null, null));
        }
    
        /// <summary>
        /// Overloads without a callback return the typed AsyncResult, on which typed callbacks can
        /// be attached. Overloads taking cb__ and cookie__ return a plain Ice.AsyncResult.
        /// </summary>
        public Ice.AsyncResult<Callback_ShopService_buy> begin_buy(int id, int num)
        {
            return begin_buy(id, num, null, false, false, null, null);
        }
    
        public Ice.AsyncResult<Callback_ShopService_buy> begin_buy(int id, int num, Dictionary<string, string> ctx__)
        {
            return begin_buy(id, num, ctx__, true, false, null, null);
        }
    
        public Ice.AsyncResult begin_buy(int id, int num, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_buy(id, num, null, false, false, cb__, cookie__);
        }
    
        public Ice.AsyncResult begin_buy(int id, int num, Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_buy(id, num, ctx__, true, false, cb__, cookie__);
        }
    
        public UserNB end_buy(Ice.AsyncResult r__)
        {
            // check receives r__, this proxy and the operation name, and yields the request object
            // whose reply is read below.
            IceInternal.OutgoingAsync outAsync__ = IceInternal.OutgoingAsync.check(r__, this, __buy_name);
            try
            {
                // A false result from wait() leads to throwUserException, which raises the user
                // exception carried in the reply.
                if(!outAsync__.wait())
                {
                    try
                    {
                        outAsync__.throwUserException();
                    }
                    catch(AppExceptionNB)
                    {
                        // AppExceptionNB is the one user exception buy lets through unchanged to
                        // the caller.
                        throw;
                    }
                    catch(Ice.UserException ex__)
                    {
                        // Any other user exception is wrapped in UnknownUserException carrying its
                        // Ice name. The caller therefore sees only AppExceptionNB or an Ice
                        // exception that is not a user exception.
                        throw new Ice.UnknownUserException(ex__.ice_name(), ex__);
                    }
                }
                IceInternal.BasicStream is__ = outAsync__.startReadParams();
                // UserNB is a class value. readObject registers this patcher, readPendingObjects
                // reads the instances that follow the parameters, and iPP__UserNB.value is read
                // only after both calls.
                IceInternal.ParamPatcher<UserNB> iPP__UserNB = new IceInternal.ParamPatcher<UserNB>(UserNB.ice_staticId());
                is__.readObject(iPP__UserNB);
                is__.readPendingObjects();
                outAsync__.endReadParams();
                UserNB ret__;
                ret__ = iPP__UserNB.value;
                return ret__;
            }
            finally
            {
                // Runs whether decoding succeeded or threw.
                outAsync__.cacheMessageBuffers();
            }
        }
    
        private Ice.AsyncResult<Callback_ShopService_buy> begin_buy(int id, int num, Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
        {
            // This check sits outside the try below, so its failure is thrown straight to the
            // caller instead of being stored on the result.
            checkAsyncTwowayOnly__(__buy_name);
            IceInternal.TwowayOutgoingAsync<Callback_ShopService_buy> result__ = getTwowayOutgoingAsync<Callback_ShopService_buy>(__buy_name, new IceInternal.ProxyTwowayCallback<Callback_ShopService_buy>(buy_completed__), cookie__);
            if(cb__ != null)
            {
                // The untyped callback is attached before invoke, so it is in place even if the
                // request completes during invoke.
                result__.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                result__.prepare(__buy_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                // id is written before num, and the server must read them in the same order; for
                // example, buy(7, 3) sends 7 then 3.
                os__.writeInt(id);
                os__.writeInt(num);
                result__.endWriteParams();
                result__.invoke();
            }
            catch(Ice.Exception ex__)
            {
                // Ice exceptions from prepare, writing or invoke are recorded on the result and
                // surface later through end_buy or the exception callback; exceptions of other
                // types propagate.
                result__.abort(ex__);
            }
            return result__;
        }
    
        /// <summary>
        /// Completion handler for typed callbacks. It reruns end_buy to decode the reply, which
        /// also raises any recorded failure.
        /// </summary>
        private void buy_completed__(Ice.AsyncResult r__, Callback_ShopService_buy cb__, Ice.ExceptionCallback excb__)
        {
            UserNB ret__ = default(UserNB);
            try
            {
                ret__ = end_buy(r__);
            }
            catch(Ice.Exception ex)
            {
                if(excb__ != null)
                {
                    // On an Ice exception only the exception callback runs, and the exception is
                    // dropped if none was given; the success callback is skipped.
                    excb__(ex);
                }
                return;
            }
            if(cb__ != null)
            {
                // The decoded UserNB, which may be null, reaches cb__ only when end_buy returned
                // normally.
                cb__(ret__);
            }
        }
    
        public Ice.AsyncResult<Callback_ShopService_checkIn> begin_checkIn()
        {
            return begin_checkIn(null, false, false, null, null);
        }
    
        public Ice.AsyncResult<Callback_ShopService_checkIn> begin_checkIn(Dictionary<string, string> ctx__)
        {
            return begin_checkIn(ctx__, true, false, null, null);
        }
    
        public Ice.AsyncResult begin_checkIn(Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_checkIn(null, false, false, cb__, cookie__);
        }
    
        public Ice.AsyncResult begin_checkIn(Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_checkIn(ctx__, true, false, cb__, cookie__);
        }
    
        public UserNB end_checkIn(Ice.AsyncResult r__)
        {
            IceInternal.OutgoingAsync outAsync__ = IceInternal.OutgoingAsync.check(r__, this, __checkIn_name);
            try
            {
                // checkIn declares no user exceptions, so any user exception in the reply is
                // wrapped below.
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
                IceInternal.ParamPatcher<UserNB> iPP__UserNB = new IceInternal.ParamPatcher<UserNB>(UserNB.ice_staticId());
                // As in end_buy, the patcher's value is read only after readPendingObjects.
                is__.readObject(iPP__UserNB);
                is__.readPendingObjects();
                outAsync__.endReadParams();
                UserNB ret__;
                ret__ = iPP__UserNB.value;
                return ret__;
            }
            finally
            {
                outAsync__.cacheMessageBuffers();
            }
        }
    
        private Ice.AsyncResult<Callback_ShopService_checkIn> begin_checkIn(Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
        {
            checkAsyncTwowayOnly__(__checkIn_name);
            IceInternal.TwowayOutgoingAsync<Callback_ShopService_checkIn> result__ = getTwowayOutgoingAsync<Callback_ShopService_checkIn>(__checkIn_name, new IceInternal.ProxyTwowayCallback<Callback_ShopService_checkIn>(checkIn_completed__), cookie__);
            if(cb__ != null)
            {
                result__.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                result__.prepare(__checkIn_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                // With no arguments, writeEmptyParams takes the place of the
                // startWriteParams/endWriteParams pair.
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
        /// Same shape as buy_completed__: Ice failures go to excb__ if given, and success goes to
        /// cb__.
        /// </summary>
        private void checkIn_completed__(Ice.AsyncResult r__, Callback_ShopService_checkIn cb__, Ice.ExceptionCallback excb__)
        {
            UserNB ret__ = default(UserNB);
            try
            {
                ret__ = end_checkIn(r__);
            }
            catch(Ice.Exception ex)
            {
                if(excb__ != null)
                {
                    excb__(ex);
                }
                return;
            }
            if(cb__ != null)
            {
                cb__(ret__);
            }
        }
    
        public Ice.AsyncResult<Callback_ShopService_getAchievementReward> begin_getAchievementReward(int id)
        {
            return begin_getAchievementReward(id, null, false, false, null, null);
        }
    
        public Ice.AsyncResult<Callback_ShopService_getAchievementReward> begin_getAchievementReward(int id, Dictionary<string, string> ctx__)
        {
            return begin_getAchievementReward(id, ctx__, true, false, null, null);
        }
    
        public Ice.AsyncResult begin_getAchievementReward(int id, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_getAchievementReward(id, null, false, false, cb__, cookie__);
        }
    
        public Ice.AsyncResult begin_getAchievementReward(int id, Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_getAchievementReward(id, ctx__, true, false, cb__, cookie__);
        }
    
        public UserNB end_getAchievementReward(Ice.AsyncResult r__)
        {
            IceInternal.OutgoingAsync outAsync__ = IceInternal.OutgoingAsync.check(r__, this, __getAchievementReward_name);
            try
            {
                // getAchievementReward also declares no user exceptions, so each one becomes
                // UnknownUserException.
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
                IceInternal.ParamPatcher<UserNB> iPP__UserNB = new IceInternal.ParamPatcher<UserNB>(UserNB.ice_staticId());
                is__.readObject(iPP__UserNB);
                is__.readPendingObjects();
                outAsync__.endReadParams();
                UserNB ret__;
                ret__ = iPP__UserNB.value;
                return ret__;
            }
            finally
            {
                outAsync__.cacheMessageBuffers();
            }
        }
    
        private Ice.AsyncResult<Callback_ShopService_getAchievementReward> begin_getAchievementReward(int id, Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
        {
            checkAsyncTwowayOnly__(__getAchievementReward_name);
            IceInternal.TwowayOutgoingAsync<Callback_ShopService_getAchievementReward> result__ = getTwowayOutgoingAsync<Callback_ShopService_getAchievementReward>(__getAchievementReward_name, new IceInternal.ProxyTwowayCallback<Callback_ShopService_getAchievementReward>(getAchievementReward_completed__), cookie__);
            if(cb__ != null)
            {
                result__.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                result__.prepare(__getAchievementReward_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                // id is the only argument written.
                os__.writeInt(id);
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
        /// Routes the outcome of end_getAchievementReward to exactly one of the two callbacks, or
        /// to none if that callback is null.
        /// </summary>
        private void getAchievementReward_completed__(Ice.AsyncResult r__, Callback_ShopService_getAchievementReward cb__, Ice.ExceptionCallback excb__)
        {
            UserNB ret__ = default(UserNB);
            try
            {
                ret__ = end_getAchievementReward(r__);
            }
            catch(Ice.Exception ex)
            {
                if(excb__ != null)
                {
                    excb__(ex);
                }
                return;
            }
            if(cb__ != null)
            {
                cb__(ret__);
            }
        }
    
        public Ice.AsyncResult<Callback_ShopService_getCPOrderId> begin_getCPOrderId()
        {
            return begin_getCPOrderId(null, false, false, null, null);
        }
    
        public Ice.AsyncResult<Callback_ShopService_getCPOrderId> begin_getCPOrderId(Dictionary<string, string> ctx__)
        {
            return begin_getCPOrderId(ctx__, true, false, null, null);
        }
    
        public Ice.AsyncResult begin_getCPOrderId(Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_getCPOrderId(null, false, false, cb__, cookie__);
        }
    
        public Ice.AsyncResult begin_getCPOrderId(Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_getCPOrderId(ctx__, true, false, cb__, cookie__);
        }
    
        public string end_getCPOrderId(Ice.AsyncResult r__)
        {
            IceInternal.OutgoingAsync outAsync__ = IceInternal.OutgoingAsync.check(r__, this, __getCPOrderId_name);
            try
            {
                // No user exceptions are declared for getCPOrderId, so every one is wrapped.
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
                // The string is read directly from the reply, with no patcher or
                // readPendingObjects step because it is not a class value; endReadParams follows
                // the read.
                ret__ = is__.readString();
                outAsync__.endReadParams();
                return ret__;
            }
            finally
            {
                outAsync__.cacheMessageBuffers();
            }
        }
    
        private Ice.AsyncResult<Callback_ShopService_getCPOrderId> begin_getCPOrderId(Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
        {
            checkAsyncTwowayOnly__(__getCPOrderId_name);
            IceInternal.TwowayOutgoingAsync<Callback_ShopService_getCPOrderId> result__ = getTwowayOutgoingAsync<Callback_ShopService_getCPOrderId>(__getCPOrderId_name, new IceInternal.ProxyTwowayCallback<Callback_ShopService_getCPOrderId>(getCPOrderId_completed__), cookie__);
            if(cb__ != null)
            {
                result__.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                result__.prepare(__getCPOrderId_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                // getCPOrderId takes no arguments, so the parameters are written empty.
                result__.writeEmptyParams();
                result__.invoke();
            }
            catch(Ice.Exception ex__)
            {
                result__.abort(ex__);
            }
            return result__;
        }
    
        private void getCPOrderId_completed__(Ice.AsyncResult r__, Callback_ShopService_getCPOrderId cb__, Ice.ExceptionCallback excb__)
        {
            // ret__ starts as null but reaches cb__ only after end_getCPOrderId has assigned it,
            // because the catch returns early.
            string ret__ = default(string);
            try
            {
                ret__ = end_getCPOrderId(r__);
            }
            catch(Ice.Exception ex)
            {
                if(excb__ != null)
                {
                    excb__(ex);
                }
                return;
            }
            if(cb__ != null)
            {
                cb__(ret__);
            }
        }
    
        public Ice.AsyncResult<Callback_ShopService_pay> begin_pay(int id, int num)
        {
            return begin_pay(id, num, null, false, false, null, null);
        }
    
        public Ice.AsyncResult<Callback_ShopService_pay> begin_pay(int id, int num, Dictionary<string, string> ctx__)
        {
            return begin_pay(id, num, ctx__, true, false, null, null);
        }
    
        public Ice.AsyncResult begin_pay(int id, int num, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_pay(id, num, null, false, false, cb__, cookie__);
        }
    
        public Ice.AsyncResult begin_pay(int id, int num, Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_pay(id, num, ctx__, true, false, cb__, cookie__);
        }
    
        public UserNB end_pay(Ice.AsyncResult r__)
        {
            IceInternal.OutgoingAsync outAsync__ = IceInternal.OutgoingAsync.check(r__, this, __pay_name);
            try
            {
                if(!outAsync__.wait())
                {
                    try
                    {
                        outAsync__.throwUserException();
                    }
                    catch(AppExceptionNB)
                    {
                        throw;
                    }
                    catch(Ice.UserException ex__)
                    {
                        throw new Ice.UnknownUserException(ex__.ice_name(), ex__);
                    }
                }
                IceInternal.BasicStream is__ = outAsync__.startReadParams();
                // Patching order is the same as in end_buy: readObject, then readPendingObjects,
                // then the value is read.
                IceInternal.ParamPatcher<UserNB> iPP__UserNB = new IceInternal.ParamPatcher<UserNB>(UserNB.ice_staticId());
                is__.readObject(iPP__UserNB);
                is__.readPendingObjects();
                outAsync__.endReadParams();
                UserNB ret__;
                ret__ = iPP__UserNB.value;
                return ret__;
            }
            finally
            {
                outAsync__.cacheMessageBuffers();
            }
        }
    
        private Ice.AsyncResult<Callback_ShopService_pay> begin_pay(int id, int num, Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
        {
            checkAsyncTwowayOnly__(__pay_name);
            IceInternal.TwowayOutgoingAsync<Callback_ShopService_pay> result__ = getTwowayOutgoingAsync<Callback_ShopService_pay>(__pay_name, new IceInternal.ProxyTwowayCallback<Callback_ShopService_pay>(pay_completed__), cookie__);
            if(cb__ != null)
            {
                result__.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                result__.prepare(__pay_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                // Argument order is id then num, matching buy's wire layout.
                os__.writeInt(id);
                os__.writeInt(num);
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
        /// On success the decoded UserNB goes to cb__; on an Ice exception it goes to excb__ if
        /// set.
        /// </summary>
        private void pay_completed__(Ice.AsyncResult r__, Callback_ShopService_pay cb__, Ice.ExceptionCallback excb__)
        {
            UserNB ret__ = default(UserNB);
            try
            {
                ret__ = end_pay(r__);
            }
            catch(Ice.Exception ex)
            {
                if(excb__ != null)
                {
                    excb__(ex);
                }
                return;
            }
            if(cb__ != null)
            {
                cb__(ret__);
            }
        }
    
        /// <summary>
        /// A proxy that already implements ShopServicePrx is returned without a remote call.
        /// Otherwise ice_isA asks the remote object, and the result is null unless it reports this
        /// type.
        /// </summary>
        public static ShopServicePrx checkedCast(Ice.ObjectPrx b)
        {
            if(b == null)
            {
                return null;
            }
            ShopServicePrx r = b as ShopServicePrx;
            if(r == null && b.ice_isA(ice_staticId()))
            {
                ShopServicePrxHelper h = new ShopServicePrxHelper();
                h.copyFrom__(b);
                r = h;
            }
            return r;
        }
    
        /// <summary>
        /// Same as the overload above, with ctx sent on the ice_isA request.
        /// </summary>
        public static ShopServicePrx checkedCast(Ice.ObjectPrx b, Dictionary<string, string> ctx)
        {
            if(b == null)
            {
                return null;
            }
            ShopServicePrx r = b as ShopServicePrx;
            if(r == null && b.ice_isA(ice_staticId(), ctx))
            {
                ShopServicePrxHelper h = new ShopServicePrxHelper();
                h.copyFrom__(b);
                r = h;
            }
            return r;
        }
    
        /// <summary>
        /// The facet variant always builds a new helper from bb and never takes the as-cast
        /// shortcut. FacetNotExistException yields null, and other exceptions from ice_isA
        /// propagate.
        /// </summary>
        public static ShopServicePrx checkedCast(Ice.ObjectPrx b, string f)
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
                    ShopServicePrxHelper h = new ShopServicePrxHelper();
                    h.copyFrom__(bb);
                    return h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }
    
        public static ShopServicePrx checkedCast(Ice.ObjectPrx b, string f, Dictionary<string, string> ctx)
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
                    ShopServicePrxHelper h = new ShopServicePrxHelper();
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
        /// No remote call is made: any non-null proxy is wrapped, so a wrong target type shows up
        /// only when an operation is invoked.
        /// </summary>
        public static ShopServicePrx uncheckedCast(Ice.ObjectPrx b)
        {
            if(b == null)
            {
                return null;
            }
            ShopServicePrx r = b as ShopServicePrx;
            if(r == null)
            {
                ShopServicePrxHelper h = new ShopServicePrxHelper();
                h.copyFrom__(b);
                r = h;
            }
            return r;
        }
    
        /// <summary>
        /// A new helper is always created for the facet proxy, even when b is already a
        /// ShopServicePrx.
        /// </summary>
        public static ShopServicePrx uncheckedCast(Ice.ObjectPrx b, string f)
        {
            if(b == null)
            {
                return null;
            }
            Ice.ObjectPrx bb = b.ice_facet(f);
            ShopServicePrxHelper h = new ShopServicePrxHelper();
            h.copyFrom__(bb);
            return h;
        }
    
        public static string ice_staticId()
        {
            return ids__[1];
        }
        
        public static void write__(IceInternal.BasicStream os__, ShopServicePrx v__)
        {
            os__.writeProxy(v__);
        }
    
        /// <summary>
        /// A null proxy read from the stream yields null rather than an empty helper.
        /// </summary>
        public static ShopServicePrx read__(IceInternal.BasicStream is__)
        {
            Ice.ObjectPrx proxy = is__.readProxy();
            if(proxy != null)
            {
                ShopServicePrxHelper result = new ShopServicePrxHelper();
                result.copyFrom__(proxy);
                return result;
            }
            return null;
        }
    }
}
#pragma warning restore 1591
