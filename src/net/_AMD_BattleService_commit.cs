/*
 * Completes an asynchronous BattleService commit by writing the returned BattleNB as the reply.
 * Nothing is written unless validateResponse__ allows a reply. If marshalling raises an Ice local
 * exception, that exception is reported instead and response__ is skipped.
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
/// Callback that completes commit by sending the battle with its rewards.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
internal class _AMD_BattleService_commit : IceInternal.IncomingAsync, AMD_BattleService_commit
{
    public _AMD_BattleService_commit(IceInternal.Incoming inc) : base(inc)
    {
    }

    public void ice_response(BattleNB ret__)
    {
        if(validateResponse__(true))
        {
            try
            {
                IceInternal.BasicStream ostr__ = startWriteParams__(Ice.FormatType.DefaultFormat);
                BattleNB.write__(ostr__, ret__);
                // Writes the class instances the battle refers to, which are sent after the
                // parameters.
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
