/*
 * Callback for UserService rename; ice_response encodes the result string and completes the
 * request as successful.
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
internal class _AMD_UserService_rename : IceInternal.IncomingAsync, AMD_UserService_rename
{
    public _AMD_UserService_rename(IceInternal.Incoming inc) : base(inc)
    {
    }

    public void ice_response(string ret__)
    {
        // When validateResponse__ returns false, the string is neither written nor sent.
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
                // Reports an Ice local exception raised while encoding as the request's outcome
                // and returns before response__.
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
