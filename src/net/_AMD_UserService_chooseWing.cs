/*
 * Replies to a UserService chooseWing request with a UserNB instance once the implementation calls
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
internal class _AMD_UserService_chooseWing : IceInternal.IncomingAsync, AMD_UserService_chooseWing
{
    public _AMD_UserService_chooseWing(IceInternal.Incoming inc) : base(inc)
    {
    }

    public void ice_response(UserNB ret__)
    {
        if(validateResponse__(true))
        {
            try
            {
                IceInternal.BasicStream ostr__ = startWriteParams__(Ice.FormatType.DefaultFormat);
                ostr__.writeObject(ret__);
                // Flushes the instance's class data before the reply encapsulation closes.
                ostr__.writePendingObjects();
                endWriteParams__(true);
            }
            catch(Ice.LocalException ex__)
            {
                // If encoding the user throws an Ice local exception, that exception becomes the
                // reply and the normal response is skipped.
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
