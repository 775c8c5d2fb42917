/*
 * Callback for UserService uploadHeadJpg that answers its request with a string result passed to
 * ice_response.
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
internal class _AMD_UserService_uploadHeadJpg : IceInternal.IncomingAsync, AMD_UserService_uploadHeadJpg
{
    public _AMD_UserService_uploadHeadJpg(IceInternal.Incoming inc) : base(inc)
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
                // Only Ice.LocalException is caught here; it replaces the normal reply, and other
                // exception types propagate to the caller of ice_response.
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
