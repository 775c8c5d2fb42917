/*
 * Serves the SessionFactory interface under the Ice runtime. login and sdkLogin are asynchronous
 * and reply through a callback, while ping runs synchronously and its reply is written before
 * dispatch returns. dispatch__ resolves the operation name by binary search over the sorted all__
 * and switches on its index. The chosen static helper reads the string parameters and calls the
 * subclass's implementation.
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
public abstract class SessionFactoryDisp_ : Ice.ObjectImpl, SessionFactory, global::System.ICloneable
{
    /// <summary>
    /// Ordinally sorted so the binary search in ice_isA works; index 1 is this interface's id.
    /// </summary>
    public static new readonly string[] ids__ =
    {
        "::Ice::Object",
        "::net::telnomex::app::rpc::SessionFactory"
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
    /// Ordinal order gives each name's case index: "ice_ping" precedes "login" because 'i' sorts
    /// before 'l', and "ping" precedes "sdkLogin". A new name must be inserted in order and the
    /// later cases renumbered.
    /// </summary>
    static private string[] all__ =
    {
        "ice_id",
        "ice_ids",
        "ice_isA",
        "ice_ping",
        "login",
        "ping",
        "sdkLogin"
    };

    protected SessionFactoryDisp_()
    {
    }

    public override Ice.DispatchStatus dispatch__(IceInternal.Incoming inS__, Ice.Current current__)
    {
        int pos = global::System.Array.BinarySearch(all__, current__.operation, IceUtilInternal.StringUtil.OrdinalStringComparer);
        if(pos < 0)
        {
            // Unlisted names, including case variants like "Ping", are reported as missing with
            // the target identity and facet.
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
                return login___(this, inS__, current__);
            }
            case 5:
            {
                return ping___(this, inS__, current__);
            }
            case 6:
            {
                return sdkLogin___(this, inS__, current__);
            }
        }

        // Only reachable if all__ grows without a matching case.
        System.Diagnostics.Debug.Assert(false);
        throw new Ice.OperationNotExistException(current__.id, current__.facet, current__.operation);
    }

    #region Slice operations

    public abstract void login_async(AMD_SessionFactory_login cb__, string userId, Ice.Current current__);

    public abstract void sdkLogin_async(AMD_SessionFactory_sdkLogin cb__, string userId, string token, string qudao, Ice.Current current__);

    /// <summary>
    /// Unlike the other two operations, ping returns its result directly rather than through a
    /// callback.
    /// </summary>
    public abstract string ping(string id, Ice.Current current__);

    public void login_async(AMD_SessionFactory_login cb__, string userId)
    {
        login_async(cb__, userId, Ice.ObjectImpl.defaultCurrent);
    }

    public void sdkLogin_async(AMD_SessionFactory_sdkLogin cb__, string userId, string token, string qudao)
    {
        sdkLogin_async(cb__, userId, token, qudao, Ice.ObjectImpl.defaultCurrent);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1011")]
    public static Ice.DispatchStatus login___(SessionFactory obj__, IceInternal.Incoming inS__, Ice.Current current__)
    {
        // Rejects any mode other than Normal before the parameters are read.
        checkMode__(Ice.OperationMode.Normal, current__.mode);
        IceInternal.BasicStream inBS__ = inS__.startReadParams();
        string iceP_userId;
        iceP_userId = inBS__.readString();
        inS__.endReadParams();
        AMD_SessionFactory_login cb__ = new _AMD_SessionFactory_login(inS__);
        try
        {
            ((SessionFactoryOperations_)obj__).login_async(cb__, iceP_userId, current__);
        }
        catch(global::System.Exception ex)
        {
            // A synchronous throw from login_async, or an invalid cast of obj__, becomes the
            // client's reply through cb__.
            cb__.ice_exception(ex);
        }
        return Ice.DispatchStatus.DispatchAsync;
    }

    /// <summary>
    /// Calls ping locally with the default Current.
    /// </summary>
    public string ping(string id)
    {
        return ping(id, Ice.ObjectImpl.defaultCurrent);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1011")]
    public static Ice.DispatchStatus ping___(SessionFactory obj__, IceInternal.Incoming inS__, Ice.Current current__)
    {
        checkMode__(Ice.OperationMode.Normal, current__.mode);
        IceInternal.BasicStream inBS__ = inS__.startReadParams();
        string iceP_id;
        iceP_id = inBS__.readString();
        inS__.endReadParams();
        // Runs synchronously inside dispatch; an exception here is not caught, so it leaves this
        // method and no result is written.
        string ret__ = ((SessionFactoryOperations_)obj__).ping(iceP_id, current__);
        // The result string is encoded into the reply encapsulation, and endWriteParams__(true)
        // marks the reply as successful.
        IceInternal.BasicStream outBS__ = inS__.startWriteParams__(Ice.FormatType.DefaultFormat);
        outBS__.writeString(ret__);
        inS__.endWriteParams__(true);
        // DispatchOK reports that the reply is already complete, unlike the DispatchAsync returned
        // by the other helpers.
        return Ice.DispatchStatus.DispatchOK;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1011")]
    public static Ice.DispatchStatus sdkLogin___(SessionFactory obj__, IceInternal.Incoming inS__, Ice.Current current__)
    {
        checkMode__(Ice.OperationMode.Normal, current__.mode);
        IceInternal.BasicStream inBS__ = inS__.startReadParams();
        string iceP_userId;
        string iceP_token;
        string iceP_qudao;
        // The three strings are read in the order userId, token, qudao, which must match the order
        // the caller wrote them.
        iceP_userId = inBS__.readString();
        iceP_token = inBS__.readString();
        iceP_qudao = inBS__.readString();
        inS__.endReadParams();
        AMD_SessionFactory_sdkLogin cb__ = new _AMD_SessionFactory_sdkLogin(inS__);
        try
        {
            ((SessionFactoryOperations_)obj__).sdkLogin_async(cb__, iceP_userId, iceP_token, iceP_qudao, current__);
        }
        catch(global::System.Exception ex)
        {
            cb__.ice_exception(ex);
        }
        // The request remains pending until the implementation responds through cb__.
        return Ice.DispatchStatus.DispatchAsync;
    }
    #endregion

    #region Marshaling support

    protected override void writeImpl__(IceInternal.BasicStream os__)
    {
        // Writes a single empty final slice under the static id, with -1 meaning no compact id, as
        // there is no state.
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
