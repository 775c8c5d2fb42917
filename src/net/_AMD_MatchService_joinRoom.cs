namespace net
{
namespace telnomex
{
namespace app
{
namespace rpc
{

/// <summary>
/// Callback that completes a joinRoom request with an empty reply.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
internal class _AMD_MatchService_joinRoom : IceInternal.IncomingAsync, AMD_MatchService_joinRoom
{
    public _AMD_MatchService_joinRoom(IceInternal.Incoming inc) : base(inc)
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
