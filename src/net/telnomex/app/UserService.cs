namespace net.telnomex.app
{
    using net.telnomex.app.rpc;
    using System.Runtime.InteropServices;

}

namespace net.telnomex.app.rpc
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface AMD_UserService_getUser : Ice.AMDCallback
    {
        void ice_response(UserNB ret__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface AMD_UserService_ping : Ice.AMDCallback
    {
        void ice_response(string ret__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface AMD_UserService_rename : Ice.AMDCallback
    {
        void ice_response(string ret__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface AMD_UserService_uploadHeadJpg : Ice.AMDCallback
    {
        void ice_response(string ret__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface AMD_UserService_chooseHero : Ice.AMDCallback
    {
        void ice_response(UserNB ret__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface AMD_UserService_chooseWing : Ice.AMDCallback
    {
        void ice_response(UserNB ret__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_UserService_uploadHeadJpg(string ret__);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_UserService_chooseHero(UserNB ret__);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_UserService_ping(string ret__);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_UserService_chooseWing(UserNB ret__);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_UserService_rename(string ret__);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_UserService_getUser(UserNB ret__);

}
