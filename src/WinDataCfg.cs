/// <summary>
/// Data settings of an open window.
/// </summary>
public class WinDataCfg
{
    public WindowPriority WinPriority = WindowPriority.Normal;
}
