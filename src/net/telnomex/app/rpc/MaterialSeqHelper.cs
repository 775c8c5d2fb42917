namespace net.telnomex.app.rpc
{

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public sealed class MaterialSeqHelper
{
    public static void write(IceInternal.BasicStream os__, MaterialNB[] v__)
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
                (v__[ix__] != null ? v__[ix__] : new MaterialNB()).write__(os__);
            }
        }
    }

    public static MaterialNB[] read(IceInternal.BasicStream is__)
    {
        MaterialNB[] v__;
        int szx__ = is__.readAndCheckSeqSize(5);
        v__ = new MaterialNB[szx__];
        for(int ix__ = 0; ix__ < szx__; ++ix__)
        {
            v__[ix__] = new MaterialNB();
            v__[ix__].read__(is__);
        }
        return v__;
    }
}

}
