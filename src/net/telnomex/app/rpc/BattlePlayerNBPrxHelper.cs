namespace net.telnomex.app.rpc
{

[System.Runtime.InteropServices.ComVisibleAttribute(false)]
[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public sealed class BattlePlayerNBPrxHelper : Ice.ObjectPrxHelperBase, BattlePlayerNBPrx
{
    public BattlePlayerNBPrxHelper()
    {
    }

    public static new readonly string[] ids__ =
    {
        "::Ice::Object",
        "::net::telnomex::app::rpc::BattlePlayerAINB",
        "::net::telnomex::app::rpc::BattlePlayerNB"
    };

    public static BattlePlayerNBPrx checkedCast(Ice.ObjectPrx b)
    {
        if(b == null)
        {
            return null;
        }
        BattlePlayerNBPrx d = b as BattlePlayerNBPrx;
        if(d == null && b.ice_isA(ice_staticId()))
        {
            BattlePlayerNBPrxHelper h = new BattlePlayerNBPrxHelper();
            h.copyFrom__(b);
            d = h;
        }
        return d;
    }

    public static BattlePlayerNBPrx checkedCast(Ice.ObjectPrx b, System.Collections.Generic.Dictionary<string, string> ctx)
    {
        if(b == null)
        {
            return null;
        }
        BattlePlayerNBPrx d = b as BattlePlayerNBPrx;
        if(d == null && b.ice_isA(ice_staticId(), ctx))
        {
            BattlePlayerNBPrxHelper h = new BattlePlayerNBPrxHelper();
            h.copyFrom__(b);
            d = h;
        }
        return d;
    }

    public static BattlePlayerNBPrx checkedCast(Ice.ObjectPrx b, string f)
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
                BattlePlayerNBPrxHelper h = new BattlePlayerNBPrxHelper();
                h.copyFrom__(bb);
                return h;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        return null;
    }

    public static BattlePlayerNBPrx checkedCast(Ice.ObjectPrx b, string f, System.Collections.Generic.Dictionary<string, string> ctx)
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
                BattlePlayerNBPrxHelper h = new BattlePlayerNBPrxHelper();
                h.copyFrom__(bb);
                return h;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        return null;
    }

    public static BattlePlayerNBPrx uncheckedCast(Ice.ObjectPrx b)
    {
        if(b == null)
        {
            return null;
        }
        BattlePlayerNBPrx d = b as BattlePlayerNBPrx;
        if(d == null)
        {
            BattlePlayerNBPrxHelper h = new BattlePlayerNBPrxHelper();
            h.copyFrom__(b);
            d = h;
        }
        return d;
    }

    public static BattlePlayerNBPrx uncheckedCast(Ice.ObjectPrx b, string f)
    {
        if(b == null)
        {
            return null;
        }
        Ice.ObjectPrx bb = b.ice_facet(f);
        BattlePlayerNBPrxHelper h = new BattlePlayerNBPrxHelper();
        h.copyFrom__(bb);
        return h;
    }

    public static string ice_staticId()
    {
        return ids__[2];
    }

    public static void write__(IceInternal.BasicStream os__, BattlePlayerNBPrx v__)
    {
        os__.writeProxy(v__);
    }

    public static BattlePlayerNBPrx read__(IceInternal.BasicStream is__)
    {
        Ice.ObjectPrx proxy = is__.readProxy();
        if(proxy != null)
        {
            BattlePlayerNBPrxHelper result = new BattlePlayerNBPrxHelper();
            result.copyFrom__(proxy);
            return result;
        }
        return null;
    }
}

}
