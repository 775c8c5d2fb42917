#pragma warning disable 1591
namespace net.telnomex.app.rpc
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public abstract class NotifierDisp_ : Ice.ObjectImpl, System.ICloneable, Ice.Object, Notifier, NotifierOperations_, NotifierOperationsNC_
    {
        protected NotifierDisp_()
        {
        }
        
        public static readonly string[] ids__ = new string[]
        {
            "::Ice::Object",
            "::net::telnomex::app::rpc::Notifier"
        };
        
        private static string[] all__ = new string[]
        {
            "ice_id",
            "ice_ids",
            "ice_isA",
            "ice_ping",
            "updateBattle",
            "updateUser"
        };
        
        public abstract void updateUser_async(AMD_Notifier_updateUser cb__, UserNB nb, Ice.Current current__);
        
        public void updateUser_async(AMD_Notifier_updateUser cb__, UserNB nb)
        {
            updateUser_async(cb__, nb, Ice.ObjectImpl.defaultCurrent);
        }
        
        public abstract void updateBattle_async(AMD_Notifier_updateBattle cb__, BattleNB nb, Ice.Current current__);
        
        public void updateBattle_async(AMD_Notifier_updateBattle cb__, BattleNB nb)
        {
            updateBattle_async(cb__, nb, Ice.ObjectImpl.defaultCurrent);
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
        public static Ice.DispatchStatus updateUser___(Notifier obj__, IceInternal.Incoming inS__, Ice.Current current__)
        {
            checkMode__(Ice.OperationMode.Normal, current__.mode);
            IceInternal.BasicStream is__ = inS__.startReadParams();
            IceInternal.ParamPatcher<UserNB> iceP_nb = new IceInternal.ParamPatcher<UserNB>(UserNB.ice_staticId());
            is__.readObject(iceP_nb);
            is__.readPendingObjects();
            inS__.endReadParams();
            AMD_Notifier_updateUser cb__ = new _AMD_Notifier_updateUser(inS__);
            try
            {
                (obj__ as NotifierOperations_).updateUser_async(cb__, iceP_nb.value, current__);
            }
            catch(System.Exception ex__)
            {
                cb__.ice_exception(ex__);
            }
            return Ice.DispatchStatus.DispatchAsync;
        }
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011")]
        public static Ice.DispatchStatus updateBattle___(Notifier obj__, IceInternal.Incoming inS__, Ice.Current current__)
        {
            checkMode__(Ice.OperationMode.Normal, current__.mode);
            IceInternal.BasicStream is__ = inS__.startReadParams();
            BattleNB iceP_nb = null;
            iceP_nb = BattleNB.read__(is__, iceP_nb);
            is__.readPendingObjects();
            inS__.endReadParams();
            AMD_Notifier_updateBattle cb__ = new _AMD_Notifier_updateBattle(inS__);
            try
            {
                (obj__ as NotifierOperations_).updateBattle_async(cb__, iceP_nb, current__);
            }
            catch(System.Exception ex__)
            {
                cb__.ice_exception(ex__);
            }
            return Ice.DispatchStatus.DispatchAsync;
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
                    return updateBattle___(this, inS__, current__);
                }
                case 5:
                {
                    return updateUser___(this, inS__, current__);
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
