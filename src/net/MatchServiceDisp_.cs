/*
 * Serves the MatchService interface under the Ice runtime; its four operations, join, joinRoom,
 * follow and commit, all take the caller's session. dispatch__ binary-searches the operation name
 * in all__ and switches on the resulting index to a static helper. Each helper reads the session
 * first and then any further arguments, creates the operation's callback and calls the matching
 * abstract _async method. Every helper returns DispatchAsync, so replies are sent only when the
 * implementation completes the callback it was given, possibly after dispatch has returned.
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
public abstract class MatchServiceDisp_ : Ice.ObjectImpl, MatchService, global::System.ICloneable
{
    /// <summary>
    /// Ordinally sorted pair searched by ice_isA; "::Ice::Object" comes first because 'I' sorts
    /// before 'n', leaving this interface's id at index 1.
    /// </summary>
    public static new readonly string[] ids__ =
    {
        "::Ice::Object",
        "::net::telnomex::app::rpc::MatchService"
    };

    public static new string ice_staticId()
    {
        return ids__[1];
    }

    public override bool ice_isA(string s)
    {
        // True for either id in ids__ and false for anything else, since the search returns a
        // negative index on a miss.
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
    /// Names in ordinal order so each binary-search index equals a case below: "join" sorts before
    /// "joinRoom" as its prefix, and "follow" before "ice_id" since 'f' precedes 'i'. Inserting a
    /// name shifts the indexes of all later ones, so the cases must be renumbered with it.
    /// </summary>
    static private string[] all__ =
    {
        "commit",
        "follow",
        "ice_id",
        "ice_ids",
        "ice_isA",
        "ice_ping",
        "join",
        "joinRoom"
    };

    protected MatchServiceDisp_()
    {
    }

    public override Ice.DispatchStatus dispatch__(IceInternal.Incoming inS__, Ice.Current current__)
    {
        // Example: "joinRoom" is found at index 7 and reaches joinRoom___, while "joinroom" is not
        // found because the comparison is ordinal and case-sensitive.
        int pos = global::System.Array.BinarySearch(all__, current__.operation, IceUtilInternal.StringUtil.OrdinalStringComparer);
        if(pos < 0)
        {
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
                return follow___(this, inS__, current__);
            }
            case 2:
            {
                return ice_id___(this, inS__, current__);
            }
            case 3:
            {
                return ice_ids___(this, inS__, current__);
            }
            case 4:
            {
                return ice_isA___(this, inS__, current__);
            }
            case 5:
            {
                return ice_ping___(this, inS__, current__);
            }
            case 6:
            {
                return join___(this, inS__, current__);
            }
            case 7:
            {
                return joinRoom___(this, inS__, current__);
            }
        }

        // The assert marks this as unreachable while all__ and the cases have the same count; the
        // operation is then still reported as missing.
        System.Diagnostics.Debug.Assert(false);
        throw new Ice.OperationNotExistException(current__.id, current__.facet, current__.operation);
    }

    #region Slice operations

    public abstract void join_async(AMD_MatchService_join cb__, SessionNB session, Ice.Current current__);

    public abstract void joinRoom_async(AMD_MatchService_joinRoom cb__, SessionNB session, int roomID, Ice.Current current__);

    public abstract void follow_async(AMD_MatchService_follow cb__, SessionNB session, string userID, Ice.Current current__);

    public abstract void commit_async(AMD_MatchService_commit cb__, SessionNB session, BattleNB battle, Ice.Current current__);

    /// <summary>
    /// Overloads without Current let local callers invoke the operations directly, passing the
    /// default Current.
    /// </summary>
    public void join_async(AMD_MatchService_join cb__, SessionNB session)
    {
        join_async(cb__, session, Ice.ObjectImpl.defaultCurrent);
    }

    public void joinRoom_async(AMD_MatchService_joinRoom cb__, SessionNB session, int roomID)
    {
        joinRoom_async(cb__, session, roomID, Ice.ObjectImpl.defaultCurrent);
    }

    public void follow_async(AMD_MatchService_follow cb__, SessionNB session, string userID)
    {
        follow_async(cb__, session, userID, Ice.ObjectImpl.defaultCurrent);
    }

    public void commit_async(AMD_MatchService_commit cb__, SessionNB session, BattleNB battle)
    {
        commit_async(cb__, session, battle, Ice.ObjectImpl.defaultCurrent);
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1011")]
    public static Ice.DispatchStatus join___(MatchService obj__, IceInternal.Incoming inS__, Ice.Current current__)
    {
        // Rejects any mode other than Normal before the stream is touched.
        checkMode__(Ice.OperationMode.Normal, current__.mode);
        IceInternal.BasicStream inBS__ = inS__.startReadParams();
        SessionNB iceP_session = null;
        iceP_session = SessionNB.read__(inBS__, iceP_session);
        // Completes class instances referenced from the session before endReadParams closes the
        // encapsulation.
        inBS__.readPendingObjects();
        inS__.endReadParams();
        AMD_MatchService_join cb__ = new _AMD_MatchService_join(inS__);
        try
        {
            ((MatchServiceOperations_)obj__).join_async(cb__, iceP_session, current__);
        }
        catch(global::System.Exception ex)
        {
            // A synchronous throw from join_async, or a failed cast of obj__, is sent to the
            // client as the outcome instead of propagating out of dispatch.
            cb__.ice_exception(ex);
        }
        return Ice.DispatchStatus.DispatchAsync;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1011")]
    public static Ice.DispatchStatus joinRoom___(MatchService obj__, IceInternal.Incoming inS__, Ice.Current current__)
    {
        checkMode__(Ice.OperationMode.Normal, current__.mode);
        IceInternal.BasicStream inBS__ = inS__.startReadParams();
        SessionNB iceP_session = null;
        iceP_session = SessionNB.read__(inBS__, iceP_session);
        int iceP_roomID;
        // The room id follows the session in the stream, so the reading order must match the order
        // the caller wrote them.
        iceP_roomID = inBS__.readInt();
        inBS__.readPendingObjects();
        inS__.endReadParams();
        AMD_MatchService_joinRoom cb__ = new _AMD_MatchService_joinRoom(inS__);
        try
        {
            ((MatchServiceOperations_)obj__).joinRoom_async(cb__, iceP_session, iceP_roomID, current__);
        }
        catch(global::System.Exception ex)
        {
            cb__.ice_exception(ex);
        }
        return Ice.DispatchStatus.DispatchAsync;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1011")]
    public static Ice.DispatchStatus follow___(MatchService obj__, IceInternal.Incoming inS__, Ice.Current current__)
    {
        checkMode__(Ice.OperationMode.Normal, current__.mode);
        IceInternal.BasicStream inBS__ = inS__.startReadParams();
        SessionNB iceP_session = null;
        iceP_session = SessionNB.read__(inBS__, iceP_session);
        string iceP_userID;
        // The followed user's id is read as a string right after the session.
        iceP_userID = inBS__.readString();
        inBS__.readPendingObjects();
        inS__.endReadParams();
        AMD_MatchService_follow cb__ = new _AMD_MatchService_follow(inS__);
        try
        {
            ((MatchServiceOperations_)obj__).follow_async(cb__, iceP_session, iceP_userID, current__);
        }
        catch(global::System.Exception ex)
        {
            cb__.ice_exception(ex);
        }
        return Ice.DispatchStatus.DispatchAsync;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1011")]
    public static Ice.DispatchStatus commit___(MatchService obj__, IceInternal.Incoming inS__, Ice.Current current__)
    {
        checkMode__(Ice.OperationMode.Normal, current__.mode);
        IceInternal.BasicStream inBS__ = inS__.startReadParams();
        SessionNB iceP_session = null;
        BattleNB iceP_battle = null;
        // Session is decoded before battle to match the parameter order; swapping the two reads
        // would misinterpret the stream.
        iceP_session = SessionNB.read__(inBS__, iceP_session);
        iceP_battle = BattleNB.read__(inBS__, iceP_battle);
        // A single call covers class data referenced by both parameters.
        inBS__.readPendingObjects();
        inS__.endReadParams();
        AMD_MatchService_commit cb__ = new _AMD_MatchService_commit(inS__);
        try
        {
            ((MatchServiceOperations_)obj__).commit_async(cb__, iceP_session, iceP_battle, current__);
        }
        catch(global::System.Exception ex)
        {
            cb__.ice_exception(ex);
        }
        // The reply is left to the callback, so the request remains pending after this returns.
        return Ice.DispatchStatus.DispatchAsync;
    }
    #endregion

    #region Marshaling support

    protected override void writeImpl__(IceInternal.BasicStream os__)
    {
        // Marshals the servant as one empty, final slice under the static id, with -1 meaning no
        // compact id.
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
