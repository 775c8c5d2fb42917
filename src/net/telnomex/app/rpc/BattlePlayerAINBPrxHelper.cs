namespace net.telnomex.app.rpc
{

[System.Runtime.InteropServices.ComVisibleAttribute(false)]
[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public sealed class BattlePlayerAINBPrxHelper : Ice.ObjectPrxHelperBase, BattlePlayerAINBPrx
{
    public BattlePlayerAINBPrxHelper()
    {
    }

    public static new readonly string[] ids__ =
    {
        "::Ice::Object",
        "::net::telnomex::app::rpc::BattlePlayerAINB"
    };

    public static BattlePlayerAINBPrx checkedCast(Ice.ObjectPrx b)
    {
        if(b == null)
        {
            return null;
        }
        BattlePlayerAINBPrx d = b as BattlePlayerAINBPrx;
        if(d == null && b.ice_isA(ice_staticId()))
        {
            BattlePlayerAINBPrxHelper h = new BattlePlayerAINBPrxHelper();
            h.copyFrom__(b);
            d = h;
        }
        return d;
    }

    public static BattlePlayerAINBPrx checkedCast(Ice.ObjectPrx b, System.Collections.Generic.Dictionary<string, string> ctx)
    {
        if(b == null)
        {
            return null;
        }
        BattlePlayerAINBPrx d = b as BattlePlayerAINBPrx;
        if(d == null && b.ice_isA(ice_staticId(), ctx))
        {
            BattlePlayerAINBPrxHelper h = new BattlePlayerAINBPrxHelper();
            h.copyFrom__(b);
            d = h;
        }
        return d;
    }

    public static BattlePlayerAINBPrx checkedCast(Ice.ObjectPrx b, string f)
    {
        if(b == null)
        {
            return null;
        }
        Ice.ObjectPrx bb = b.ice_facet(f);
        try
        {
            if(bb.ice_isA(ice_staticId()))
            {
                BattlePlayerAINBPrxHelper h = new BattlePlayerAINBPrxHelper();
                h.copyFrom__(bb);
                return h;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        return null;
    }

    public static BattlePlayerAINBPrx checkedCast(Ice.ObjectPrx b, string f, System.Collections.Generic.Dictionary<string, string> ctx)
    {
        if(b == null)
        {
            return null;
        }
        Ice.ObjectPrx bb = b.ice_facet(f);
        try
        {
            if(bb.ice_isA(ice_staticId(), ctx))
            {
                BattlePlayerAINBPrxHelper h = new BattlePlayerAINBPrxHelper();
                h.copyFrom__(bb);
                return h;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        return null;
    }

    public static BattlePlayerAINBPrx uncheckedCast(Ice.ObjectPrx b)
    {
        if(b == null)
        {
            return null;
        }
        BattlePlayerAINBPrx d = b as BattlePlayerAINBPrx;
        if(d == null)
        {
            BattlePlayerAINBPrxHelper h = new BattlePlayerAINBPrxHelper();
            h.copyFrom__(b);
            d = h;
        }
        return d;
    }

    public static BattlePlayerAINBPrx uncheckedCast(Ice.ObjectPrx b, string f)
    {
        if(b == null)
        {
            return null;
        }
        Ice.ObjectPrx bb = b.ice_facet(f);
        BattlePlayerAINBPrxHelper h = new BattlePlayerAINBPrxHelper();
        h.copyFrom__(bb);
        return h;
    }

    public static string ice_staticId()
    {
        return ids__[1];
    }

    public static void write__(IceInternal.BasicStream os__, BattlePlayerAINBPrx v__)
    {
        os__.writeProxy(v__);
    }

    public static BattlePlayerAINBPrx read__(IceInternal.BasicStream is__)
    {
        Ice.ObjectPrx proxy = is__.readProxy();
        if(proxy != null)
        {
            BattlePlayerAINBPrxHelper result = new BattlePlayerAINBPrxHelper();
            result.copyFrom__(proxy);
            return result;
        }
        return null;
    }
}

}
