namespace net.telnomex.app
{
    using net.telnomex.app.rpc;
    using System.Runtime.InteropServices;

}

namespace net.telnomex.app.rpc
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface AMD_ShopService_buy : Ice.AMDCallback
    {
        void ice_response(UserNB ret__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface AMD_ShopService_checkIn : Ice.AMDCallback
    {
        void ice_response(UserNB ret__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface AMD_ShopService_getAchievementReward : Ice.AMDCallback
    {
        void ice_response(UserNB ret__);
    }

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface AMD_ShopService_getCPOrderId : Ice.AMDCallback
    {
        void ice_response(string ret__);
    }

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface AMD_ShopService_pay : Ice.AMDCallback
    {
        void ice_response(UserNB ret__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_ShopService_getCPOrderId(string ret__);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_ShopService_pay(UserNB ret__);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_ShopService_buy(UserNB ret__);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_ShopService_getAchievementReward(UserNB ret__);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_ShopService_checkIn(UserNB ret__);
}
