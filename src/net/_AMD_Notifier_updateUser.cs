/*
 * Callback for Notifier updateUser; ice_response writes no result values and sends a successful
 * reply only when validateResponse__ allows it.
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
internal class _AMD_Notifier_updateUser : IceInternal.IncomingAsync, AMD_Notifier_updateUser
{
    public _AMD_Notifier_updateUser(IceInternal.Incoming inc) : base(inc)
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
