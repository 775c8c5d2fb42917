namespace net.telnomex.app.rpc
{

#pragma warning disable 1591

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public interface SessionFactoryPrx : Ice.ObjectPrx
{
    SessionNB login(string userId);
    SessionNB login(string userId, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_SessionFactory_login> begin_login(string userId);
    Ice.AsyncResult<Callback_SessionFactory_login> begin_login(string userId, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_login(string userId, Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_login(string userId, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    SessionNB end_login(Ice.AsyncResult r__);
    
    SessionNB sdkLogin(string userId, string token, string qudao);
    SessionNB sdkLogin(string userId, string token, string qudao, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_SessionFactory_sdkLogin> begin_sdkLogin(string userId, string token, string qudao);
    Ice.AsyncResult<Callback_SessionFactory_sdkLogin> begin_sdkLogin(string userId, string token, string qudao, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_sdkLogin(string userId, string token, string qudao, Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_sdkLogin(string userId, string token, string qudao, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    SessionNB end_sdkLogin(Ice.AsyncResult r__);
    
    string ping(string id);
    string ping(string id, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_SessionFactory_ping> begin_ping(string id);
    Ice.AsyncResult<Callback_SessionFactory_ping> begin_ping(string id, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_ping(string id, Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_ping(string id, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    string end_ping(Ice.AsyncResult r__);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public interface SessionFactoryOperations_
{
    void login_async(AMD_SessionFactory_login cb__, string userId, Ice.Current current__);
    
    void sdkLogin_async(AMD_SessionFactory_sdkLogin cb__, string userId, string token, string qudao, Ice.Current current__);
    
    string ping(string id, Ice.Current current__);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public interface SessionFactoryOperationsNC_
{
    void login_async(AMD_SessionFactory_login cb__, string userId);
    
    void sdkLogin_async(AMD_SessionFactory_sdkLogin cb__, string userId, string token, string qudao);
    
    string ping(string id);
}

#pragma warning restore 1591
}
