/*
 * Serves the BattleService interface under the Ice runtime. A subclass implements
 * uploadInput_async and commit_async, and this base answers type queries and routes requests to
 * them. dispatch__ finds the operation name's position in a sorted table. A static helper then
 * decodes the parameters, wraps the request in a callback and calls the subclass method. Both
 * operations are asynchronous, so the dispatcher returns at once and the reply is sent whenever
 * the implementation completes the callback.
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
public abstract class BattleServiceDisp_ : Ice.ObjectImpl, BattleService, global::System.ICloneable
{
    /// <summary>
    /// Kept in ordinal order because ice_isA binary-searches it; "::Ice::Object" sorts first since
    /// 'I' precedes 'n'. Index 1 is this interface's own id.
    /// </summary>
    public static new readonly string[] ids__ =
    {
        "::Ice::Object",
        "::net::telnomex::app::rpc::BattleService"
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
    /// Each name's sorted index is its case number in dispatch__, so a new operation must be
    /// inserted in ordinal position and the later cases renumbered. "ice_id" precedes "ice_ids"
    /// because a prefix sorts first.
    /// </summary>
    static private string[] all__ =
    {
        "commit",
        "ice_id",
        "ice_ids",
        "ice_isA",
        "ice_ping",
        "uploadInput"
    };

    protected BattleServiceDisp_()
    {
    }

    public override Ice.DispatchStatus dispatch__(IceInternal.Incoming inS__, Ice.Current current__)
    {
        int pos = global::System.Array.BinarySearch(all__, current__.operation, IceUtilInternal.StringUtil.OrdinalStringComparer);
        if(pos < 0)
        {
            // A name absent from all__, including a case variant such as "Commit", gives a
            // negative position and is reported with the target's identity and facet.
            throw new Ice.OperationNotExistException(current__.id, current__.facet, current__.operation);
        }

        switch(pos)
        {
            case 0:
            {
                return commit___(this, inS__, current__);
            }
            case 1:
            {
                return ice_id___(this, inS__, current__);
            }
            case 2:
            {
                return ice_ids___(this, inS__, current__);
            }
            case 3:
            {
                return ice_isA___(this, inS__, current__);
            }
            case 4:
            {
                return ice_ping___(this, inS__, current__);
            }
            case 5:
            {
                return uploadInput___(this, inS__, current__);
            }
        }

        // Reached only if all__ holds more names than the switch has cases.
        System.Diagnostics.Debug.Assert(false);
        throw new Ice.OperationNotExistException(current__.id, current__.facet, current__.operation);
    }

    #region Slice operations

    public abstract void uploadInput_async(AMD_BattleService_uploadInput cb__, Ice.Current current__);

    public abstract void commit_async(AMD_BattleService_commit cb__, BattleNB battle, Ice.Current current__);

    public void uploadInput_async(AMD_BattleService_uploadInput cb__)
    {
        uploadInput_async(cb__, Ice.ObjectImpl.defaultCurrent);
    }

    public void commit_async(AMD_BattleService_commit cb__, BattleNB battle)
    {
        commit_async(cb__, battle, Ice.ObjectImpl.defaultCurrent);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1011")]
    public static Ice.DispatchStatus uploadInput___(BattleService obj__, IceInternal.Incoming inS__, Ice.Current current__)
    {
        // Rejects a request whose mode is not Normal before any parameters are read.
        checkMode__(Ice.OperationMode.Normal, current__.mode);
        inS__.readEmptyParams();
        AMD_BattleService_uploadInput cb__ = new _AMD_BattleService_uploadInput(inS__);
        try
        {
            ((BattleServiceOperations_)obj__).uploadInput_async(cb__, current__);
        }
        catch(global::System.Exception ex)
        {
            // Anything thrown synchronously, including a failed cast of obj__, becomes the reply
            // through the callback rather than escaping the dispatcher.
            cb__.ice_exception(ex);
        }
        // The request stays open until the implementation responds through cb__.
        return Ice.DispatchStatus.DispatchAsync;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1011")]
    public static Ice.DispatchStatus commit___(BattleService obj__, IceInternal.Incoming inS__, Ice.Current current__)
    {
        checkMode__(Ice.OperationMode.Normal, current__.mode);
        IceInternal.BasicStream inBS__ = inS__.startReadParams();
        BattleNB iceP_battle = null;
        iceP_battle = BattleNB.read__(inBS__, iceP_battle);
        // Completes any class instances the decoded battle refers to; it must run before
        // endReadParams closes the parameter encapsulation.
        inBS__.readPendingObjects();
        inS__.endReadParams();
        AMD_BattleService_commit cb__ = new _AMD_BattleService_commit(inS__);
        try
        {
            ((BattleServiceOperations_)obj__).commit_async(cb__, iceP_battle, current__);
        }
        catch(global::System.Exception ex)
        {
            cb__.ice_exception(ex);
        }
        return Ice.DispatchStatus.DispatchAsync;
    }
    #endregion

    #region Marshaling support

    protected override void writeImpl__(IceInternal.BasicStream os__)
    {
        // With no data members this writes one empty slice tagged with the static id, with -1 for
        // no compact id and true marking it the last slice.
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
