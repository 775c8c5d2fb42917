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
    public interface AMD_ChatNotifier_getChatMsg : Ice.AMDCallback
    {
        void ice_response();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface ChatNotifierOperationsNC_
    {
        void getChatMsg_async(AMD_ChatNotifier_getChatMsg cb__, string user, string txt);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface ChatNotifierOperations_
    {
        void getChatMsg_async(AMD_ChatNotifier_getChatMsg cb__, string user, string txt, Ice.Current current__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_ChatNotifier_getChatMsg();

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface ChatNotifierPrx : Ice.ObjectPrx
    {
        void getChatMsg(string user, string txt);

        void getChatMsg(string user, string txt, System.Collections.Generic.Dictionary<string, string> ctx__);
        Ice.AsyncResult<Callback_ChatNotifier_getChatMsg> begin_getChatMsg(string user, string txt);

        Ice.AsyncResult<Callback_ChatNotifier_getChatMsg> begin_getChatMsg(string user, string txt, System.Collections.Generic.Dictionary<string, string> ctx__);

        Ice.AsyncResult begin_getChatMsg(string user, string txt, Ice.AsyncCallback cb__, object cookie__);

        Ice.AsyncResult begin_getChatMsg(string user, string txt, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);

        void end_getChatMsg(Ice.AsyncResult r__);
    }

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface AMD_ChatService_send : Ice.AMDCallback
    {
        void ice_response();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface ChatServiceOperationsNC_
    {
        void send_async(AMD_ChatService_send cb__, string txt);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface ChatServiceOperations_
    {
        void send_async(AMD_ChatService_send cb__, string txt, Ice.Current current__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_ChatService_send();

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface ChatServicePrx : Ice.ObjectPrx
    {
        void send(string txt);

        void send(string txt, System.Collections.Generic.Dictionary<string, string> ctx__);
        Ice.AsyncResult<Callback_ChatService_send> begin_send(string txt);

        Ice.AsyncResult<Callback_ChatService_send> begin_send(string txt, System.Collections.Generic.Dictionary<string, string> ctx__);

        Ice.AsyncResult begin_send(string txt, Ice.AsyncCallback cb__, object cookie__);

        Ice.AsyncResult begin_send(string txt, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);

        void end_send(Ice.AsyncResult r__);
    }

}
