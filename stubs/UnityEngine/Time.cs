// Stand-in for the Unity engine: Time (game time advanced by HeadlessHost.Tick).
using System.Diagnostics;

namespace UnityEngine
{
    /// <summary>
    /// Advance counts a frame and adds dt times timeScale to time, and Reset restores the starting
    /// clock.
    /// </summary>
    public static class Time
    {
        internal static readonly Stopwatch s_Real = Stopwatch.StartNew();
        internal static float s_Time, s_DeltaTime;
        internal static int s_FrameCount;
        static float s_TimeScale = 1f;

        public static float time { get { return s_Time; } }
        public static float deltaTime { get { return s_DeltaTime; } }
        public static int frameCount { get { return s_FrameCount; } }
        public static float realtimeSinceStartup { get { return (float)s_Real.Elapsed.TotalSeconds; } }
        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = value < 0f ? 0f : value; }
        }

        internal static void Advance(float dt)
        {
            s_FrameCount++;
            s_DeltaTime = dt * s_TimeScale;
            s_Time += s_DeltaTime;
        }

        internal static void Reset()
        {
            s_Time = s_DeltaTime = 0f;
            s_FrameCount = 0;
            s_TimeScale = 1f;
        }
    }
}
