/*
 * Completion callback for UserService getUser: ice_response marshals the given UserNB and sends it
 * as a successful reply.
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
internal class _AMD_UserService_getUser : IceInternal.IncomingAsync, AMD_UserService_getUser
{
    public _AMD_UserService_getUser(IceInternal.Incoming inc) : base(inc)
    {
    }

    public void ice_response(UserNB ret__)
    {
        // Only when validateResponse__ accepts a successful reply is anything written or sent.
        if(validateResponse__(true))
        {
            try
            {
                IceInternal.BasicStream ostr__ = startWriteParams__(Ice.FormatType.DefaultFormat);
                ostr__.writeObject(ret__);
                // Needed after writeObject so the instance's data is emitted inside this
                // encapsulation.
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
