// Ice version 3.6.3

#pragma warning disable 1591

namespace net
{

namespace telnomex
{

namespace app
{

namespace rpc
{

/// <summary>
/// Holds the battle records that cross the wire through the Ice runtime. Two small value structs
/// each pair a config id with an in-use flag. A player class hierarchy runs from an AI player base
/// to a human player that adds a user id, and BattleNB holds both kinds of player in arrays. Every
/// type writes its fields to an IceInternal.BasicStream and reads them back in one fixed order, so
/// any change to a field list must be made to the matching writer and reader together. The player
/// classes travel as Ice objects split into slices, the derived slice first, and they answer the
/// built-in ice_id, ice_ids, ice_isA and ice_ping operations from sorted id tables. BattleNB is
/// written inline like a struct, and its static helpers write a default instance when they are
/// handed null.
/// </summary>
[global::System.Serializable]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1711")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1710")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1715")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1716")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1720")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1722")]
public struct HeroNB
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int confId;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public bool isUsing;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public HeroNB(int confId, bool isUsing)
    {
        this.confId = confId;
        this.isUsing = isUsing;
    }

    /// <summary>
    /// The hash starts at 5381 and folds in the type-id string before the fields. A HeroNB and a
    /// WingNB with the same confId and isUsing are therefore folded from different starting points.
    /// Both fields used here are the same ones Equals compares, which keeps hashing consistent with
    /// equality.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public override int GetHashCode()
    {
        int h__ = 5381;
        IceInternal.HashUtil.hashAdd(ref h__, "::net::telnomex::app::rpc::HeroNB");
        IceInternal.HashUtil.hashAdd(ref h__, confId);
        IceInternal.HashUtil.hashAdd(ref h__, isUsing);
        return h__;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public override bool Equals(object other__)
    {
        // A boxed value of any other type fails this test and returns false, and so does null.
        // This includes a WingNB with identical fields.
        if(!(other__ is HeroNB))
        {
            return false;
        }
        HeroNB o__ = (HeroNB)other__;
        if(!this.confId.Equals(o__.confId))
        {
            return false;
        }
        if(!this.isUsing.Equals(o__.isUsing))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Only the raw int and bool are written, with no type tag or length. The reader must already
    /// know a HeroNB comes next, and read__ must consume the fields in this same order.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public void write__(IceInternal.BasicStream os__)
    {
        os__.writeInt(confId);
        os__.writeBool(isUsing);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public void read__(IceInternal.BasicStream is__)
    {
        confId = is__.readInt();
        isUsing = is__.readBool();
    }

    /// <summary>
    /// Both operands are boxed and passed to object.Equals, which ends up in the Equals override
    /// above. Two structs with equal confId and isUsing therefore compare equal.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public static bool operator==(HeroNB lhs__, HeroNB rhs__)
    {
        return object.Equals(lhs__, rhs__);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public static bool operator!=(HeroNB lhs__, HeroNB rhs__)
    {
        return !object.Equals(lhs__, rhs__);
    }
}

/// <summary>
/// Same layout, wire order and equality rules as HeroNB. The exact-type test in Equals keeps a
/// WingNB from ever equalling a HeroNB, even when their fields match.
/// </summary>
[global::System.Serializable]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1709")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1707")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1724")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1710")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1711")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1715")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1716")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1720")]
[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1722")]
public struct WingNB
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int confId;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public bool isUsing;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public WingNB(int confId, bool isUsing)
    {
        this.confId = confId;
        this.isUsing = isUsing;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public override int GetHashCode()
    {
        // The type-id string is folded in before the fields, as in HeroNB. Because the string is
        // different here, equal field values in the two structs hash from different starting
        // points.
        int h__ = 5381;
        IceInternal.HashUtil.hashAdd(ref h__, "::net::telnomex::app::rpc::WingNB");
        IceInternal.HashUtil.hashAdd(ref h__, confId);
        IceInternal.HashUtil.hashAdd(ref h__, isUsing);
        return h__;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public override bool Equals(object other__)
    {
        if(!(other__ is WingNB))
        {
            return false;
        }
        WingNB o__ = (WingNB)other__;
        if(!this.confId.Equals(o__.confId))
        {
            return false;
        }
        if(!this.isUsing.Equals(o__.isUsing))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// The int is written and then the bool, with no tag. read__ below must keep this exact order.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public void write__(IceInternal.BasicStream os__)
    {
        os__.writeInt(confId);
        os__.writeBool(isUsing);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public void read__(IceInternal.BasicStream is__)
    {
        confId = is__.readInt();
        isUsing = is__.readBool();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public static bool operator==(WingNB lhs__, WingNB rhs__)
    {
        return object.Equals(lhs__, rhs__);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public static bool operator!=(WingNB lhs__, WingNB rhs__)
    {
        return !object.Equals(lhs__, rhs__);
    }
}

/// <summary>
/// The AI player record travels as an Ice object. Its fields are written as one slice tagged with
/// this class's type id. It also answers the four built-in Ice operations, looking up the operation
/// name in all__ and checking type ids against ids__.
/// </summary>
[global::System.Serializable]
[global::System.Runtime.InteropServices.ComVisible(false)]
public class BattlePlayerAINB : global::System.ICloneable, Ice.Object
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int id;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public string name;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int confId;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int wingId;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int teamId;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int score;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int kill;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int death;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int assist;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int takeDamage;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int doDamage;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int skill;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int rank;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public MaterialNB[] materials;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public MaterialNB[] rankMaterials;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public MaterialNB[] killMaterials;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public MaterialNB[] skillMaterials;

    /// <summary>
    /// The name starts as an empty string rather than null. The four material arrays stay null
    /// until they are assigned or read from a stream.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public BattlePlayerAINB()
    {
        this.name = "";
    }

    /// <summary>
    /// The arrays are stored by reference exactly as passed in. Changing an array afterwards also
    /// changes this record.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public BattlePlayerAINB(int id, string name, int confId, int wingId, int teamId, int score, int kill, int death, int assist, int takeDamage, int doDamage, int skill, int rank, MaterialNB[] materials, MaterialNB[] rankMaterials, MaterialNB[] killMaterials, MaterialNB[] skillMaterials)
    {
        this.id = id;
        this.name = name;
        this.confId = confId;
        this.wingId = wingId;
        this.teamId = teamId;
        this.score = score;
        this.kill = kill;
        this.death = death;
        this.assist = assist;
        this.takeDamage = takeDamage;
        this.doDamage = doDamage;
        this.skill = skill;
        this.rank = rank;
        this.materials = materials;
        this.rankMaterials = rankMaterials;
        this.killMaterials = killMaterials;
        this.skillMaterials = skillMaterials;
    }

    /// <summary>
    /// This is a binary search with the ordinal comparer, so it is only correct while ids__ stays
    /// in ordinal order. ::Ice::Object sorts before ::net... because 'I' (0x49) is less than 'n'
    /// (0x6E). The method is virtual because ids__ is bound statically. A subclass has to override
    /// it to search its own table.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public virtual bool ice_isA(string s)
    {
        return global::System.Array.BinarySearch(ids__, s, global::IceUtilInternal.StringUtil.OrdinalStringComparer) >= 0;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public virtual bool ice_isA(string s, Ice.Current current__)
    {
        return global::System.Array.BinarySearch(ids__, s, global::IceUtilInternal.StringUtil.OrdinalStringComparer) >= 0;
    }

    /// <summary>
    /// The call has no body. If it returns without an exception, the target object was reached.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public virtual void ice_ping()
    {
        // Nothing to do.
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public virtual void ice_ping(Ice.Current current__)
    {
        // Nothing to do.
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public virtual string[] ice_ids()
    {
        return ids__;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public virtual string[] ice_ids(Ice.Current current__)
    {
        return ids__;
    }

    /// <summary>
    /// Index 0 is always ::Ice::Object, so index 1 holds the most-derived id for this class.
    /// BattlePlayerNB overrides this method to return index 2 of its own table.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public virtual string ice_id()
    {
        return ids__[1];
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public virtual string ice_id(Ice.Current current__)
    {
        return ids__[1];
    }

    /// <summary>
    /// Because this method is static, calls from this class's writeImpl__ always use this class's
    /// id, even when the runtime object is a BattlePlayerNB.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public static string ice_staticId()
    {
        return ids__[1];
    }

    /// <summary>
    /// The request must really be an IceInternal.Incoming, or the cast throws. When an interceptor
    /// callback is given, it is pushed before the dispatch. It is popped in the finally block even
    /// if the dispatch throws, so pushes and pops stay balanced.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public virtual Ice.DispatchStatus ice_dispatch(Ice.Request request, Ice.DispatchInterceptorAsyncCallback cb)
    {
        IceInternal.Incoming inc = (IceInternal.Incoming)request;
        if(cb != null)
        {
            inc.push(cb);
        }
        Ice.DispatchStatus status;
        try
        {
            // startOver is called on the incoming request just before handing it to dispatch__.
            inc.startOver();
            status = dispatch__(inc, inc.getCurrent());
        }
        finally
        {
            if(cb != null)
            {
                inc.pop();
            }
        }
        return status;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public virtual Ice.DispatchStatus ice_dispatch(Ice.Request request)
    {
        // Dispatch with no interceptor, so nothing is pushed or popped.
        return ice_dispatch(request, null);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public virtual Ice.DispatchStatus dispatch__(IceInternal.Incoming inS__, Ice.Current current__)
    {
        // The operation name is binary-searched in all__, and the index chooses the case below.
        // For example, "ice_ping" is found at 3 and goes to ice_ping___. An unknown name such as
        // "foo" gives a negative index and throws OperationNotExistException. This mapping only
        // holds while all__ stays sorted and in step with the case numbers.
        int pos = global::System.Array.BinarySearch(all__, current__.operation, global::IceUtilInternal.StringUtil.OrdinalStringComparer);
        if(pos < 0)
        {
            throw new Ice.OperationNotExistException(current__.id, current__.facet, current__.operation);
        }

        switch(pos)
        {
            case 0:
            {
                return Ice.ObjectImpl.ice_id___(this, inS__, current__);
            }
            case 1:
            {
                return Ice.ObjectImpl.ice_ids___(this, inS__, current__);
            }
            case 2:
            {
                return Ice.ObjectImpl.ice_isA___(this, inS__, current__);
            }
            case 3:
            {
                return Ice.ObjectImpl.ice_ping___(this, inS__, current__);
            }
            // With four entries in all__ and four cases above, this branch is only reached if
            // all__ gains a name without a matching case.
            default:
            {
                throw new Ice.OperationNotExistException(current__.id, current__.facet, current__.operation);
            }
        }
    }

    /// <summary>
    /// Overridable hook with an empty body. Nothing in this type calls it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public virtual void ice_preMarshal()
    {
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public virtual void ice_postUnmarshal()
    {
    }

    /// <summary>
    /// The object envelope is opened with no preserved slice data. writeImpl__ fills it one slice
    /// at a time, most-derived first, and then the envelope is closed.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public virtual void write__(IceInternal.BasicStream os__)
    {
        os__.startWriteObject(null);
        writeImpl__(os__);
        os__.endWriteObject();
    }

    /// <summary>
    /// This reverses write__. The envelope is opened, each slice is read in the same order it was
    /// written, and the envelope is closed.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public virtual void read__(IceInternal.BasicStream is__)
    {
        is__.startReadObject();
        readImpl__(is__);
        is__.endReadObject(false);
    }

    /// <summary>
    /// This overload goes to the Ice.OutputStream version of writeImpl__, which throws
    /// MarshalException. Any call through this path fails unless a subclass overrides that method.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public virtual void write__(Ice.OutputStream outS__)
    {
        outS__.startObject(null);
        writeImpl__(outS__);
        outS__.endObject();
    }

    /// <summary>
    /// Like the OutputStream write__ above, this reaches a readImpl__ that throws MarshalException.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public virtual void read__(Ice.InputStream inS__)
    {
        inS__.startObject();
        readImpl__(inS__);
        inS__.endObject(false);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    protected virtual void writeImpl__(IceInternal.BasicStream os__)
    {
        // The slice is tagged with this class's type id, and -1 means no compact id is used.
        // Passing true marks this as the final slice in the chain. BattlePlayerNB passes false
        // because its own slice is written before this one.
        os__.startWriteSlice(ice_staticId(), -1, true);
        os__.writeInt(id);
        os__.writeString(name);
        os__.writeInt(confId);
        os__.writeInt(wingId);
        os__.writeInt(teamId);
        os__.writeInt(score);
        os__.writeInt(kill);
        os__.writeInt(death);
        os__.writeInt(assist);
        os__.writeInt(takeDamage);
        os__.writeInt(doDamage);
        os__.writeInt(skill);
        os__.writeInt(rank);
        // The four material sequences go out in this order: materials, rankMaterials,
        // killMaterials, skillMaterials. readImpl__ assigns them back in the same order.
        MaterialSeqHelper.write(os__, materials);
        MaterialSeqHelper.write(os__, rankMaterials);
        MaterialSeqHelper.write(os__, killMaterials);
        MaterialSeqHelper.write(os__, skillMaterials);
        os__.endWriteSlice();
    }

    /// <summary>
    /// Every field is read in exactly the order writeImpl__ wrote it. Swapping two reads would
    /// silently put values into the wrong fields, because the ints carry no names on the wire.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    protected virtual void readImpl__(IceInternal.BasicStream is__)
    {
        is__.startReadSlice();
        id = is__.readInt();
        name = is__.readString();
        confId = is__.readInt();
        wingId = is__.readInt();
        teamId = is__.readInt();
        score = is__.readInt();
        kill = is__.readInt();
        death = is__.readInt();
        assist = is__.readInt();
        takeDamage = is__.readInt();
        doDamage = is__.readInt();
        skill = is__.readInt();
        rank = is__.readInt();
        materials = MaterialSeqHelper.read(is__);
        rankMaterials = MaterialSeqHelper.read(is__);
        killMaterials = MaterialSeqHelper.read(is__);
        skillMaterials = MaterialSeqHelper.read(is__);
        is__.endReadSlice();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    protected virtual void writeImpl__(Ice.OutputStream os__)
    {
        throw new Ice.MarshalException("class was not generated with stream support");
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    protected virtual void readImpl__(Ice.InputStream is__)
    {
        throw new Ice.MarshalException("class was not generated with stream support");
    }

    /// <summary>
    /// MemberwiseClone makes a shallow copy. The clone shares the name string and all four material
    /// arrays with the source.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public object Clone()
    {
        return MemberwiseClone();
    }

    /// <summary>
    /// The ids must stay in ordinal order so the binary search in ice_isA works. Index 1 must stay
    /// this class's own id, because ice_id and ice_staticId read it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public static readonly string[] ids__ = {
        "::Ice::Object",
        "::net::telnomex::app::rpc::BattlePlayerAINB"
    };

    /// <summary>
    /// These names must stay sorted ordinally, because dispatch__ binary-searches them. Their
    /// positions 0 to 3 are the case numbers in dispatch__.
    /// </summary>
    private static string[] all__ = new string[] {
        "ice_id",
        "ice_ids",
        "ice_isA",
        "ice_ping"
    };
}

/// <summary>
/// The human player record adds userId to the AI player fields. It gets its own slice and an id
/// table that hides the base table.
/// </summary>
[global::System.Serializable]
[global::System.Runtime.InteropServices.ComVisible(false)]
public class BattlePlayerNB : BattlePlayerAINB
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public string userId;

    /// <summary>
    /// The base default constructor runs first and sets name to an empty string. This constructor
    /// then sets userId to an empty string.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public BattlePlayerNB()
    {
        this.userId = "";
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public BattlePlayerNB(int id, string name, int confId, int wingId, int teamId, int score, int kill, int death, int assist, int takeDamage, int doDamage, int skill, int rank, MaterialNB[] materials, MaterialNB[] rankMaterials, MaterialNB[] killMaterials, MaterialNB[] skillMaterials, string userId) : base(id, name, confId, wingId, teamId, score, kill, death, assist, takeDamage, doDamage, skill, rank, materials, rankMaterials, killMaterials, skillMaterials)
    {
        this.userId = userId;
    }

    /// <summary>
    /// This override is needed because the base method is bound to the base ids__, which lacks this
    /// class's id. Without it, ice_isA("::net::telnomex::app::rpc::BattlePlayerNB") would return
    /// false for a BattlePlayerNB.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public override bool ice_isA(string s)
    {
        return global::System.Array.BinarySearch(ids__, s, global::IceUtilInternal.StringUtil.OrdinalStringComparer) >= 0;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public override bool ice_isA(string s, Ice.Current current__)
    {
        return global::System.Array.BinarySearch(ids__, s, global::IceUtilInternal.StringUtil.OrdinalStringComparer) >= 0;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public override string[] ice_ids()
    {
        return ids__;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public override string[] ice_ids(Ice.Current current__)
    {
        return ids__;
    }

    /// <summary>
    /// The id table here has three entries, so the most-derived id sits at index 2 instead of 1.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public override string ice_id()
    {
        return ids__[2];
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public override string ice_id(Ice.Current current__)
    {
        return ids__[2];
    }

    /// <summary>
    /// The new modifier hides the base static method. Inside this class, ice_staticId() refers to
    /// this version.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public static new string ice_staticId()
    {
        return ids__[2];
    }

    /// <summary>
    /// This class's slice holds only userId and is written before the base slice, marked as not the
    /// last one. The base slice then carries all the inherited fields. For a BattlePlayerNB, the
    /// stream therefore holds the BattlePlayerNB slice followed by the BattlePlayerAINB slice.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    protected override void writeImpl__(IceInternal.BasicStream os__)
    {
        os__.startWriteSlice(ice_staticId(), -1, false);
        os__.writeString(userId);
        os__.endWriteSlice();
        base.writeImpl__(os__);
    }

    /// <summary>
    /// The slices are read in the order they were written: the userId slice first, then the base
    /// readImpl__ reads the inherited slice.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    protected override void readImpl__(IceInternal.BasicStream is__)
    {
        is__.startReadSlice();
        userId = is__.readString();
        is__.endReadSlice();
        base.readImpl__(is__);
    }

    /// <summary>
    /// The table stays in ordinal order. The ...BattlePlayerAINB entry comes before
    /// ...BattlePlayerNB because 'A' (0x41) is less than 'N' (0x4E) at the first place they differ.
    /// It hides the base ids__ for any code bound to this class.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public new static readonly string[] ids__ = {
        "::Ice::Object",
        "::net::telnomex::app::rpc::BattlePlayerAINB",
        "::net::telnomex::app::rpc::BattlePlayerNB"
    };
}

/// <summary>
/// The battle record is a plain class written inline like a struct, not an Ice object. It has value
/// equality and static helpers that handle null.
/// </summary>
[global::System.Serializable]
public class BattleNB : global::System.ICloneable
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int uid;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int confId;

    /// <summary>
    /// The endpoint starts as an empty string in the default constructor. It is compared
    /// null-safely in Equals.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public string endpoint;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public long startTime;

    /// <summary>
    /// Human players and AI players are kept in separate arrays. Each array is written through its
    /// own sequence helper.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public BattlePlayerNB[] players;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int randomSeed;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public BattlePlayerAINB[] aiPlayers;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public int maxPlayer;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public BattleNB()
    {
        this.endpoint = "";
    }

    /// <summary>
    /// The two player arrays are stored by reference without copying, as with the material arrays
    /// in the player classes.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public BattleNB(int uid, int confId, string endpoint, long startTime, BattlePlayerNB[] players, int randomSeed, BattlePlayerAINB[] aiPlayers, int maxPlayer)
    {
        this.uid = uid;
        this.confId = confId;
        this.endpoint = endpoint;
        this.startTime = startTime;
        this.players = players;
        this.randomSeed = randomSeed;
        this.aiPlayers = aiPlayers;
        this.maxPlayer = maxPlayer;
    }

    /// <summary>
    /// This shared default instance is what the static write__ sends when given null. Its ints are
    /// 0, its startTime is 0, its endpoint is empty and both arrays are null. A reader therefore
    /// gets back a non-null BattleNB, so a null value does not survive the round trip.
    /// </summary>
    private static readonly BattleNB nullMarshalValue__ = new BattleNB();

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public object Clone()
    {
        // This is a shallow copy. The clone shares the players and aiPlayers arrays with the
        // source.
        return MemberwiseClone();
    }

    /// <summary>
    /// The hash folds in the type-id string and then all eight fields, in declaration order. These
    /// are the same fields Equals compares, which keeps hashing consistent with equality.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public override int GetHashCode()
    {
        int h__ = 5381;
        IceInternal.HashUtil.hashAdd(ref h__, "::net::telnomex::app::rpc::BattleNB");
        IceInternal.HashUtil.hashAdd(ref h__, uid);
        IceInternal.HashUtil.hashAdd(ref h__, confId);
        IceInternal.HashUtil.hashAdd(ref h__, endpoint);
        IceInternal.HashUtil.hashAdd(ref h__, startTime);
        IceInternal.HashUtil.hashAdd(ref h__, players);
        IceInternal.HashUtil.hashAdd(ref h__, randomSeed);
        IceInternal.HashUtil.hashAdd(ref h__, aiPlayers);
        IceInternal.HashUtil.hashAdd(ref h__, maxPlayer);
        return h__;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public override bool Equals(object other__)
    {
        // The same-reference check returns early. The exact GetType comparison means a subclass
        // instance never equals a plain BattleNB, even with identical fields.
        if(object.ReferenceEquals(this, other__))
        {
            return true;
        }
        if(other__ == null)
        {
            return false;
        }
        if(GetType() != other__.GetType())
        {
            return false;
        }
        BattleNB o__ = (BattleNB)other__;
        if(!this.uid.Equals(o__.uid))
        {
            return false;
        }
        if(!this.confId.Equals(o__.confId))
        {
            return false;
        }
        // Two null endpoints count as equal. A null endpoint never equals a non-null one.
        if(this.endpoint == null)
        {
            if(o__.endpoint != null)
            {
                return false;
            }
        }
        else
        {
            if(!this.endpoint.Equals(o__.endpoint))
            {
                return false;
            }
        }
        if(!this.startTime.Equals(o__.startTime))
        {
            return false;
        }
        // Both arrays null counts as equal. When this array is non-null, the comparison is left to
        // IceUtilInternal.Arrays.Equals.
        if(this.players == null)
        {
            if(o__.players != null)
            {
                return false;
            }
        }
        else
        {
            if(!IceUtilInternal.Arrays.Equals(this.players, o__.players))
            {
                return false;
            }
        }
        if(!this.randomSeed.Equals(o__.randomSeed))
        {
            return false;
        }
        if(this.aiPlayers == null)
        {
            if(o__.aiPlayers != null)
            {
                return false;
            }
        }
        else
        {
            if(!IceUtilInternal.Arrays.Equals(this.aiPlayers, o__.aiPlayers))
            {
                return false;
            }
        }
        if(!this.maxPlayer.Equals(o__.maxPlayer))
        {
            return false;
        }
        return true;
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public void write__(IceInternal.BasicStream os__)
    {
        // The wire order is uid, confId, endpoint, startTime, players, randomSeed, aiPlayers,
        // maxPlayer. read__ consumes them in the same order, and no field names or tags are
        // written.
        os__.writeInt(uid);
        os__.writeInt(confId);
        os__.writeString(endpoint);
        os__.writeLong(startTime);
        PlayerSeqHelper.write(os__, players);
        os__.writeInt(randomSeed);
        AIPlayersHelper.write(os__, aiPlayers);
        os__.writeInt(maxPlayer);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public void read__(IceInternal.BasicStream is__)
    {
        uid = is__.readInt();
        confId = is__.readInt();
        endpoint = is__.readString();
        startTime = is__.readLong();
        players = PlayerSeqHelper.read(is__);
        randomSeed = is__.readInt();
        aiPlayers = AIPlayersHelper.read(is__);
        maxPlayer = is__.readInt();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public static void write__(IceInternal.BasicStream os__, BattleNB v__)
    {
        if(v__ == null)
        {
            nullMarshalValue__.write__(os__);
        }
        else
        {
            v__.write__(os__);
        }
    }

    /// <summary>
    /// A non-null v__ is filled in place and returned, overwriting every field. With null, a fresh
    /// instance is created and returned.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public static BattleNB read__(IceInternal.BasicStream is__, BattleNB v__)
    {
        if(v__ == null)
        {
            v__ = new BattleNB();
        }
        v__.read__(is__);
        return v__;
    }

    /// <summary>
    /// object.Equals returns true for two nulls and false when only one side is null. Otherwise it
    /// calls the Equals override above, so == compares field values rather than references.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public static bool operator==(BattleNB lhs__, BattleNB rhs__)
    {
        return object.Equals(lhs__, rhs__);
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public static bool operator!=(BattleNB lhs__, BattleNB rhs__)
    {
        return !object.Equals(lhs__, rhs__);
    }
}

}

}

}

}

#pragma warning restore 1591
