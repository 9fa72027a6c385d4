// The start: does Unity's part for the game client. It says what the first level, "GameStart",
// holds (objects with the game's own components, the same objects newGameMain.ReStartGameQuick
// instantiates from its prefabs), loads it, and runs the engine stand-in's frame loop until the
// game quits or the frame limit is reached.
using System;
using UnityEngine;

namespace Player
{
    public static class Program
    {
        public const string Usage =
            "Player [--server-host HOST] [--server-port PORT] [--web-port PORT] [--resources DIR] [--prefs FILE] [--frames N] [--fps N]";

        public static int Main(string[] args)
        {
            int frames = 0;
            int fps = 30;
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--server-host": Environment.SetEnvironmentVariable("GAME_SERVER_HOST", value); i++; break;
                    case "--server-port": Environment.SetEnvironmentVariable("GAME_SERVER_PORT", value); i++; break;
                    case "--web-port": Environment.SetEnvironmentVariable("GAME_WEB_PORT", value); i++; break;
                    case "--resources": Resources.RootPath = value; i++; break;
                    case "--prefs": PlayerPrefs.FilePath = value; i++; break;
                    case "--frames": frames = int.Parse(value); i++; break;
                    case "--fps": fps = int.Parse(value); i++; break;
                    default: Console.Error.WriteLine(Usage); return 2;
                }
            }
            Setup();
            float frameTime = 1f / fps;
            while (!EngineLoop.QuitRequested && (frames <= 0 || Time.frameCount < frames))
            {
                DateTime start = DateTime.UtcNow;
                EngineLoop.Step(frameTime);
                int sleep = (int)(frameTime * 1000 - (DateTime.UtcNow - start).TotalMilliseconds);
                if (sleep > 0) System.Threading.Thread.Sleep(sleep);
            }
            return 0;
        }

        // Says what the GameStart level and the quick restart's prefabs ("New Prefab/ReStart/*",
        // which newGameMain.ReStartGameQuick instantiates) hold, then loads GameStart; the next
        // Step starts the scripts.
        public static void Setup()
        {
            // The UI camera, which the persistent managers measure the screen with. Every level
            // holds one; here it is kept across loads, with the "context" text the loading level
            // shows its tip in.
            GameObject uiCamera = new GameObject("EZGUI_Camera");
            uiCamera.AddComponent<Camera>().orthographic = true;
            new GameObject("context").AddComponent<SpriteText>().transform.parent = uiCamera.transform;
            // The connection-waiting spinner that the persistent MyExceptionManager shows and hides.
            new GameObject("ConnectRolling").transform.parent = uiCamera.transform;
            UnityEngine.Object.DontDestroyOnLoad(uiCamera);

            Resources.SetPrefab("New Prefab/ReStart/AutoReLoginPart", AutoReLogin);
            Resources.SetPrefab("New Prefab/ReStart/Camera_Target", CameraTarget);
            Resources.SetPrefab("New Prefab/ReStart/GameMainLogic", GameMainLogic);
            Resources.SetPrefab("New Prefab/ReStart/LoadingManager", LoadingManager);
            Resources.SetPrefab("New Prefab/ReStart/MouseManager", MouseManager);
            Resources.SetPrefab("New Prefab/ReStart/Net_Control", NetControlObject);
            Resources.SetPrefab("New Prefab/ReStart/MusicTitle", MusicTitle);
            Application.SetLevel("GameStart", GameStart);
            Application.LoadLevel("GameStart");
            EngineLoop.Step(0f);
        }

        private static void GameStart()
        {
            CameraTarget();
            GameMainLogic();
            LoadingManager();
            MouseManager();
            NetControlObject();
            MusicTitle();
        }

        private static readonly Func<GameObject> AutoReLogin = OneComponent<AutoReLoginPart>("AutoReLoginPart");
        private static readonly Func<GameObject> CameraTarget = OneComponent<DogsCameraContorl>("Camera_Target");
        private static readonly Func<GameObject> MouseManager = OneComponent<MouseBehaviourManager>("MouseManager");
        private static readonly Func<GameObject> NetControlObject = OneComponent<NetControl>("Net_Control");
        private static readonly Func<GameObject> MusicTitle = OneComponent<AudioSource>("MusicTitle");

        // The builder of an object of that name with the one component T.
        private static Func<GameObject> OneComponent<T>(string name) where T : Component
        {
            return () =>
            {
                GameObject made = new GameObject(name);
                made.AddComponent<T>();
                return made;
            };
        }

        private static GameObject GameMainLogic()
        {
            GameObject main = new GameObject("GameMainLogic");
            main.AddComponent<GameTimeManager>();
            main.AddComponent<MyExceptionManager>();
            main.AddComponent<LoadPhotoManager>();
            main.AddComponent<newGameMain>().gameMainLogic = main;
            return main;
        }

        private static GameObject LoadingManager()
        {
            GameObject loading = new GameObject("LoadingManager");
            GameObject white = new GameObject("White BG");
            white.AddComponent<UIButton>();
            white.AddComponent<BoxCollider>();
            white.transform.parent = loading.transform;
            loading.AddComponent<LoadingLevelControl>();
            return loading;
        }
    }
}
