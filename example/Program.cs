// The start: what the Unity player does for this game, headless. It builds the start scene's
// objects (again after a restart loads "start"), runs the frame loop at 30 frames a second and
// delivers the user's input given on the command line:
//   --frames N          stop after N frames (default: run until the game quits)
//   --fast              don't wait for real time between frames
//   --set field=value   an inspector value of MainCSharp (useBundle=true, noAI=true ...)
//   key:F12@300         tap a key at frame 300
//   click:UI/.../Btn@400, press:<path>@400, release:<path>@410
//                       NGUI input on the object at that path, at that frame or as soon as the
//                       object is there
//   joystick:MoveJoystick=0.5,1@500
//                       hold the joystick at that axis from that frame (0,0 lets go)
//   place:Scene/Grasses@200
//                       put a Resources prefab into the next scene that loads after that frame
//                       (the battle's): the objects a map's scene would hold (bushes, boxes,
//                       blocks, spawn points), which aren't written
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Threading;
using UnityEngine;

public static class Program
{
    class Action
    {
        public int frame;
        public string kind;
        public string arg;
    }

    static readonly Dictionary<string, string> sets = new Dictionary<string, string>();

    public static int Main(string[] args)
    {
        int maxFrames = -1;
        bool fast = false;
        List<Action> actions = new List<Action>();
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--frames") maxFrames = int.Parse(args[++i]);
            else if (args[i] == "--fast") fast = true;
            else if (args[i] == "--set")
            {
                string[] kv = args[++i].Split('=', 2);
                sets[kv[0]] = kv[1];
            }
            else
            {
                int at = args[i].LastIndexOf('@');
                int colon = args[i].IndexOf(':');
                actions.Add(new Action { kind = args[i].Substring(0, colon), arg = args[i].Substring(colon + 1, at - colon - 1), frame = int.Parse(args[i].Substring(at + 1)) });
            }
        }

        HeadlessHost.SceneLoaded += name =>
        {
            if (name == "start")
            {
                Console.WriteLine("example: scene start loaded, start scene built again");
                BuildStartScene(ApplySets);
            }
        };
        BuildStartScene(ApplySets);

        Stopwatch clock = Stopwatch.StartNew();
        for (int frame = 0; !HeadlessHost.QuitRequested && (maxFrames < 0 || frame < maxFrames); frame++)
        {
            actions.RemoveAll(a => a.frame <= frame && Deliver(a));
            HeadlessHost.Tick();
            if (!fast)
            {
                int wait = (int)((frame + 1) * 1000 / 30 - clock.ElapsedMilliseconds);
                if (wait > 0)
                {
                    Thread.Sleep(wait);
                }
            }
        }
        Console.WriteLine("example: stopped after " + HeadlessHost.FrameCount + " frames" + (HeadlessHost.QuitRequested ? " (quit)" : ""));
        return 0;
    }

    // The start scene: Main with MainCSharp and the audio pools' parents, and the UI and HUD roots;
    // inspector sets MainCSharp's fields before its Awake runs (tests build it through this too).
    public static MainCSharp BuildStartScene(Action<MainCSharp> inspector)
    {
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

    // Puts the Resources prefab into the next scene that loads (tests place a map's objects through this too).
    public static void PlaceOnNextSceneLoad(string prefab)
    {
        Action<string> place = null;
        place = scene =>
        {
            HeadlessHost.SceneLoaded -= place;
            UnityEngine.Object.Instantiate(Resources.Load(prefab));
        };
        HeadlessHost.SceneLoaded += place;
    }

    // The --set values, as the inspector would hold them.
    static void ApplySets(MainCSharp boot)
    {
        foreach (KeyValuePair<string, string> kv in sets)
        {
            FieldInfo field = typeof(MainCSharp).GetField(kv.Key);
            field.SetValue(boot, Convert.ChangeType(kv.Value, field.FieldType, CultureInfo.InvariantCulture));
        }
    }

    // True once the input is delivered; a click or press waits for its object.
    static bool Deliver(Action a)
    {
        switch (a.kind)
        {
            case "key":
                HeadlessHost.TapKey((KeyCode)Enum.Parse(typeof(KeyCode), a.arg));
                return true;
            case "click":
                return GameObject.Find(a.arg) != null && HeadlessHost.Click(a.arg);
            case "press":
                return GameObject.Find(a.arg) != null && HeadlessHost.Press(a.arg, true);
            case "release":
                return GameObject.Find(a.arg) != null && HeadlessHost.Press(a.arg, false);
            case "place":
                PlaceOnNextSceneLoad(a.arg);
                return true;
            case "joystick":
                string[] nv = a.arg.Split('=');
                string[] xy = nv[1].Split(',');
                HeadlessHost.SetJoystick(nv[0], new Vector2(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture)));
                return true;
        }
        throw new ArgumentException("unknown input " + a.kind);
    }
}
