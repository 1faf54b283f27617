// Stand-in for the Unity engine, not Unity: keys, time and the log, as the scripts call them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { W, A, S, D, P, O, Space, Mouse0, Mouse1 }

    public static class Input
    {
        // The keys held in this frame, set by the frame loop.
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        // Button 0 is Mouse0, 1 is Mouse1.
        public static bool GetMouseButton(int button)
        {
            return held.Contains(KeyCode.Mouse0 + button);
        }
    }

    public static class Time
    {
        // Seconds a frame; the host sets it.
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
