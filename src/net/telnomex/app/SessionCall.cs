namespace net.telnomex.app
{
    using net.telnomex.app.rpc;
    using System.Runtime.InteropServices;

}

namespace net.telnomex.app.rpc
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface AMD_SessionCall_notifier : Ice.AMDCallback
    {
        void ice_response();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface SessionCallOperationsNC_
    {
        void notifier_async(AMD_SessionCall_notifier cb__, BattleNB battle);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_SessionCall_notifier();
}
