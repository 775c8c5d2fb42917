/*
 * Callback handed to a ChatNotifier getChatMsg implementation; ice_response sends an empty
 * successful reply for the request it was built from.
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
internal class _AMD_ChatNotifier_getChatMsg : IceInternal.IncomingAsync, AMD_ChatNotifier_getChatMsg
{
    public _AMD_ChatNotifier_getChatMsg(IceInternal.Incoming inc) : base(inc)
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
