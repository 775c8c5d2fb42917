namespace net.telnomex.app.rpc
{

#pragma warning disable 1591

[System.Runtime.InteropServices.ComVisibleAttribute(false)]
[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
public interface Notifier : Ice.Object, NotifierOperations_, NotifierOperationsNC_
{
}

#pragma warning restore 1591
}
