namespace net.telnomex.app.rpc
{

[System.Runtime.InteropServices.ComVisibleAttribute(false)]
[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public sealed class UserNBPrxHelper : Ice.ObjectPrxHelperBase, UserNBPrx
{
    public UserNBPrxHelper()
    {
    }

    public static new readonly string[] ids__ =
    {
        "::Ice::Object",
        "::net::telnomex::app::rpc::UserNB"
    };

    public static UserNBPrx checkedCast(Ice.ObjectPrx b)
    {
        if(b == null)
        {
            return null;
        }
        UserNBPrx d = b as UserNBPrx;
        if(d == null && b.ice_isA(ice_staticId()))
        {
            UserNBPrxHelper h = new UserNBPrxHelper();
            h.copyFrom__(b);
            d = h;
        }
        return d;
    }

    public static UserNBPrx checkedCast(Ice.ObjectPrx b, System.Collections.Generic.Dictionary<string, string> ctx)
    {
        if(b == null)
        {
            return null;
        }
        UserNBPrx d = b as UserNBPrx;
        if(d == null && b.ice_isA(ice_staticId(), ctx))
        {
            UserNBPrxHelper h = new UserNBPrxHelper();
            h.copyFrom__(b);
            d = h;
        }
        return d;
    }

    public static UserNBPrx checkedCast(Ice.ObjectPrx b, string f)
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
                UserNBPrxHelper h = new UserNBPrxHelper();
                h.copyFrom__(bb);
                return h;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        return null;
    }

    public static UserNBPrx checkedCast(Ice.ObjectPrx b, string f, System.Collections.Generic.Dictionary<string, string> ctx)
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
                UserNBPrxHelper h = new UserNBPrxHelper();
                h.copyFrom__(bb);
                return h;
            }
        }
        catch(Ice.FacetNotExistException)
        {
        }
        return null;
    }

    public static UserNBPrx uncheckedCast(Ice.ObjectPrx b)
    {
        if(b == null)
        {
            return null;
        }
        UserNBPrx d = b as UserNBPrx;
        if(d == null)
        {
            UserNBPrxHelper h = new UserNBPrxHelper();
            h.copyFrom__(b);
            d = h;
        }
        return d;
    }

    public static UserNBPrx uncheckedCast(Ice.ObjectPrx b, string f)
    {
        if(b == null)
        {
            return null;
        }
        Ice.ObjectPrx bb = b.ice_facet(f);
        UserNBPrxHelper h = new UserNBPrxHelper();
        h.copyFrom__(bb);
        return h;
    }

    public static string ice_staticId()
    {
        return ids__[1];
    }

    public static void write__(IceInternal.BasicStream os__, UserNBPrx v__)
    {
        os__.writeProxy(v__);
    }

    public static UserNBPrx read__(IceInternal.BasicStream is__)
    {
        Ice.ObjectPrx proxy = is__.readProxy();
        if(proxy != null)
        {
            UserNBPrxHelper result = new UserNBPrxHelper();
            result.copyFrom__(proxy);
            return result;
        }
        return null;
    }
}

}
