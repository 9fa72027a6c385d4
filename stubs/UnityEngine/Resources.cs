// Stand-in for the Unity engine: Resources (loading by path under the resources folder) and TextAsset.
// Data files are read from disk; art is not shipped, so it loads as a blank placeholder of the asked type,
// except the prefabs whose objects the start says (SetPrefab).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        internal byte[] m_Bytes = new byte[0];

        public TextAsset()
        {
        }

        public string text
        {
            get
            {
                using (StreamReader r = new StreamReader(new MemoryStream(m_Bytes), Encoding.UTF8, true))
                    return r.ReadToEnd();
            }
        }
    }

    public static class Resources
    {
        private static readonly string[] TextExtensions = { ".xml", ".txt", ".bytes", ".json", ".csv" };
        private static readonly Dictionary<string, Object> s_Placeholders = new Dictionary<string, Object>();
        private static readonly Dictionary<string, Func<GameObject>> s_Prefabs = new Dictionary<string, Func<GameObject>>();
        internal static bool s_MakingPrefab;
        private static string s_RootPath;

        // Setting: UNITY_RESOURCES_DIR, else "Resources" beside the running program.
        public static string RootPath
        {
            get
            {
                if (s_RootPath == null)
                {
                    string env = Environment.GetEnvironmentVariable("UNITY_RESOURCES_DIR");
                    s_RootPath = string.IsNullOrEmpty(env) ? Path.Combine(AppContext.BaseDirectory, "Resources") : env;
                }
                return s_RootPath;
            }
            set { s_RootPath = value; }
        }

        // The start says what a prefab path holds: make builds its objects, kept by Load as the
        // prefab outside the scene, which Instantiate copies.
        public static void SetPrefab(string path, Func<GameObject> make)
        {
            s_Prefabs[path] = make;
        }

        // Without a type: a data file gives a TextAsset; a missing file under a data folder gives null;
        // other paths are art: "Materials" folders hold materials, "Image/" textures, the rest prefabs.
        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) throw new ArgumentNullException("path");
            Type type = systemTypeInstance ?? typeof(Object);
            if (type.IsAssignableFrom(typeof(TextAsset)))
            {
                TextAsset asset = ReadText(path);
                if (asset != null || type == typeof(TextAsset)) return asset;
            }
            if (type == typeof(Object)) type = GuessArtType(path);
            if (type == null) return null;
            if (type == typeof(Texture)) type = typeof(Texture2D);

            string key = type.FullName + "|" + path;
            Object cached;
            if (s_Placeholders.TryGetValue(key, out cached) && !IsDestroyed(cached)) return cached;
            Object o;
            Func<GameObject> make;
            if (type == typeof(GameObject) && s_Prefabs.TryGetValue(path, out make))
                o = MakePrefab(make);
            else if (type == typeof(GameObject))
                o = BlankPrefab(Leaf(path));
            else if (typeof(Component).IsAssignableFrom(type))
            {
                GameObject prefab = new GameObject(Leaf(path), false);
                o = type == typeof(Transform) ? prefab.transform : prefab.AddComponent(type);
            }
            else if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type))
                return null;
            else
            {
                o = (Object)Activator.CreateInstance(type, true);
                o.name = Leaf(path);
            }
            s_Placeholders[key] = o;
            return o;
        }

        private static GameObject MakePrefab(Func<GameObject> make)
        {
            s_MakingPrefab = true;
            try
            {
                return make();
            }
            finally
            {
                s_MakingPrefab = false;
            }
        }

        // A blank prefab: an empty model that is silent, shows nothing, emits nothing and has no
        // clips, so the art components the game's code reaches for on any prefab are there.
        private static GameObject BlankPrefab(string name)
        {
            GameObject prefab = new GameObject(name, false);
            prefab.m_BlankArt = true;
            prefab.AddComponent(typeof(MeshRenderer));
            prefab.AddComponent(typeof(Animation));
            prefab.AddComponent(typeof(AudioSource));
            prefab.AddComponent(typeof(ParticleSystem));
            // Models carry their skinned mesh under the bone root, named "Null" in the game's art.
            GameObject root = new GameObject("Null", false);
            root.m_BlankArt = true;
            root.AddComponent(typeof(SkinnedMeshRenderer));
            root.transform.parent = prefab.transform;
            return prefab;
        }

        public static void UnloadAsset(Object assetToUnload)
        {
            foreach (KeyValuePair<string, Object> pair in new List<KeyValuePair<string, Object>>(s_Placeholders))
                if (ReferenceEquals(pair.Value, assetToUnload)) s_Placeholders.Remove(pair.Key);
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation(true);
        }

        internal static void Reset()
        {
            s_Placeholders.Clear();
            s_Prefabs.Clear();
        }

        private static bool IsDestroyed(Object o)
        {
            return o.m_Destroyed;
        }

        private static string Leaf(string path)
        {
            int i = path.LastIndexOf('/');
            return i < 0 ? path : path.Substring(i + 1);
        }

        private static Type GuessArtType(string path)
        {
            string[] parts = path.Split('/');
            for (int i = 0; i < parts.Length - 1; i++)
                if (parts[i] == "Materials") return typeof(Material);
            if (parts.Length > 1 && parts[0] == "Image") return typeof(Texture2D);
            if (parts.Length > 1 && FindEntry(RootPath, parts[0], true) != null) return null;
            return typeof(GameObject);
        }

        private static TextAsset ReadText(string path)
        {
            string[] parts = path.Split('/');
            string dir = RootPath;
            for (int i = 0; i < parts.Length - 1 && dir != null; i++)
                dir = FindEntry(dir, parts[i], true);
            if (dir == null) return null;
            foreach (string ext in TextExtensions)
            {
                string file = FindEntry(dir, parts[parts.Length - 1] + ext, false);
                if (file == null) continue;
                TextAsset asset = new TextAsset();
                asset.name = parts[parts.Length - 1];
                asset.m_Bytes = File.ReadAllBytes(file);
                return asset;
            }
            return null;
        }

        // An entry of dir by name, matched exactly first, then ignoring case (as on the engine's own platforms).
        private static string FindEntry(string dir, string name, bool directory)
        {
            if (!Directory.Exists(dir)) return null;
            string exact = Path.Combine(dir, name);
            if (directory ? Directory.Exists(exact) : File.Exists(exact)) return exact;
            string[] entries = directory ? Directory.GetDirectories(dir) : Directory.GetFiles(dir);
            foreach (string e in entries)
                if (string.Equals(Path.GetFileName(e), name, StringComparison.OrdinalIgnoreCase)) return e;
            return null;
        }
    }
}
