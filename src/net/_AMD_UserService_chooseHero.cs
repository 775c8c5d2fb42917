/*
 * Callback for UserService chooseHero that sends a UserNB back as the successful reply of the
 * request it was created for.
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
internal class _AMD_UserService_chooseHero : IceInternal.IncomingAsync, AMD_UserService_chooseHero
{
    public _AMD_UserService_chooseHero(IceInternal.Incoming inc) : base(inc)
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
                // The user is written as a class instance, so its pending object data must be
                // flushed before endWriteParams__ closes the encapsulation.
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
