namespace net.telnomex.app
{
    using net.telnomex.app.rpc;
    using System;
    using System.Runtime.InteropServices;

}

namespace net.telnomex.app.rpc
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface AMD_MatchService_join : Ice.AMDCallback
    {
        void ice_response();
    }

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface AMD_MatchService_joinRoom : Ice.AMDCallback
    {
        void ice_response();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface AMD_MatchService_follow : Ice.AMDCallback
    {
        void ice_response();
    }

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface AMD_MatchService_commit : Ice.AMDCallback
    {
        void ice_response();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface MatchServiceOperationsNC_
    {
        void join_async(AMD_MatchService_join cb__, SessionNB session);

        void joinRoom_async(AMD_MatchService_joinRoom cb__, SessionNB session, int roomID);

        void follow_async(AMD_MatchService_follow cb__, SessionNB session, string userID);

        void commit_async(AMD_MatchService_commit cb__, SessionNB session, BattleNB battle);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface MatchServiceOperations_
    {
        void join_async(AMD_MatchService_join cb__, SessionNB session, Ice.Current current__);

        void joinRoom_async(AMD_MatchService_joinRoom cb__, SessionNB session, int roomID, Ice.Current current__);

        void follow_async(AMD_MatchService_follow cb__, SessionNB session, string userID, Ice.Current current__);

        void commit_async(AMD_MatchService_commit cb__, SessionNB session, BattleNB battle, Ice.Current current__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_MatchService_join();
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_MatchService_joinRoom();

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_MatchService_follow();

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_MatchService_commit();

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface MatchServicePrx : Ice.ObjectPrx
    {
        void join(SessionNB session);

        void join(SessionNB session, System.Collections.Generic.Dictionary<string, string> ctx__);
        Ice.AsyncResult<Callback_MatchService_join> begin_join(SessionNB session);

        Ice.AsyncResult<Callback_MatchService_join> begin_join(SessionNB session, System.Collections.Generic.Dictionary<string, string> ctx__);

        Ice.AsyncResult begin_join(SessionNB session, Ice.AsyncCallback cb__, object cookie__);

        Ice.AsyncResult begin_join(SessionNB session, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);

        void end_join(Ice.AsyncResult r__);

        void joinRoom(SessionNB session, int roomID);

        void joinRoom(SessionNB session, int roomID, System.Collections.Generic.Dictionary<string, string> ctx__);
        Ice.AsyncResult<Callback_MatchService_joinRoom> begin_joinRoom(SessionNB session, int roomID);

        Ice.AsyncResult<Callback_MatchService_joinRoom> begin_joinRoom(SessionNB session, int roomID, System.Collections.Generic.Dictionary<string, string> ctx__);

        Ice.AsyncResult begin_joinRoom(SessionNB session, int roomID, Ice.AsyncCallback cb__, object cookie__);

        Ice.AsyncResult begin_joinRoom(SessionNB session, int roomID, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);

        void end_joinRoom(Ice.AsyncResult r__);

        void follow(SessionNB session, string userID);

        void follow(SessionNB session, string userID, System.Collections.Generic.Dictionary<string, string> ctx__);
        Ice.AsyncResult<Callback_MatchService_follow> begin_follow(SessionNB session, string userID);

        Ice.AsyncResult<Callback_MatchService_follow> begin_follow(SessionNB session, string userID, System.Collections.Generic.Dictionary<string, string> ctx__);

        Ice.AsyncResult begin_follow(SessionNB session, string userID, Ice.AsyncCallback cb__, object cookie__);

        Ice.AsyncResult begin_follow(SessionNB session, string userID, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);

        void end_follow(Ice.AsyncResult r__);

        void commit(SessionNB session, BattleNB battle);

        void commit(SessionNB session, BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__);
        Ice.AsyncResult<Callback_MatchService_commit> begin_commit(SessionNB session, BattleNB battle);

        Ice.AsyncResult<Callback_MatchService_commit> begin_commit(SessionNB session, BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__);

        Ice.AsyncResult begin_commit(SessionNB session, BattleNB battle, Ice.AsyncCallback cb__, object cookie__);

        Ice.AsyncResult begin_commit(SessionNB session, BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);

        void end_commit(Ice.AsyncResult r__);
    }
}
