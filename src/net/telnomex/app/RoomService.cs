namespace net.telnomex.app
{
    using net.telnomex.app.rpc;
    using System;
    using System.Runtime.InteropServices;

}

namespace net.telnomex.app.rpc
{
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface AMD_RoomService_join : Ice.AMDCallback
    {
        void ice_response();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface RoomServiceOperationsNC_
    {
        void join_async(AMD_RoomService_join cb__, int mapID);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface RoomServiceOperations_
    {
        void join_async(AMD_RoomService_join cb__, int mapID, Ice.Current current__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_RoomService_join();

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface RoomServicePrx : Ice.ObjectPrx
    {
        void join(int mapID);

        void join(int mapID, System.Collections.Generic.Dictionary<string, string> ctx__);
        Ice.AsyncResult<Callback_RoomService_join> begin_join(int mapID);

        Ice.AsyncResult<Callback_RoomService_join> begin_join(int mapID, System.Collections.Generic.Dictionary<string, string> ctx__);

        Ice.AsyncResult begin_join(int mapID, Ice.AsyncCallback cb__, object cookie__);

        Ice.AsyncResult begin_join(int mapID, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);

        void end_join(Ice.AsyncResult r__);
    }
}
