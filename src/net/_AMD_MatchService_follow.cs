namespace net
{
namespace telnomex
{
namespace app
{
namespace rpc
{

/// <summary>
/// Callback that completes a follow request with an empty reply.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
internal class _AMD_MatchService_follow : IceInternal.IncomingAsync, AMD_MatchService_follow
{
    public _AMD_MatchService_follow(IceInternal.Incoming inc) : base(inc)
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
