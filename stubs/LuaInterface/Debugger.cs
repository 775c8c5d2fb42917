// Stand-in for uLua: Debugger, logging through the engine's Debug.
public static class Debugger
{
    public static void LogError(string format, params object[] args)
    {
        UnityEngine.Debug.LogError(args == null || args.Length == 0 ? format : string.Format(format, args));
    }
}
