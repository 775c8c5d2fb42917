/*
 * Callback for Notifier updateBattle that replies to its originating request with an empty success
 * result once ice_response is called.
 */
namespace net
{
namespace telnomex
{
namespace app
{
namespace rpc
{

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
internal class _AMD_Notifier_updateBattle : IceInternal.IncomingAsync, AMD_Notifier_updateBattle
{
    public _AMD_Notifier_updateBattle(IceInternal.Incoming inc) : base(inc)
    {
    }

    public void ice_response()
    {
        if(validateResponse__(true))
        {
            writeEmptyParams__();
            response__();
        }
    }
}

}
}
}
}
