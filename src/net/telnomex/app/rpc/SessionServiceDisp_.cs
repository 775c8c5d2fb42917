#pragma warning disable 1591
namespace net.telnomex.app.rpc
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public abstract class SessionServiceDisp_ : Ice.ObjectImpl, System.ICloneable, Ice.Object, SessionService, SessionServiceOperations_, SessionServiceOperationsNC_
    {
        protected SessionServiceDisp_()
        {
        }
        
        public static readonly string[] ids__ = new string[]
        {
            "::Ice::Object",
            "::net::telnomex::app::rpc::SessionService"
        };
        
        private static string[] all__ = new string[]
        {
            "destroy",
            "ice_id",
            "ice_ids",
            "ice_isA",
            "ice_ping",
            "ping",
            "reload"
        };
        
        public abstract void ping(Ice.Current current__);
        
        public void ping()
        {
            ping(Ice.ObjectImpl.defaultCurrent);
        }
        
        public abstract UserNB reload(Ice.Current current__);
        
        public UserNB reload()
        {
            return reload(Ice.ObjectImpl.defaultCurrent);
        }
        
        public abstract void destroy(Ice.Current current__);
        
        public void destroy()
        {
            destroy(Ice.ObjectImpl.defaultCurrent);
        }
        
        #region Operation dispatch
        
        public override bool ice_isA(string s)
        {
            return System.Array.BinarySearch(ids__, s, IceUtilInternal.StringUtil.OrdinalStringComparer) >= 0;
        }
        
        public override bool ice_isA(string s, Ice.Current current__)
        {
            return System.Array.BinarySearch(ids__, s, IceUtilInternal.StringUtil.OrdinalStringComparer) >= 0;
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
        
        public static new string ice_staticId()
        {
            return ids__[1];
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011")]
        public static Ice.DispatchStatus ping___(SessionService obj__, IceInternal.Incoming inS__, Ice.Current current__)
        {
            checkMode__(Ice.OperationMode.Normal, current__.mode);
            inS__.readEmptyParams();
            (obj__ as SessionServiceOperations_).ping(current__);
            inS__.writeEmptyParams__();
            return Ice.DispatchStatus.DispatchOK;
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011")]
        public static Ice.DispatchStatus reload___(SessionService obj__, IceInternal.Incoming inS__, Ice.Current current__)
        {
            checkMode__(Ice.OperationMode.Normal, current__.mode);
            inS__.readEmptyParams();
            UserNB ret__ = (obj__ as SessionServiceOperations_).reload(current__);
            IceInternal.BasicStream os__ = inS__.startWriteParams__(Ice.FormatType.DefaultFormat);
            os__.writeObject(ret__);
            os__.writePendingObjects();
            inS__.endWriteParams__(true);
            return Ice.DispatchStatus.DispatchOK;
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011")]
        public static Ice.DispatchStatus destroy___(SessionService obj__, IceInternal.Incoming inS__, Ice.Current current__)
        {
            checkMode__(Ice.OperationMode.Normal, current__.mode);
            inS__.readEmptyParams();
            (obj__ as SessionServiceOperations_).destroy(current__);
            inS__.writeEmptyParams__();
            return Ice.DispatchStatus.DispatchOK;
        }
        
        public override Ice.DispatchStatus dispatch__(IceInternal.Incoming inS__, Ice.Current current__)
        {
            int pos = System.Array.BinarySearch(all__, current__.operation, IceUtilInternal.StringUtil.OrdinalStringComparer);
            if(pos < 0)
            {
                throw new Ice.OperationNotExistException(current__.id, current__.facet, current__.operation);
            }
            
            switch(pos)
            {
                case 0:
                {
                    return destroy___(this, inS__, current__);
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
                    return ping___(this, inS__, current__);
                }
                case 6:
                {
                    return reload___(this, inS__, current__);
                }
            }
            
            System.Diagnostics.Debug.Assert(false);
            throw new Ice.OperationNotExistException(current__.id, current__.facet, current__.operation);
        }
        #endregion
        
        #region Marshaling support
        
        protected override void writeImpl__(IceInternal.BasicStream os__)
        {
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
