#pragma warning disable 1591

namespace net.telnomex.app.rpc
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public sealed class MatchServicePrxHelper : Ice.ObjectPrxHelperBase, Ice.ObjectPrx, MatchServicePrx
    {
        private const string __commit_name = "commit";
        private const string __follow_name = "follow";
        private const string __join_name = "join";
        private const string __joinRoom_name = "joinRoom";
        public MatchServicePrxHelper()
        {
        }
        
        public static readonly string[] ids__ = new string[]
        {
            "::Ice::Object",
            "::net::telnomex::app::rpc::MatchService"
        };
        
        public void commit(SessionNB session, BattleNB battle)
        {
            commit(session, battle, null, false);
        }
        
        public void commit(SessionNB session, BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            commit(session, battle, ctx__, true);
        }
        
        private void commit(SessionNB session, BattleNB battle, System.Collections.Generic.Dictionary<string, string> context__, bool explicitCtx__)
        {
            end_commit(begin_commit(session, battle, context__, explicitCtx__, true, null, null));
        }
        
        public void follow(SessionNB session, string userID)
        {
            follow(session, userID, null, false);
        }
        
        public void follow(SessionNB session, string userID, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            follow(session, userID, ctx__, true);
        }
        
        private void follow(SessionNB session, string userID, System.Collections.Generic.Dictionary<string, string> context__, bool explicitCtx__)
        {
            end_follow(begin_follow(session, userID, context__, explicitCtx__, true, null, null));
        }
        
        public void join(SessionNB session)
        {
            join(session, null, false);
        }
        
        public void join(SessionNB session, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            join(session, ctx__, true);
        }
        
        private void join(SessionNB session, System.Collections.Generic.Dictionary<string, string> context__, bool explicitCtx__)
        {
            end_join(begin_join(session, context__, explicitCtx__, true, null, null));
        }
        
        public void joinRoom(SessionNB session, int roomID)
        {
            joinRoom(session, roomID, null, false);
        }
        
        public void joinRoom(SessionNB session, int roomID, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            joinRoom(session, roomID, ctx__, true);
        }
        
        private void joinRoom(SessionNB session, int roomID, System.Collections.Generic.Dictionary<string, string> context__, bool explicitCtx__)
        {
            end_joinRoom(begin_joinRoom(session, roomID, context__, explicitCtx__, true, null, null));
        }
        
        public Ice.AsyncResult<Callback_MatchService_commit> begin_commit(SessionNB session, BattleNB battle)
        {
            return begin_commit(session, battle, null, false, false, null, null);
        }
        
        public Ice.AsyncResult<Callback_MatchService_commit> begin_commit(SessionNB session, BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            return begin_commit(session, battle, ctx__, true, false, null, null);
        }
        
        public Ice.AsyncResult begin_commit(SessionNB session, BattleNB battle, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_commit(session, battle, null, false, false, cb__, cookie__);
        }
        
        public Ice.AsyncResult begin_commit(SessionNB session, BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_commit(session, battle, ctx__, true, false, cb__, cookie__);
        }
        
        public void end_commit(Ice.AsyncResult r__)
        {
            end__(r__, __commit_name);
        }
        
        private Ice.AsyncResult<Callback_MatchService_commit> begin_commit(SessionNB session, BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
        {
            IceInternal.OnewayOutgoingAsync<Callback_MatchService_commit> result__ = getOnewayOutgoingAsync<Callback_MatchService_commit>(__commit_name, commit_completed__, cookie__);
            if(cb__ != null)
            {
                result__.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                result__.prepare(__commit_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                SessionNB.write__(os__, session);
                BattleNB.write__(os__, battle);
                os__.writePendingObjects();
                result__.endWriteParams();
                result__.invoke();
            }
            catch(Ice.Exception ex_)
            {
                result__.abort(ex_);
            }
            return result__;
        }
        
        private void commit_completed__(Callback_MatchService_commit cb__)
        {
            if(cb__ != null)
            {
                cb__.Invoke();
            }
        }
        
        public Ice.AsyncResult<Callback_MatchService_follow> begin_follow(SessionNB session, string userID)
        {
            return begin_follow(session, userID, null, false, false, null, null);
        }
        
        public Ice.AsyncResult<Callback_MatchService_follow> begin_follow(SessionNB session, string userID, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            return begin_follow(session, userID, ctx__, true, false, null, null);
        }
        
        public Ice.AsyncResult begin_follow(SessionNB session, string userID, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_follow(session, userID, null, false, false, cb__, cookie__);
        }
        
        public Ice.AsyncResult begin_follow(SessionNB session, string userID, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_follow(session, userID, ctx__, true, false, cb__, cookie__);
        }
        
        public void end_follow(Ice.AsyncResult r__)
        {
            end__(r__, __follow_name);
        }
        
        private Ice.AsyncResult<Callback_MatchService_follow> begin_follow(SessionNB session, string userID, System.Collections.Generic.Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
        {
            IceInternal.OnewayOutgoingAsync<Callback_MatchService_follow> result__ = getOnewayOutgoingAsync<Callback_MatchService_follow>(__follow_name, follow_completed__, cookie__);
            if(cb__ != null)
            {
                result__.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                result__.prepare(__follow_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                SessionNB.write__(os__, session);
                os__.writeString(userID);
                os__.writePendingObjects();
                result__.endWriteParams();
                result__.invoke();
            }
            catch(Ice.Exception ex_)
            {
                result__.abort(ex_);
            }
            return result__;
        }
        
        private void follow_completed__(Callback_MatchService_follow cb__)
        {
            if(cb__ != null)
            {
                cb__.Invoke();
            }
        }
        
        public Ice.AsyncResult<Callback_MatchService_join> begin_join(SessionNB session)
        {
            return begin_join(session, null, false, false, null, null);
        }
        
        public Ice.AsyncResult<Callback_MatchService_join> begin_join(SessionNB session, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            return begin_join(session, ctx__, true, false, null, null);
        }
        
        public Ice.AsyncResult begin_join(SessionNB session, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_join(session, null, false, false, cb__, cookie__);
        }
        
        public Ice.AsyncResult begin_join(SessionNB session, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_join(session, ctx__, true, false, cb__, cookie__);
        }
        
        public void end_join(Ice.AsyncResult r__)
        {
            end__(r__, __join_name);
        }
        
        private Ice.AsyncResult<Callback_MatchService_join> begin_join(SessionNB session, System.Collections.Generic.Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
        {
            IceInternal.OnewayOutgoingAsync<Callback_MatchService_join> result__ = getOnewayOutgoingAsync<Callback_MatchService_join>(__join_name, join_completed__, cookie__);
            if(cb__ != null)
            {
                result__.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                result__.prepare(__join_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                SessionNB.write__(os__, session);
                os__.writePendingObjects();
                result__.endWriteParams();
                result__.invoke();
            }
            catch(Ice.Exception ex_)
            {
                result__.abort(ex_);
            }
            return result__;
        }
        
        private void join_completed__(Callback_MatchService_join cb__)
        {
            if(cb__ != null)
            {
                cb__.Invoke();
            }
        }
        
        public Ice.AsyncResult<Callback_MatchService_joinRoom> begin_joinRoom(SessionNB session, int roomID)
        {
            return begin_joinRoom(session, roomID, null, false, false, null, null);
        }
        
        public Ice.AsyncResult<Callback_MatchService_joinRoom> begin_joinRoom(SessionNB session, int roomID, System.Collections.Generic.Dictionary<string, string> ctx__)
        {
            return begin_joinRoom(session, roomID, ctx__, true, false, null, null);
        }
        
        public Ice.AsyncResult begin_joinRoom(SessionNB session, int roomID, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_joinRoom(session, roomID, null, false, false, cb__, cookie__);
        }
        
        public Ice.AsyncResult begin_joinRoom(SessionNB session, int roomID, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__)
        {
            return begin_joinRoom(session, roomID, ctx__, true, false, cb__, cookie__);
        }
        
        public void end_joinRoom(Ice.AsyncResult r__)
        {
            end__(r__, __joinRoom_name);
        }
        
        private Ice.AsyncResult<Callback_MatchService_joinRoom> begin_joinRoom(SessionNB session, int roomID, System.Collections.Generic.Dictionary<string, string> ctx__, bool explicitContext__, bool synchronous__, Ice.AsyncCallback cb__, object cookie__)
        {
            IceInternal.OnewayOutgoingAsync<Callback_MatchService_joinRoom> result__ = getOnewayOutgoingAsync<Callback_MatchService_joinRoom>(__joinRoom_name, joinRoom_completed__, cookie__);
            if(cb__ != null)
            {
                result__.whenCompletedWithAsyncCallback(cb__);
            }
            try
            {
                result__.prepare(__joinRoom_name, Ice.OperationMode.Normal, ctx__, explicitContext__, synchronous__);
                IceInternal.BasicStream os__ = result__.startWriteParams(Ice.FormatType.DefaultFormat);
                SessionNB.write__(os__, session);
                os__.writeInt(roomID);
                os__.writePendingObjects();
                result__.endWriteParams();
                result__.invoke();
            }
            catch(Ice.Exception ex_)
            {
                result__.abort(ex_);
            }
            return result__;
        }
        
        private void joinRoom_completed__(Callback_MatchService_joinRoom cb__)
        {
            if(cb__ != null)
            {
                cb__.Invoke();
            }
        }
        
        public static MatchServicePrx checkedCast(Ice.ObjectPrx b)
        {
            if(b == null)
            {
                return null;
            }
            MatchServicePrx r = b as MatchServicePrx;
            if((r == null) && b.ice_isA(ice_staticId()))
            {
                MatchServicePrxHelper h = new MatchServicePrxHelper();
                h.copyFrom__(b);
                r = h;
            }
            return r;
        }
        
        public static MatchServicePrx checkedCast(Ice.ObjectPrx b, System.Collections.Generic.Dictionary<string, string> ctx)
        {
            if(b == null)
            {
                return null;
            }
            MatchServicePrx r = b as MatchServicePrx;
            if((r == null) && b.ice_isA(ice_staticId(), ctx))
            {
                MatchServicePrxHelper h = new MatchServicePrxHelper();
                h.copyFrom__(b);
                r = h;
            }
            return r;
        }
        
        public static MatchServicePrx checkedCast(Ice.ObjectPrx b, string f)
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
                    MatchServicePrxHelper h = new MatchServicePrxHelper();
                    h.copyFrom__(bb);
                    return h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }
        
        public static MatchServicePrx checkedCast(Ice.ObjectPrx b, string f, System.Collections.Generic.Dictionary<string, string> ctx)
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
                    MatchServicePrxHelper h = new MatchServicePrxHelper();
                    h.copyFrom__(bb);
                    return h;
                }
            }
            catch(Ice.FacetNotExistException)
            {
            }
            return null;
        }
        
        public static MatchServicePrx uncheckedCast(Ice.ObjectPrx b)
        {
            if(b == null)
            {
                return null;
            }
            MatchServicePrx r = b as MatchServicePrx;
            if(r == null)
            {
                MatchServicePrxHelper h = new MatchServicePrxHelper();
                h.copyFrom__(b);
                r = h;
            }
            return r;
        }
        
        public static MatchServicePrx uncheckedCast(Ice.ObjectPrx b, string f)
        {
            if(b == null)
            {
                return null;
            }
            Ice.ObjectPrx bb = b.ice_facet(f);
            MatchServicePrxHelper h = new MatchServicePrxHelper();
            h.copyFrom__(bb);
            return h;
        }
        
        public static string ice_staticId()
        {
            return ids__[1];
        }
        
        public static void write__(IceInternal.BasicStream os__, MatchServicePrx v__)
        {
            os__.writeProxy(v__);
        }
        
        public static MatchServicePrx read__(IceInternal.BasicStream is__)
        {
            Ice.ObjectPrx proxy = is__.readProxy();
            if(proxy != null)
            {
                MatchServicePrxHelper result = new MatchServicePrxHelper();
                result.copyFrom__(proxy);
                return result;
            }
            return null;
        }
    }
}
