namespace net.telnomex.app
{
    using net.telnomex.app.rpc;
    using System.Runtime.InteropServices;

}

namespace net.telnomex.app.rpc
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface AMD_SessionFactory_login : Ice.AMDCallback
    {
        void ice_response(SessionNB ret__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface AMD_SessionFactory_sdkLogin : Ice.AMDCallback
    {
        void ice_response(SessionNB ret__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_SessionFactory_login(SessionNB ret__);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_SessionFactory_sdkLogin(SessionNB ret__);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_SessionFactory_ping(string ret__);
}
