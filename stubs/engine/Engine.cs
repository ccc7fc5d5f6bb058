// Stand-in for the engine (UnityEngine.Debug) and the Unity project's global Debug wrapper that the game calls.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.Error.WriteLine(message); }
    }
}

// The project's own log wrapper in the global namespace (it shadows UnityEngine.Debug).
public static class Debug
{
    public static void LogWarning(object message)
    {
        if (message is object[] a) message = string.Join(" ", a);
        UnityEngine.Debug.LogWarning(message);
    }
}
