/*
 * Completes an asynchronous MatchAdminService load by replying with an optional BattleNB. An empty
 * result writes no member, so the caller sees the tag unset. A marshalling failure is reported as
 * the exception instead of the reply.
 */
namespace net
{
namespace telnomex
{
namespace app
{
namespace rpc
{

/// <summary>
/// Callback that completes load by sending the battle, if any, as tagged member 1.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
internal class _AMD_MatchAdminService_load : IceInternal.IncomingAsync, AMD_MatchAdminService_load
{
    public _AMD_MatchAdminService_load(IceInternal.Incoming inc) : base(inc)
    {
    }

    public void ice_response(Ice.Optional<BattleNB> ret__)
    {
        if(validateResponse__(true))
        {
            try
            {
                IceInternal.BasicStream ostr__ = startWriteParams__(Ice.FormatType.DefaultFormat);
                if(ret__.HasValue && ostr__.writeOpt(1, Ice.OptionalFormat.FSize))
                {
                    // startSize reserves the size slot that endSize fills once the battle is
                    // written, as the FSize optional format needs.
                    int pos__ = ostr__.startSize();
                    BattleNB.write__(ostr__, ret__.Value);
                    ostr__.endSize(pos__);
                }
                ostr__.writePendingObjects();
                endWriteParams__(true);
            }
            catch(Ice.LocalException ex__)
            {
                exception__(ex__);
                return;
            }
            response__();
        }
    }
}

}
}
}
}
