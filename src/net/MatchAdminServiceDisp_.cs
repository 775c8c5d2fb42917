/*
 * Serves the MatchAdminService interface under the Ice runtime, with load as its only business
 * operation. dispatch__ maps the requested name to a case through a binary search of all__.
 * load___ decodes the user id and hands the subclass's load_async a callback. The reply is sent
 * when that callback completes, not when dispatch returns.
 */
namespace net
{
namespace telnomex
{
namespace app
{
namespace rpc
{

[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public abstract class MatchAdminServiceDisp_ : Ice.ObjectImpl, MatchAdminService, global::System.ICloneable
{
    /// <summary>
    /// Must stay ordinally sorted for the binary search in ice_isA; entry 1 is the id that ice_id
    /// and ice_staticId return.
    /// </summary>
    public static new readonly string[] ids__ =
    {
        "::Ice::Object",
        "::net::telnomex::app::rpc::MatchAdminService"
    };

    public static new string ice_staticId()
    {
        return ids__[1];
    }

    public override bool ice_isA(string s)
    {
        return global::System.Array.BinarySearch(ids__, s, IceUtilInternal.StringUtil.OrdinalStringComparer) >= 0;
    }

    public override bool ice_isA(string s, Ice.Current current__)
    {
        return global::System.Array.BinarySearch(ids__, s, IceUtilInternal.StringUtil.OrdinalStringComparer) >= 0;
    }

    public override string[] ice_ids()
    {
        return ids__;
    }

    public override string[] ice_ids(Ice.Current current__)
    {
        return ids__;
    }

    public override string ice_id()
    {
        return ids__[1];
    }

    public override string ice_id(Ice.Current current__)
    {
        return ids__[1];
    }

    /// <summary>
    /// Sorted ordinally so that a binary search yields the case index: for example "load" sorts
    /// after every "ice_" name and lands at position 4.
    /// </summary>
    static private string[] all__ =
    {
        "ice_id",
        "ice_ids",
        "ice_isA",
        "ice_ping",
        "load"
    };

    protected MatchAdminServiceDisp_()
    {
    }

    public override Ice.DispatchStatus dispatch__(IceInternal.Incoming inS__, Ice.Current current__)
    {
        int pos = global::System.Array.BinarySearch(all__, current__.operation, IceUtilInternal.StringUtil.OrdinalStringComparer);
        if(pos < 0)
        {
            // Covers names not in all__; the comparison is ordinal, so "Load" also ends here.
            throw new Ice.OperationNotExistException(current__.id, current__.facet, current__.operation);
        }

        switch(pos)
        {
            case 0:
            {
                return ice_id___(this, inS__, current__);
            }
            case 1:
            {
                return ice_ids___(this, inS__, current__);
            }
            case 2:
            {
                return ice_isA___(this, inS__, current__);
            }
            case 3:
            {
                return ice_ping___(this, inS__, current__);
            }
            case 4:
            {
                return load___(this, inS__, current__);
            }
        }

        System.Diagnostics.Debug.Assert(false);
        throw new Ice.OperationNotExistException(current__.id, current__.facet, current__.operation);
    }

    #region Slice operations

    public abstract void load_async(AMD_MatchAdminService_load cb__, string userID, Ice.Current current__);

    /// <summary>
    /// Lets local code call load_async without a request by passing the default Current.
    /// </summary>
    public void load_async(AMD_MatchAdminService_load cb__, string userID)
    {
        load_async(cb__, userID, Ice.ObjectImpl.defaultCurrent);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1011")]
    public static Ice.DispatchStatus load___(MatchAdminService obj__, IceInternal.Incoming inS__, Ice.Current current__)
    {
        checkMode__(Ice.OperationMode.Normal, current__.mode);
        IceInternal.BasicStream inBS__ = inS__.startReadParams();
        string iceP_userID;
        // The user id is the sole parameter, read as one string between startReadParams and
        // endReadParams.
        iceP_userID = inBS__.readString();
        inS__.endReadParams();
        AMD_MatchAdminService_load cb__ = new _AMD_MatchAdminService_load(inS__);
        try
        {
            ((MatchAdminServiceOperations_)obj__).load_async(cb__, iceP_userID, current__);
        }
        catch(global::System.Exception ex)
        {
            // Routes a synchronous failure, such as a thrown argument check, to the client as this
            // request's reply.
            cb__.ice_exception(ex);
        }
        // DispatchAsync tells the runtime the reply will come from cb__ later.
        return Ice.DispatchStatus.DispatchAsync;
    }
    #endregion

    #region Marshaling support

    protected override void writeImpl__(IceInternal.BasicStream os__)
    {
        // Writes an empty slice under the static id, since the interface carries no state to
        // marshal.
        os__.startWriteSlice(ice_staticId(), -1, true);
        os__.endWriteSlice();
    }

    protected override void readImpl__(IceInternal.BasicStream is__)
    {
        is__.startReadSlice();
        is__.endReadSlice();
    }
    #endregion
}

}
}
}
}
