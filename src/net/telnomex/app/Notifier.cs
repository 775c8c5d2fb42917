namespace net.telnomex.app
{
    using net.telnomex.app.rpc;
    using System;
    using Ice;
    using System.Runtime.InteropServices;

}

namespace net.telnomex.app.rpc
{

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface AMD_Notifier_updateBattle : Ice.AMDCallback
    {
        void ice_response();
    }

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface AMD_Notifier_updateUser : Ice.AMDCallback
    {
        void ice_response();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface NotifierOperationsNC_
    {
        void updateUser_async(AMD_Notifier_updateUser cb__, UserNB nb);

        void updateBattle_async(AMD_Notifier_updateBattle cb__, BattleNB nb);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface NotifierOperations_
    {
        void updateUser_async(AMD_Notifier_updateUser cb__, UserNB nb, Ice.Current current__);

        void updateBattle_async(AMD_Notifier_updateBattle cb__, BattleNB nb, Ice.Current current__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_Notifier_updateUser();

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_Notifier_updateBattle();

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface NotifierPrx : Ice.ObjectPrx
    {
        void updateUser(UserNB nb);

        void updateUser(UserNB nb, System.Collections.Generic.Dictionary<string, string> ctx__);
        Ice.AsyncResult<Callback_Notifier_updateUser> begin_updateUser(UserNB nb);

        Ice.AsyncResult<Callback_Notifier_updateUser> begin_updateUser(UserNB nb, System.Collections.Generic.Dictionary<string, string> ctx__);

        Ice.AsyncResult begin_updateUser(UserNB nb, Ice.AsyncCallback cb__, object cookie__);

        Ice.AsyncResult begin_updateUser(UserNB nb, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);

        void end_updateUser(Ice.AsyncResult r__);

        void updateBattle(BattleNB nb);

        void updateBattle(BattleNB nb, System.Collections.Generic.Dictionary<string, string> ctx__);
        Ice.AsyncResult<Callback_Notifier_updateBattle> begin_updateBattle(BattleNB nb);

        Ice.AsyncResult<Callback_Notifier_updateBattle> begin_updateBattle(BattleNB nb, System.Collections.Generic.Dictionary<string, string> ctx__);

        Ice.AsyncResult begin_updateBattle(BattleNB nb, Ice.AsyncCallback cb__, object cookie__);

        Ice.AsyncResult begin_updateBattle(BattleNB nb, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);

        void end_updateBattle(Ice.AsyncResult r__);
    }
}
