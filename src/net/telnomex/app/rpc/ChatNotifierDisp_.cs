#pragma warning disable 1591
namespace net.telnomex.app.rpc
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public abstract class ChatNotifierDisp_ : Ice.ObjectImpl, System.ICloneable, Ice.Object, ChatNotifier, ChatNotifierOperations_, ChatNotifierOperationsNC_
    {
        protected ChatNotifierDisp_()
        {
        }
        
        public static readonly string[] ids__ = new string[]
        {
            "::Ice::Object",
            "::net::telnomex::app::rpc::ChatNotifier"
        };
        
        private static string[] all__ = new string[]
        {
            "getChatMsg",
            "ice_id",
            "ice_ids",
            "ice_isA",
            "ice_ping"
        };
        
        public abstract void getChatMsg_async(AMD_ChatNotifier_getChatMsg cb__, string user, string txt, Ice.Current current__);
        
        public void getChatMsg_async(AMD_ChatNotifier_getChatMsg cb__, string user, string txt)
        {
            getChatMsg_async(cb__, user, txt, Ice.ObjectImpl.defaultCurrent);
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
        public static Ice.DispatchStatus getChatMsg___(ChatNotifier obj__, IceInternal.Incoming inS__, Ice.Current current__)
        {
            checkMode__(Ice.OperationMode.Normal, current__.mode);
            IceInternal.BasicStream is__ = inS__.startReadParams();
            string iceP_user = is__.readString();
            string iceP_txt = is__.readString();
            inS__.endReadParams();
            AMD_ChatNotifier_getChatMsg cb__ = new _AMD_ChatNotifier_getChatMsg(inS__);
            try
            {
                (obj__ as ChatNotifierOperations_).getChatMsg_async(cb__, iceP_user, iceP_txt, current__);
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
                    return getChatMsg___(this, inS__, current__);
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
