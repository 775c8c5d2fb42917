namespace net.telnomex.app
{
    using net.telnomex.app.rpc;
    using System;
    using System.Runtime.InteropServices;

}

namespace net.telnomex.app.rpc
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface AMD_BattleService_uploadInput : Ice.AMDCallback
    {
        void ice_response();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface BattleServiceOperationsNC_
    {
        void uploadInput_async(AMD_BattleService_uploadInput cb__);

        void commit_async(AMD_BattleService_commit cb__, BattleNB battle);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface BattleServiceOperations_
    {
        void uploadInput_async(AMD_BattleService_uploadInput cb__, Ice.Current current__);

        void commit_async(AMD_BattleService_commit cb__, BattleNB battle, Ice.Current current__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_BattleService_uploadInput();

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface BattleServicePrx : Ice.ObjectPrx
    {
        void uploadInput();

        void uploadInput(System.Collections.Generic.Dictionary<string, string> ctx__);
        Ice.AsyncResult<Callback_BattleService_uploadInput> begin_uploadInput();

        Ice.AsyncResult<Callback_BattleService_uploadInput> begin_uploadInput(System.Collections.Generic.Dictionary<string, string> ctx__);

        Ice.AsyncResult begin_uploadInput(Ice.AsyncCallback cb__, object cookie__);

        Ice.AsyncResult begin_uploadInput(System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);

        void end_uploadInput(Ice.AsyncResult r__);

        BattleNB commit(BattleNB battle);

        BattleNB commit(BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__);
        Ice.AsyncResult<Callback_BattleService_commit> begin_commit(BattleNB battle);

        Ice.AsyncResult<Callback_BattleService_commit> begin_commit(BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__);

        Ice.AsyncResult begin_commit(BattleNB battle, Ice.AsyncCallback cb__, object cookie__);

        Ice.AsyncResult begin_commit(BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);

        BattleNB end_commit(Ice.AsyncResult r__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_BattleService_commit(BattleNB ret__);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_SessionService_destroy();

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_SessionService_ping();

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_SessionService_reload(UserNB ret__);

}
