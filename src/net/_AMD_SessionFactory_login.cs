/*
 * Completes an asynchronous SessionFactory login by writing the new SessionNB into the reply once
 * validateResponse__ allows it. If marshalling throws an Ice local exception, that exception is
 * sent instead and response__ is not called.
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
/// Callback that completes login by sending the new session.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
internal class _AMD_SessionFactory_login : IceInternal.IncomingAsync, AMD_SessionFactory_login
{
    public _AMD_SessionFactory_login(IceInternal.Incoming inc) : base(inc)
    {
    }

    public void ice_response(SessionNB ret__)
    {
        if(validateResponse__(true))
        {
            try
            {
                IceInternal.BasicStream ostr__ = startWriteParams__(Ice.FormatType.DefaultFormat);
                SessionNB.write__(ostr__, ret__);
                ostr__.writePendingObjects();
                endWriteParams__(true);
            }
            catch(Ice.LocalException ex__)
            {
                exception__(ex__);
                // Returning here keeps a failed write from being followed by a normal reply.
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
