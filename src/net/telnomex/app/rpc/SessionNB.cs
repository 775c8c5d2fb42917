namespace net.telnomex.app.rpc
{

[System.Serializable]
public class SessionNB : System.ICloneable
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.NonSerialized]
    public SessionServicePrx sessionService;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.NonSerialized]
    public UserServicePrx userService;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.NonSerialized]
    public RoomServicePrx roomService;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.NonSerialized]
    public BattleServicePrx battleService;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.NonSerialized]
    public ShopServicePrx shopService;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.NonSerialized]
    public ChatServicePrx chatService;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.NonSerialized]
    public SessionCallPrx sessionCall;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public UserNB user;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public SessionNB()
    {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public SessionNB(SessionServicePrx sessionService, UserServicePrx userService, 
           RoomServicePrx roomService, BattleServicePrx battleService, ShopServicePrx shopService, 
           ChatServicePrx chatService, SessionCallPrx sessionCall, UserNB user)
    {
        this.sessionService = sessionService;
        this.userService = userService;
        this.roomService = roomService;
        this.battleService = battleService;
        this.shopService = shopService;
        this.chatService = chatService;
        this.sessionCall = sessionCall;
        this.user = user;
    }

    private static readonly SessionNB nullMarshalValue__ = new SessionNB();

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public System.Object Clone()
    {
        return base.MemberwiseClone();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public override int GetHashCode()
    {
        int h_ = 5381;
        IceInternal.HashUtil.hashAdd(ref h_, "::net::telnomex::app::rpc::SessionNB");
        IceInternal.HashUtil.hashAdd(ref h_, sessionService);
        IceInternal.HashUtil.hashAdd(ref h_, userService);
        IceInternal.HashUtil.hashAdd(ref h_, roomService);
        IceInternal.HashUtil.hashAdd(ref h_, battleService);
        IceInternal.HashUtil.hashAdd(ref h_, shopService);
        IceInternal.HashUtil.hashAdd(ref h_, chatService);
        IceInternal.HashUtil.hashAdd(ref h_, sessionCall);
        IceInternal.HashUtil.hashAdd(ref h_, user);
        return h_;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public override bool Equals(System.Object other__)
    {
        if(object.ReferenceEquals(this, other__))
        {
            return true;
        }
        if(other__ == null)
        {
            return false;
        }
        if(!this.GetType().Equals(other__.GetType()))
        {
            return false;
        }
        SessionNB o__ = (SessionNB)other__;
        if(this.sessionService == null)
        {
            if(o__.sessionService != null)
            {
                return false;
            }
        }
        else
        {
            if(!this.sessionService.Equals(o__.sessionService))
            {
                return false;
            }
        }
        if(this.userService == null)
        {
            if(o__.userService != null)
            {
                return false;
            }
        }
        else
        {
            if(!this.userService.Equals(o__.userService))
            {
                return false;
            }
        }
        if(this.roomService == null)
        {
            if(o__.roomService != null)
            {
                return false;
            }
        }
        else
        {
            if(!this.roomService.Equals(o__.roomService))
            {
                return false;
            }
        }
        if(this.battleService == null)
        {
            if(o__.battleService != null)
            {
                return false;
            }
        }
        else
        {
            if(!this.battleService.Equals(o__.battleService))
            {
                return false;
            }
        }
        if(this.shopService == null)
        {
            if(o__.shopService != null)
            {
                return false;
            }
        }
        else
        {
            if(!this.shopService.Equals(o__.shopService))
            {
                return false;
            }
        }
        if(this.chatService == null)
        {
            if(o__.chatService != null)
            {
                return false;
            }
        }
        else
        {
            if(!this.chatService.Equals(o__.chatService))
            {
                return false;
            }
        }
        if(this.sessionCall == null)
        {
            if(o__.sessionCall != null)
            {
                return false;
            }
        }
        else
        {
            if(!this.sessionCall.Equals(o__.sessionCall))
            {
                return false;
            }
        }
        if(this.user == null)
        {
            if(o__.user != null)
            {
                return false;
            }
        }
        else
        {
            if(!this.user.Equals(o__.user))
            {
                return false;
            }
        }
        return true;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public void write__(IceInternal.BasicStream os__)
    {
        SessionServicePrxHelper.write__(os__, this.sessionService);
        UserServicePrxHelper.write__(os__, this.userService);
        RoomServicePrxHelper.write__(os__, this.roomService);
        BattleServicePrxHelper.write__(os__, this.battleService);
        ShopServicePrxHelper.write__(os__, this.shopService);
        ChatServicePrxHelper.write__(os__, this.chatService);
        SessionCallPrxHelper.write__(os__, this.sessionCall);
        os__.writeObject(this.user);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public void read__(IceInternal.BasicStream is__)
    {
        this.sessionService = SessionServicePrxHelper.read__(is__);
        this.userService = UserServicePrxHelper.read__(is__);
        this.roomService = RoomServicePrxHelper.read__(is__);
        this.battleService = BattleServicePrxHelper.read__(is__);
        this.shopService = ShopServicePrxHelper.read__(is__);
        this.chatService = ChatServicePrxHelper.read__(is__);
        this.sessionCall = SessionCallPrxHelper.read__(is__);
        is__.readObject(new Patcher__(UserNB.ice_staticId(), this));
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public static void write__(IceInternal.BasicStream os__, SessionNB v__)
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public static SessionNB read__(IceInternal.BasicStream is__, SessionNB v__)
    {
        if(v__ == null)
        {
            v__ = new SessionNB();
        }
        v__.read__(is__);
        return v__;
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public static bool operator==(SessionNB lhs__, SessionNB rhs__)
    {
        return object.Equals(lhs__, rhs__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public static bool operator!=(SessionNB lhs__, SessionNB rhs__)
    {
        return !object.Equals(lhs__, rhs__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public sealed class Patcher__ : IceInternal.Patcher
    {
        internal Patcher__(string type, SessionNB instance)
            : base(type)
        {
            _instance = instance;
        }

        public override void patch(Ice.Object v)
        {
            try
            {
                _instance.user = (UserNB)v;
            }
            catch(System.InvalidCastException)
            {
                IceInternal.Ex.throwUOE(type(), v.ice_id());
            }
        }

        private SessionNB _instance;
    }
}

}
