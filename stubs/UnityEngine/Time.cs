// Stand-in for UnityEngine.Time: time moves by a fixed step per frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }

        public static float deltaTime { get { return PlayerLoop.FrameStep; } }

        public static float unscaledDeltaTime { get { return PlayerLoop.FrameStep; } }

        public static float realtimeSinceStartup { get { return time; } }

        internal static void Advance(float step)
        {
            time += step;
        }
    }
}
