// Stand-in for the Unity engine: Debug, log lines to the console (errors to stderr).
using System;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>
        /// Lines go to standard output here, not to Unity's Console window and player log.
        /// </summary>
        public static void Log(object message)
        {
            Console.Out.WriteLine(message == null ? "Null" : message.ToString());
        }

        public static void LogWarning(object message)
        {
            Console.Out.WriteLine("Warning: " + (message == null ? "Null" : message.ToString()));
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + (message == null ? "Null" : message.ToString()));
        }

        public static void LogException(Exception exception)
        {
            Console.Error.WriteLine("Exception: " + exception);
        }
    }
}
