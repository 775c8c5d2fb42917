/// <summary>
/// Show settings of an open window; Lua may keep its own here (TUIWindow.ShowCfg). C# sets none.
/// </summary>
public class WinShowCfg
{
}
