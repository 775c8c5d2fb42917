namespace net.telnomex.app.rpc
{

#pragma warning disable 1591

[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public interface BattlePlayerAINBPrx : Ice.ObjectPrx
{
}

#pragma warning restore 1591
}
