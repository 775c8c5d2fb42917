namespace net.telnomex.app.rpc
{

#pragma warning disable 1591

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public interface UserServicePrx : Ice.ObjectPrx
{
    UserNB getUser();
    UserNB getUser(System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_UserService_getUser> begin_getUser();
    Ice.AsyncResult<Callback_UserService_getUser> begin_getUser(System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_getUser(Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_getUser(System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    UserNB end_getUser(Ice.AsyncResult r__);
    
    string rename(string newName);
    string rename(string newName, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_UserService_rename> begin_rename(string newName);
    Ice.AsyncResult<Callback_UserService_rename> begin_rename(string newName, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_rename(string newName, Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_rename(string newName, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    string end_rename(Ice.AsyncResult r__);
    
    string ping(string a);
    string ping(string a, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_UserService_ping> begin_ping(string a);
    Ice.AsyncResult<Callback_UserService_ping> begin_ping(string a, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_ping(string a, Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_ping(string a, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    string end_ping(Ice.AsyncResult r__);
    
    string uploadHeadJpg(byte[] bytes);
    string uploadHeadJpg(byte[] bytes, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_UserService_uploadHeadJpg> begin_uploadHeadJpg(byte[] bytes);
    Ice.AsyncResult<Callback_UserService_uploadHeadJpg> begin_uploadHeadJpg(byte[] bytes, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_uploadHeadJpg(byte[] bytes, Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_uploadHeadJpg(byte[] bytes, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    string end_uploadHeadJpg(Ice.AsyncResult r__);
    
    UserNB chooseHero(int heroId);
    UserNB chooseHero(int heroId, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_UserService_chooseHero> begin_chooseHero(int heroId);
    Ice.AsyncResult<Callback_UserService_chooseHero> begin_chooseHero(int heroId, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_chooseHero(int heroId, Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_chooseHero(int heroId, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    UserNB end_chooseHero(Ice.AsyncResult r__);
    
    UserNB chooseWing(int wingId);
    UserNB chooseWing(int wingId, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_UserService_chooseWing> begin_chooseWing(int wingId);
    Ice.AsyncResult<Callback_UserService_chooseWing> begin_chooseWing(int wingId, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_chooseWing(int wingId, Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_chooseWing(int wingId, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    UserNB end_chooseWing(Ice.AsyncResult r__);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public interface UserServiceOperations_
{
    void getUser_async(AMD_UserService_getUser cb__, Ice.Current current__);
    
    void rename_async(AMD_UserService_rename cb__, string newName, Ice.Current current__);
    
    void ping_async(AMD_UserService_ping cb__, string a, Ice.Current current__);
    
    void uploadHeadJpg_async(AMD_UserService_uploadHeadJpg cb__, byte[] bytes, Ice.Current current__);
    
    void chooseHero_async(AMD_UserService_chooseHero cb__, int heroId, Ice.Current current__);
    
    void chooseWing_async(AMD_UserService_chooseWing cb__, int wingId, Ice.Current current__);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public interface UserServiceOperationsNC_
{
    void getUser_async(AMD_UserService_getUser cb__);
    
    void rename_async(AMD_UserService_rename cb__, string newName);
    
    void ping_async(AMD_UserService_ping cb__, string a);
    
    void uploadHeadJpg_async(AMD_UserService_uploadHeadJpg cb__, byte[] bytes);
    
    void chooseHero_async(AMD_UserService_chooseHero cb__, int heroId);
    
    void chooseWing_async(AMD_UserService_chooseWing cb__, int wingId);
}

#pragma warning restore 1591
}
