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
    public interface AMD_MatchAdminService_load : Ice.AMDCallback
    {
        void ice_response(Ice.Optional<BattleNB> ret__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface MatchAdminServiceOperationsNC_
    {
        void load_async(AMD_MatchAdminService_load cb__, string userID);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface MatchAdminServiceOperations_
    {
        void load_async(AMD_MatchAdminService_load cb__, string userID, Ice.Current current__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_MatchAdminService_load(Ice.Optional<BattleNB> ret__);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface MatchAdminServicePrx : Ice.ObjectPrx
    {
        Ice.Optional<BattleNB> load(string userID);

        Ice.Optional<BattleNB> load(string userID, System.Collections.Generic.Dictionary<string, string> ctx__);
        Ice.AsyncResult<Callback_MatchAdminService_load> begin_load(string userID);

        Ice.AsyncResult<Callback_MatchAdminService_load> begin_load(string userID, System.Collections.Generic.Dictionary<string, string> ctx__);

        Ice.AsyncResult begin_load(string userID, Ice.AsyncCallback cb__, object cookie__);

        Ice.AsyncResult begin_load(string userID, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);

        Ice.Optional<BattleNB> end_load(Ice.AsyncResult r__);
    }

}
