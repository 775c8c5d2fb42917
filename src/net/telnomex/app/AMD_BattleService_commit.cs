namespace net.telnomex.app.rpc
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface AMD_BattleService_commit : Ice.AMDCallback
    {
        void ice_response(BattleNB ret__);
    }
}
