namespace net.telnomex.app.rpc
{

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public sealed class AchievementSeqHelper
{
    public static void write(IceInternal.BasicStream os__, AchievementNB[] v__)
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
                v__[ix__].write__(os__);
            }
        }
    }

    public static AchievementNB[] read(IceInternal.BasicStream is__)
    {
        AchievementNB[] v__;
        int szx__ = is__.readAndCheckSeqSize(9);
        v__ = new AchievementNB[szx__];
        for(int ix__ = 0; ix__ < szx__; ++ix__)
        {
            v__[ix__].read__(is__);
        }
        return v__;
    }
}

}
