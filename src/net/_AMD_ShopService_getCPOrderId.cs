/*
 * Callback for ShopService getCPOrderId that marshals the returned string into a successful reply
 * to the request it wraps.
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
internal class _AMD_ShopService_getCPOrderId : IceInternal.IncomingAsync, AMD_ShopService_getCPOrderId
{
    public _AMD_ShopService_getCPOrderId(IceInternal.Incoming inc) : base(inc)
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
                // A local marshaling failure is reported to the client as the outcome, and the
                // return skips response__ so only one outcome is sent.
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
