namespace net.telnomex.app.rpc
{

#pragma warning disable 1591

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public interface ShopServicePrx : Ice.ObjectPrx
{
    string getCPOrderId();
    string getCPOrderId(System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_ShopService_getCPOrderId> begin_getCPOrderId();
    Ice.AsyncResult<Callback_ShopService_getCPOrderId> begin_getCPOrderId(System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_getCPOrderId(Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_getCPOrderId(System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    string end_getCPOrderId(Ice.AsyncResult r__);
    
    UserNB pay(int id, int num);
    UserNB pay(int id, int num, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_ShopService_pay> begin_pay(int id, int num);
    Ice.AsyncResult<Callback_ShopService_pay> begin_pay(int id, int num, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_pay(int id, int num, Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_pay(int id, int num, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    UserNB end_pay(Ice.AsyncResult r__);
    
    UserNB buy(int id, int num);
    UserNB buy(int id, int num, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_ShopService_buy> begin_buy(int id, int num);
    Ice.AsyncResult<Callback_ShopService_buy> begin_buy(int id, int num, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_buy(int id, int num, Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_buy(int id, int num, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    UserNB end_buy(Ice.AsyncResult r__);
    
    UserNB checkIn();
    UserNB checkIn(System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_ShopService_checkIn> begin_checkIn();
    Ice.AsyncResult<Callback_ShopService_checkIn> begin_checkIn(System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_checkIn(Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_checkIn(System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    UserNB end_checkIn(Ice.AsyncResult r__);
    
    UserNB getAchievementReward(int id);
    UserNB getAchievementReward(int id, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_ShopService_getAchievementReward> begin_getAchievementReward(int id);
    Ice.AsyncResult<Callback_ShopService_getAchievementReward> begin_getAchievementReward(int id, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_getAchievementReward(int id, Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_getAchievementReward(int id, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    UserNB end_getAchievementReward(Ice.AsyncResult r__);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public interface ShopServiceOperations_
{
    void getCPOrderId_async(AMD_ShopService_getCPOrderId cb__, Ice.Current current__);
    
    void pay_async(AMD_ShopService_pay cb__, int id, int num, Ice.Current current__);
    
    void buy_async(AMD_ShopService_buy cb__, int id, int num, Ice.Current current__);
    
    void checkIn_async(AMD_ShopService_checkIn cb__, Ice.Current current__);
    
    void getAchievementReward_async(AMD_ShopService_getAchievementReward cb__, int id, Ice.Current current__);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public interface ShopServiceOperationsNC_
{
    void getCPOrderId_async(AMD_ShopService_getCPOrderId cb__);
    
    void pay_async(AMD_ShopService_pay cb__, int id, int num);
    
    void buy_async(AMD_ShopService_buy cb__, int id, int num);
    
    void checkIn_async(AMD_ShopService_checkIn cb__);
    
    void getAchievementReward_async(AMD_ShopService_getAchievementReward cb__, int id);
}

#pragma warning restore 1591
}
