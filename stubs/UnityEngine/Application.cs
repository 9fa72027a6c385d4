// Stand-in for the Unity engine: Application (platform, paths, levels, quitting) and the enums it returns.
// Loading a level destroys every object not kept by DontDestroyOnLoad, then makes the objects the
// start says the level holds (SetLevel).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXPlayer,
        WindowsPlayer,
        LinuxPlayer,
        IPhonePlayer,
        Android
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public enum SystemLanguage
    {
        Chinese,
        English
    }

    public static class Application
    {
        private static RuntimePlatform s_Platform = DesktopPlatform();
        private static NetworkReachability s_Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        private static SystemLanguage s_Language = SystemLanguage.English;
        private static string s_PersistentDataPath;
        internal static string s_LoadedLevelName = "";
        private static readonly Dictionary<string, Action> s_Levels = new Dictionary<string, Action>();

        // The desktop player of the running system (tests may set another).
        public static RuntimePlatform platform
        {
            get { return s_Platform; }
            set { s_Platform = value; }
        }

        public static NetworkReachability internetReachability
        {
            get { return s_Reachability; }
            set { s_Reachability = value; }
        }

        public static SystemLanguage systemLanguage
        {
            get { return s_Language; }
            set { s_Language = value; }
        }

        // Setting: UNITY_PERSISTENT_DATA_PATH, else "PersistentData" beside the running program. Created on use.
        public static string persistentDataPath
        {
            get
            {
                if (s_PersistentDataPath == null)
                {
                    string env = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                    s_PersistentDataPath = string.IsNullOrEmpty(env) ? Path.Combine(AppContext.BaseDirectory, "PersistentData") : env;
                }
                Directory.CreateDirectory(s_PersistentDataPath);
                return s_PersistentDataPath;
            }
            set { s_PersistentDataPath = value; }
        }

        public static string loadedLevelName { get { return s_LoadedLevelName; } }

        // True from a LoadLevel/LoadLevelAsync call until the level has been loaded.
        public static bool isLoadingLevel { get { return EngineLoop.s_LevelPending; } }

        // The level is loaded at the end of the current frame.
        public static void LoadLevel(string name)
        {
            EngineLoop.RequestLevel(name, null);
        }

        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            AsyncOperation op = new AsyncOperation(false);
            EngineLoop.RequestLevel(levelName, op);
            return op;
        }

        // The start says what a level holds: make builds its objects each time the level loads.
        public static void SetLevel(string name, Action make)
        {
            s_Levels[name] = make;
        }

        internal static void MakeLevel(string name)
        {
            Action make;
            if (s_Levels.TryGetValue(name, out make)) make();
        }

        public static void Quit()
        {
            EngineLoop.QuitRequested = true;
        }

        internal static void Reset()
        {
            s_Platform = DesktopPlatform();
            s_Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            s_Language = SystemLanguage.English;
            s_LoadedLevelName = "";
            s_Levels.Clear();
        }

        private static RuntimePlatform DesktopPlatform()
        {
            if (OperatingSystem.IsWindows()) return RuntimePlatform.WindowsPlayer;
            if (OperatingSystem.IsMacOS()) return RuntimePlatform.OSXPlayer;
            return RuntimePlatform.LinuxPlayer;
        }
    }
}
