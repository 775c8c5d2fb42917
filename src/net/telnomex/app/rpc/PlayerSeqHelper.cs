namespace net.telnomex.app.rpc
{

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public sealed class PlayerSeqHelper
{
    public static void write(IceInternal.BasicStream os__, BattlePlayerNB[] v__)
    {
        if(v__ == null)
        {
            os__.writeSize(0);
        }
        else
        {
            os__.writeSize(v__.Length);
            for(int ix__ = 0; ix__ < v__.Length; ++ix__)
            {
                os__.writeObject(v__[ix__]);
            }
        }
    }

    public static BattlePlayerNB[] read(IceInternal.BasicStream is__)
    {
        BattlePlayerNB[] v__;
        int szx__ = is__.readAndCheckSeqSize(1);
        v__ = new BattlePlayerNB[szx__];
        for(int ix__ = 0; ix__ < szx__; ++ix__)
        {
            IceInternal.ArrayPatcher<BattlePlayerNB> spx__ = new IceInternal.ArrayPatcher<BattlePlayerNB>("::net::telnomex::app::rpc::BattlePlayerNB", v__, ix__);
            is__.readObject(spx__);
        }
        return v__;
    }
}

}
