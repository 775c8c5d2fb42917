/*
 * Serves the SessionCall interface under the Ice runtime, whose one business operation, notifier,
 * delivers a battle to the implementation. dispatch__ resolves the operation name by binary search
 * over all__. notifier___ then decodes the battle, wraps the request in a callback and calls the
 * subclass's notifier_async. The reply waits for that callback.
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
public abstract class SessionCallDisp_ : Ice.ObjectImpl, SessionCall, global::System.ICloneable
{
    /// <summary>
    /// Ordinal order is required by the binary search in ice_isA; index 1 holds the id returned by
    /// ice_id and ice_staticId.
    /// </summary>
    public static new readonly string[] ids__ =
    {
        "::Ice::Object",
        "::net::telnomex::app::rpc::SessionCall"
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
    /// Sorted ordinally; "notifier" sorts after all four "ice_" names, so it is index 4 and case 4
    /// below. Any new name must go in sorted position with the cases renumbered.
    /// </summary>
    static private string[] all__ =
    {
        "ice_id",
        "ice_ids",
        "ice_isA",
        "ice_ping",
        "notifier"
    };

    protected SessionCallDisp_()
    {
    }

    public override Ice.DispatchStatus dispatch__(IceInternal.Incoming inS__, Ice.Current current__)
    {
        int pos = global::System.Array.BinarySearch(all__, current__.operation, IceUtilInternal.StringUtil.OrdinalStringComparer);
        if(pos < 0)
        {
            // Also taken for names that differ only in case, because the search is ordinal.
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
                return notifier___(this, inS__, current__);
            }
        }

        System.Diagnostics.Debug.Assert(false);
        throw new Ice.OperationNotExistException(current__.id, current__.facet, current__.operation);
    }

    #region Slice operations

    public abstract void notifier_async(AMD_SessionCall_notifier cb__, BattleNB battle, Ice.Current current__);

    /// <summary>
    /// Local-call overload that fills in the default Current.
    /// </summary>
    public void notifier_async(AMD_SessionCall_notifier cb__, BattleNB battle)
    {
        notifier_async(cb__, battle, Ice.ObjectImpl.defaultCurrent);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1011")]
    public static Ice.DispatchStatus notifier___(SessionCall obj__, IceInternal.Incoming inS__, Ice.Current current__)
    {
        // Only Normal-mode requests are accepted.
        checkMode__(Ice.OperationMode.Normal, current__.mode);
        IceInternal.BasicStream inBS__ = inS__.startReadParams();
        BattleNB iceP_battle = null;
        iceP_battle = BattleNB.read__(inBS__, iceP_battle);
        // Must follow the battle read and precede endReadParams, so that class data the battle
        // references is in place before the encapsulation closes.
        inBS__.readPendingObjects();
        inS__.endReadParams();
        AMD_SessionCall_notifier cb__ = new _AMD_SessionCall_notifier(inS__);
        try
        {
            ((SessionCallOperations_)obj__).notifier_async(cb__, iceP_battle, current__);
        }
        catch(global::System.Exception ex)
        {
            // Synchronous failures, a bad cast of obj__ included, go back to the caller as the
            // reply.
            cb__.ice_exception(ex);
        }
        // The reply is deferred to cb__.
        return Ice.DispatchStatus.DispatchAsync;
    }
    #endregion

    #region Marshaling support

    protected override void writeImpl__(IceInternal.BasicStream os__)
    {
        // The interface has no data members, so only an empty final slice tagged with the static
        // id is written; -1 means no compact id.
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
