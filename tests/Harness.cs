using System;
using System.Threading;
using UnityEngine;

/// <summary>
/// Runs the game in a test the way example/Program.cs does: the start scene's objects on a fresh
/// engine, then frames until a condition holds.
/// </summary>
static class Harness
{
    /// <summary>
    /// Builds the start scene (UI, HUD, Main with MainCSharp and Main/AudioRoot's pools) on a fresh
    /// engine, with no message handlers left from an earlier boot; the inspector callback sets
    /// MainCSharp's fields before its Awake runs.
    /// </summary>
    public static MainCSharp Boot(Action<MainCSharp> inspector = null)
    {
        HeadlessHost.Reset();
        GameMessageManager.ClearAllMessage();
        new GameObject("UI");
        new GameObject("HUD");
        GameObject main = new GameObject("Main");
        main.SetActive(false);
        GameObject audioRoot = new GameObject("AudioRoot");
        audioRoot.transform.SetParent(main.transform);
        foreach (string pool in new[] { "uiPool", "bgPool", "Eff3Pool" })
        {
            new GameObject(pool).transform.SetParent(audioRoot.transform);
        }
        MainCSharp boot = main.AddComponent<MainCSharp>();
        if (inspector != null)
        {
            inspector(boot);
        }
        main.SetActive(true);
        return boot;
    }

    /// <summary>
    /// Ticks frames until done() holds (true) or maxFrames have run (false). sleepMs lets replies
    /// from servers on other threads arrive between frames.
    /// </summary>
    public static bool TickUntil(Func<bool> done, int maxFrames = 900, int sleepMs = 2)
    {
        for (int i = 0; i < maxFrames; i++)
        {
            if (done())
            {
                return true;
            }
            HeadlessHost.Tick();
            if (sleepMs > 0)
            {
                Thread.Sleep(sleepMs);
            }
        }
        return done();
    }
}
