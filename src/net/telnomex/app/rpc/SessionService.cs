namespace net.telnomex.app.rpc
{

#pragma warning disable 1591

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public interface SessionServicePrx : Ice.ObjectPrx
{
    void ping();
    void ping(System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_SessionService_ping> begin_ping();
    Ice.AsyncResult<Callback_SessionService_ping> begin_ping(System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_ping(Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_ping(System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    void end_ping(Ice.AsyncResult r__);
    
    UserNB reload();
    UserNB reload(System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_SessionService_reload> begin_reload();
    Ice.AsyncResult<Callback_SessionService_reload> begin_reload(System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_reload(Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_reload(System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    UserNB end_reload(Ice.AsyncResult r__);
    
    void destroy();
    void destroy(System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_SessionService_destroy> begin_destroy();
    Ice.AsyncResult<Callback_SessionService_destroy> begin_destroy(System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_destroy(Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_destroy(System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    void end_destroy(Ice.AsyncResult r__);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public interface SessionServiceOperations_
{
    void ping(Ice.Current current__);
    
    UserNB reload(Ice.Current current__);
    
    void destroy(Ice.Current current__);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public interface SessionServiceOperationsNC_
{
    void ping();
    
    UserNB reload();
    
    void destroy();
}

#pragma warning restore 1591
}
