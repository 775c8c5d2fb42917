namespace net.telnomex.app.rpc
{

#pragma warning disable 1591

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public interface SessionCallPrx : Ice.ObjectPrx
{
    void notifier(BattleNB battle);
    void notifier(BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult<Callback_SessionCall_notifier> begin_notifier(BattleNB battle);
    Ice.AsyncResult<Callback_SessionCall_notifier> begin_notifier(BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__);
    
    Ice.AsyncResult begin_notifier(BattleNB battle, Ice.AsyncCallback cb__, object cookie__);
    
    Ice.AsyncResult begin_notifier(BattleNB battle, System.Collections.Generic.Dictionary<string, string> ctx__, Ice.AsyncCallback cb__, object cookie__);
    
    void end_notifier(Ice.AsyncResult r__);
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public interface SessionCallOperations_
{
    void notifier_async(AMD_SessionCall_notifier cb__, BattleNB battle, Ice.Current current__);
}

#pragma warning restore 1591
}
