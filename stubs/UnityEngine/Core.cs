// Stand-in for UnityEngine's static services: Time, Debug, Application, Screen, Input, Handheld,
// Resources (files under src/Assets/Resources, else blank placeholder assets), LayerMask (the
// project's layer table in ProjectSettings/), scene loading (SceneManager, AsyncOperation).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float deltaTime { get { return inFixed ? fixedDeltaTime : frameDelta; } }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static int frameCount { get; private set; }
        internal static float frameDelta, fixedAccumulator;
        internal static bool inFixed;

        internal static void Reset()
        {
            timeScale = 1f; time = 0f; frameDelta = 0f; fixedAccumulator = 0f;
        }
        internal static void BeginFrame(float dt)
        {
            unscaledDeltaTime = dt;
            frameDelta = dt * timeScale;
            time += frameDelta;
            fixedAccumulator += frameDelta;
            frameCount++;
        }
    }

    public enum LogType { Error, Log, Exception }

    public static class Debug
    {
        /// <summary>Where the log goes (the console by default).</summary>
        public static Action<LogType, string> Sink = (type, text) => Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
        public static void Log(object message) { Sink(LogType.Log, message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { Sink(LogType.Error, message + ""); }
        public static void LogException(Exception exception) { Sink(LogType.Exception, exception.ToString()); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }
    }

    public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown }

    public static class Application
    {
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static int targetFrameRate = -1;
        /// <summary>The URLs opened (each is also printed).</summary>
        public static readonly List<string> OpenedURLs = new List<string>();

        public static void OpenURL(string url) { OpenedURLs.Add(url); Debug.Log("[Application] OpenURL " + url); }
        [Obsolete] public static string loadedLevelName { get { return Engine.SceneName; } }
        [Obsolete] public static AsyncOperation LoadLevelAsync(string name) { return SceneManagement.SceneManager.LoadSceneAsync(name); }
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
    }

    public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9, A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, UpArrow = 273, DownArrow, RightArrow, LeftArrow, Menu = 319, Mouse0 = 323, Mouse1, Mouse2 }

    /// <summary>Keys and mouse as the host sets them: a key pressed by the host is down for one frame.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        public static Vector3 mousePosition;

        /// <summary>Presses and releases a key in the next frame's Update (the host's key command).</summary>
        public static void Tap(KeyCode key)
        {
            down.Add(key);
            Engine.AfterUpdate += Release;
        }
        static void Release() { down.Clear(); Engine.AfterUpdate -= Release; }
        public static bool GetKeyUp(KeyCode key) { return down.Contains(key); }
    }

    public static class Handheld
    {
        public static void Vibrate() { Debug.Log("[Handheld] Vibrate"); }
    }

    public class TextAsset : Object
    {
        readonly string content;
        public TextAsset(string text) { content = text; }
        public string text { get { return content; } }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static Object Load(string path, Type type)
        {
            string key = (type == typeof(Object) ? "GameObject" : type.Name) + ":" + path;
            Object found;
            if (loaded.TryGetValue(key, out found) && found != null) return found;
            string dir = Path.Combine(Engine.DataPath, "Resources", Path.GetDirectoryName(path) ?? "");
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            string last = path.Split('/').Last();
            if (file != null && (type == typeof(Object) || type == typeof(TextAsset)))
                found = new TextAsset(File.ReadAllText(file)) { name = last };
            else found = Placeholder(type, last, path);
            loaded[key] = found;
            return found;
        }

        // missing art and prefabs: a blank placeholder asset named after the last part of the path
        static Object Placeholder(Type type, string name, string path)
        {
            if (type == typeof(Object) || type == typeof(GameObject)) return Engine.PlaceholderAsset(name, path);
            if (type == typeof(TextAsset)) return null;
            if (typeof(Component).IsAssignableFrom(type)) return Engine.PlaceholderAsset(name).GetComponent(type);
            var o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }
    }

    public struct LayerMask
    {
        static string[] names;

        // the project's layer table: "index name" lines in ProjectSettings/Layers.txt
        static string[] Names()
        {
            if (names != null) return names;
            names = new string[32];
            string file = Engine.DataFile(Path.Combine("ProjectSettings", "Layers.txt"));
            if (file != null)
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] parts = line.Trim().Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                    int i;
                    if (parts.Length == 2 && int.TryParse(parts[0], out i) && i >= 0 && i < 32) names[i] = parts[1].Trim();
                }
            return names;
        }
        public static int NameToLayer(string layerName) { return Array.IndexOf(Names(), layerName); }
    }

    public class AsyncOperation : YieldInstruction, StandIn.IWait
    {
        internal float progressValue;
        internal bool doneFlag;
        internal string scene;
        public float progress { get { return progressValue; } }
        bool StandIn.IWait.Ready() { return doneFlag; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly List<AsyncOperation> loading = new List<AsyncOperation>();

        public static void LoadScene(string sceneName) { Engine.RequestLoad(sceneName); }
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation { scene = sceneName };
            loading.Add(op);
            return op;
        }

        // an asynchronous load takes half a second of real time, then the scene loads at the end of a frame
        internal static void AdvanceAsync()
        {
            foreach (AsyncOperation op in loading.ToList())
            {
                op.progressValue = Math.Min(0.9f, op.progressValue + Time.unscaledDeltaTime * 1.8f);
                if (op.progressValue < 0.9f) continue;
                loading.Remove(op);
                op.progressValue = 1f;
                op.doneFlag = true;
                Engine.RequestLoad(op.scene);
            }
        }
        internal static void Clear() { loading.Clear(); }
    }
}
