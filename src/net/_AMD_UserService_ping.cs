/*
 * Callback for UserService ping that returns a single string to the waiting caller when
 * ice_response is called.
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
internal class _AMD_UserService_ping : IceInternal.IncomingAsync, AMD_UserService_ping
{
    public _AMD_UserService_ping(IceInternal.Incoming inc) : base(inc)
    {
    }

    public void ice_response(string ret__)
    {
        if(validateResponse__(true))
        {
            try
            {
                IceInternal.BasicStream ostr__ = startWriteParams__(Ice.FormatType.DefaultFormat);
                ostr__.writeString(ret__);
                endWriteParams__(true);
            }
            catch(Ice.LocalException ex__)
            {
                // On a local marshaling error the exception is delivered instead, and the early
                // return prevents a second reply via response__.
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
