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
    public interface AMD_MailService_send : Ice.AMDCallback
    {
        void ice_response();
    }

    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface AMD_MailService_read : Ice.AMDCallback
    {
        void ice_response();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface AMD_MailService_getAttach : Ice.AMDCallback
    {
        void ice_response();
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface MailServiceOperationsNC_
    {
        void send_async(AMD_MailService_send cb__, string userUid, string content);

        void delete(string mailUid);

        void read_async(AMD_MailService_read cb__, string mailUid);

        void getAttach_async(AMD_MailService_getAttach cb__, string mailUid);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface MailServiceOperations_
    {
        void send_async(AMD_MailService_send cb__, string userUid, string content, Ice.Current current__);

        void delete(string mailUid, Ice.Current current__);

        void read_async(AMD_MailService_read cb__, string mailUid, Ice.Current current__);

        void getAttach_async(AMD_MailService_getAttach cb__, string mailUid, Ice.Current current__);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_MailService_send();

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_MailService_delete();

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_MailService_read();

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public delegate void Callback_MailService_getAttach();

    [System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
    public interface MailServicePrx : Ice.ObjectPrx
    {
        void send(string userUid, string content);

        void send(string userUid, string content, System.Collections.Generic.Dictionary<string, string> ctx__);
        Ice.AsyncResult<Callback_MailService_send> begin_send(string userUid, string content);

        Ice.AsyncResult<Callback_MailService_send> begin_send(string userUid, string content, System.Collections.Generic.Dictionary<string, string> ctx__);

        Ice.AsyncResult begin_send(string userUid, string content, Ice.AsyncCallback cb__, object cookie__);

        Ice.AsyncResult begin_send(string userUid, string content, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);

        void end_send(Ice.AsyncResult r__);

        void delete(string mailUid);

        void delete(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__);
        Ice.AsyncResult<Callback_MailService_delete> begin_delete(string mailUid);

        Ice.AsyncResult<Callback_MailService_delete> begin_delete(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__);

        Ice.AsyncResult begin_delete(string mailUid, Ice.AsyncCallback cb__, object cookie__);

        Ice.AsyncResult begin_delete(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);

        void end_delete(Ice.AsyncResult r__);

        void read(string mailUid);

        void read(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__);
        Ice.AsyncResult<Callback_MailService_read> begin_read(string mailUid);

        Ice.AsyncResult<Callback_MailService_read> begin_read(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__);

        Ice.AsyncResult begin_read(string mailUid, Ice.AsyncCallback cb__, object cookie__);

        Ice.AsyncResult begin_read(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);

        void end_read(Ice.AsyncResult r__);

        void getAttach(string mailUid);

        void getAttach(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__);
        Ice.AsyncResult<Callback_MailService_getAttach> begin_getAttach(string mailUid);

        Ice.AsyncResult<Callback_MailService_getAttach> begin_getAttach(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__);

        Ice.AsyncResult begin_getAttach(string mailUid, Ice.AsyncCallback cb__, object cookie__);

        Ice.AsyncResult begin_getAttach(string mailUid, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);

        void end_getAttach(Ice.AsyncResult r__);
    }

}
