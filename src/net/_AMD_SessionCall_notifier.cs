namespace net
{
namespace telnomex
{
namespace app
{
namespace rpc
{

/// <summary>
/// Callback that completes a notifier request with an empty reply.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
internal class _AMD_SessionCall_notifier : IceInternal.IncomingAsync, AMD_SessionCall_notifier
{
    public _AMD_SessionCall_notifier(IceInternal.Incoming inc) : base(inc)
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
