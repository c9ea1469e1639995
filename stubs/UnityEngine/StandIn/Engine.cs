// The stand-in engine's runtime: the scene's objects, component messages in Unity's order,
// placeholders for missing scene and prefab content, scene loading through registered builders,
// and the frame loop that the host (Player/) and the tests drive.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine.StandIn
{
    public static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Component> behaviours = new List<Component>();
        static readonly List<Object> pendingDestroys = new List<Object>();
        static readonly HashSet<string> destroyedNames = new HashSet<string>();
        static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
        static List<Component> deferredAwakes;
        static readonly List<Component> deferredWiring = new List<Component>();
        static string pendingScene;

        /// <summary>Where the game's data lives: Resources/ and ProjectSettings/ (beside the program by default).</summary>
        public static string DataPath = AppContext.BaseDirectory;
        public static string SceneName = "";
        /// <summary>Every exception a script threw (printed, and the loop went on, as Unity does).</summary>
        public static readonly List<Exception> ScriptErrors = new List<Exception>();
        /// <summary>Runs once a frame after Update (tweens and other plug-ins hook in here).</summary>
        public static event Action AfterUpdate;

        static readonly Dictionary<string, Type[]> prefabScripts = new Dictionary<string, Type[]>();
        static readonly HashSet<Type> prefabOwned = new HashSet<Type>();
        static readonly HashSet<string> absent = new HashSet<string>();

        public static void RegisterScene(string name, Action builder) { sceneBuilders[name] = builder; }

        /// <summary>The scripts a missing prefab holds: its placeholder (Resources.Load of the path) gets them.</summary>
        public static void RegisterPrefab(string path, params Type[] scripts) { prefabScripts[path] = scripts; prefabOwned.UnionWith(scripts); }

        /// <summary>Names the scene being built does not hold: GameObject.Find makes no placeholder for them.</summary>
        public static void Absent(params string[] names) { foreach (string n in names) absent.Add(n); }

        /// <summary>Destroys every object and loads the scene at once (the program's start).</summary>
        public static void Start(string scene)
        {
            foreach (GameObject g in objects.Where(o => o.transform.parentTransform == null).ToList()) DestroyNow(g);
            objects.Clear(); behaviours.Clear(); pendingDestroys.Clear();
            Coroutines.Clear(); Invokes.Clear(); SceneManagement.SceneManager.Clear();
            ScriptErrors.Clear();
            Time.Reset();
            pendingScene = null;
            LoadNow(scene);
        }

        internal static void RequestLoad(string scene) { pendingScene = scene; }

        static void LoadNow(string scene)
        {
            if (!sceneBuilders.ContainsKey(scene)) throw new ArgumentException("Scene '" + scene + "' couldn't be loaded because it has not been added to the build settings");
            foreach (GameObject g in objects.Where(o => o.transform.parentTransform == null && !o.isAsset).ToList())
                DestroyNow(g);
            destroyedNames.Clear();
            absent.Clear();
            SceneName = scene;
            deferredAwakes = new List<Component>();
            try { sceneBuilders[scene](); }
            finally
            {
                foreach (Component c in deferredWiring) StandInReferences(c);
                deferredWiring.Clear();
                var awakes = deferredAwakes;
                deferredAwakes = null;
                foreach (Component c in awakes) if (!c.destroyed && c.go.activeInHierarchy) Wake(c);
            }
        }

        // ---- objects ----
        internal static void Register(GameObject g) { objects.Add(g); }
        internal static IEnumerable<GameObject> SceneObjects() { return objects.Where(o => !o.destroyed && !o.isAsset).ToList(); }

        internal static Component AddComponent(GameObject g, Type type)
        {
            if (type == typeof(Transform) || type.IsAbstract) return null;
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = g;
            SerializedDefaults(c);
            g.components.Add(c);
            Track(c);
            if (g.placeholder && !c.EngineOwned)
            {
                if (deferredAwakes != null) deferredWiring.Add(c);
                else StandInReferences(c);
            }
            if (g.activeInHierarchy) ComponentAppeared(c);
            return c;
        }

        // A script on a placeholder lacks what the missing prefab or scene gave it in the inspector:
        // a reference to an object is pointed at the object of the field's name (itself, its child, or
        // an active object of the scene) where one exists; missing art is a blank placeholder asset
        // named after the field (an empty array of art gets one).
        static void StandInReferences(Component c)
        {
            foreach (FieldInfo f in Cloner.SerializedFields(c.GetType()))
            {
                Type t = f.FieldType;
                object value = f.GetValue(c);
                if (IsArt(t))
                {
                    if (value == null) f.SetValue(c, BlankAsset(t, f.Name));
                }
                else if (t.IsArray && IsArt(t.GetElementType()))
                {
                    if (value == null || ((Array)value).Length == 0)
                    {
                        Array one = Array.CreateInstance(t.GetElementType(), 1);
                        one.SetValue(BlankAsset(t.GetElementType(), f.Name), 0);
                        f.SetValue(c, one);
                    }
                }
                else if (value == null && (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t) && t.Assembly == typeof(Component).Assembly))
                {
                    GameObject target = c.go.name == f.Name ? c.go
                        : c.go.transform.children.Select(ch => ch.go).FirstOrDefault(ch => ch.name == f.Name) ?? Match(new[] { f.Name }, true);
                    if (target != null) f.SetValue(c, t == typeof(GameObject) ? (object)target : target.GetComponent(t));
                }
            }
        }
        static bool IsArt(Type t) { return t == typeof(Sprite) || t == typeof(AudioClip); }
        static Object BlankAsset(Type t, string name)
        {
            var o = (Object)Activator.CreateInstance(t, true);
            o.name = name;
            return o;
        }

        internal static void Track(Component c) { if (!(c is Transform)) behaviours.Add(c); }

        // Awake and OnEnable at once, or after the whole scene is built while a scene loads
        internal static void ComponentAppeared(Component c)
        {
            if (deferredAwakes != null) deferredAwakes.Add(c);
            else Wake(c);
        }

        // a blank component on a placeholder; abstract engine kinds get their plainest concrete kind
        internal static Component BlankComponent(GameObject g, Type type)
        {
            if (type == typeof(Collider2D)) type = typeof(BoxCollider2D);
            else if (type == typeof(Renderer)) type = typeof(SpriteRenderer);
            else if (type == typeof(UI.Graphic)) type = typeof(UI.Image);
            else if (type == typeof(Behaviour) || type == typeof(Component)) return null;
            // a script named as a prefab's script is that prefab's: another object that lacks it has none
            if (prefabOwned.Contains(type)) return null;
            if (type.IsAbstract || type.IsInterface || !typeof(Component).IsAssignableFrom(type)) return null;
            if (type == typeof(RectTransform)) return g.transform as RectTransform;
            // a placeholder that got its script when its owner asked for it held that one only
            bool script = type.Assembly != typeof(Component).Assembly;
            if (script && g.components.Any(x => x.madeBlank && !x.destroyed)) return null;
            Component c = AddComponent(g, type);
            c.madeBlank = script;
            // the missing prefab's sound: a blank placeholder clip
            if (c is AudioSource a) a.clip = (AudioClip)BlankAsset(typeof(AudioClip), "clip");
            return c;
        }

        static void SerializedDefaults(Component c)
        {
            if (c.EngineOwned) return;
            foreach (FieldInfo f in Cloner.SerializedFields(c.GetType()))
            {
                if (f.GetValue(c) != null) continue;
                Type t = f.FieldType;
                if (t == typeof(string)) f.SetValue(c, "");
                else if (t.IsArray) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(t));
            }
        }

        static void Wake(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                Messages.Invoke(c, "Awake");
            }
            if (c.destroyed) return;
            if (c is Behaviour b && b.enabledFlag && !c.enabledCalled && c.go.activeInHierarchy)
            {
                c.enabledCalled = true;
                Messages.Invoke(c, "OnEnable");
            }
        }

        static void Disable(Component c)
        {
            if (!c.enabledCalled) return;
            c.enabledCalled = false;
            Messages.Invoke(c, "OnDisable");
        }

        internal static void ActiveChanged(GameObject g, bool nowActive)
        {
            foreach (GameObject o in g.transform.Subtree(true).ToList())
            {
                if (o != g && !o.activeSelfFlag) continue;
                foreach (Component c in o.components.ToList())
                {
                    if (c is Transform || c.destroyed) continue;
                    if (nowActive)
                    {
                        if (deferredAwakes != null && !c.awoken) { if (!deferredAwakes.Contains(c)) deferredAwakes.Add(c); }
                        else if (o.activeInHierarchy) Wake(c);
                    }
                    else
                    {
                        Disable(c);
                        if (c is MonoBehaviour mb) Coroutines.StopAll(mb);
                    }
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b.go == null || !b.go.activeInHierarchy || b.destroyed) return;
            if (b.enabledFlag) Wake(b);
            else Disable(b);
        }

        // ---- destroy ----
        internal static void ScheduleDestroy(Object obj) { pendingDestroys.Add(obj); }

        public static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            if (obj is GameObject g)
            {
                if (g.transform.parentTransform != null) g.transform.parentTransform.children.Remove(g.transform);
                DestroyTree(g);
            }
            else if (obj is Transform t) DestroyNow(t.go);
            else if (obj is Component c)
            {
                DestroyComponent(c);
                c.go.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void DestroyTree(GameObject g)
        {
            foreach (Transform child in g.transform.children.ToList()) DestroyTree(child.go);
            foreach (Component c in g.components.ToList()) DestroyComponent(c);
            g.destroyed = true;
            if (!g.isAsset) destroyedNames.Add(g.name);
            objects.Remove(g);
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed) return;
            if (!(c is Transform))
            {
                if (c.go.activeInHierarchy) Disable(c);
                if (c.awoken) Messages.Invoke(c, "OnDestroy");
                if (c is MonoBehaviour mb) { Coroutines.StopAll(mb); Invokes.Cancel(mb); }
                behaviours.Remove(c);
            }
            c.destroyed = true;
        }

        // ---- find and placeholders ----
        internal static GameObject Find(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            string[] parts = path.Trim('/').Split('/');
            GameObject found = Match(parts, true);
            if (found != null) return found;
            string name = parts[parts.Length - 1];
            if (Match(parts, false) != null || destroyedNames.Contains(name) || absent.Contains(name)) return null;
            // none of that name at all: a placeholder for the scene object
            Transform t = null;
            foreach (string part in parts)
            {
                Transform next = t == null
                    ? objects.Where(o => !o.isAsset && o.transform.parentTransform == null && o.name == part).Select(o => o.transform).FirstOrDefault()
                    : t.children.FirstOrDefault(c => c.go.name == part);
                if (next == null)
                    next = t == null ? new GameObject(part, true, false, true).transform : MakePlaceholderChild(t, part);
                t = next;
            }
            return t.go.activeInHierarchy ? t.go : null;
        }

        static GameObject Match(string[] parts, bool activeOnly)
        {
            foreach (GameObject g in objects)
            {
                if (g.destroyed || g.isAsset || g.name != parts[parts.Length - 1]) continue;
                if (activeOnly && !g.activeInHierarchy) continue;
                Transform t = g.transform;
                bool ok = true;
                for (int i = parts.Length - 2; i >= 0 && ok; i--)
                {
                    t = t.parentTransform;
                    ok = t != null && t.go.name == parts[i];
                }
                if (ok) return g;
            }
            return null;
        }

        /// <summary>The object at this path, active or not, without making placeholders (for the host).</summary>
        public static GameObject Lookup(string path)
        {
            string[] parts = path.Trim('/').Split('/');
            return Match(parts, true) ?? Match(parts, false);
        }

        internal static Transform MakePlaceholderChild(Transform parent, string name)
        {
            bool asset = parent.go.isAsset;
            var g = new GameObject(name, true, asset, true);
            g.transform.parentTransform = parent;
            parent.children.Add(g.transform);
            parent.childNamesSeen.Add(name);
            return g.transform;
        }

        /// <summary>A new placeholder root object (the scene table's objects are placeholders).</summary>
        public static GameObject Placeholder(string name) { return new GameObject(name, true, false, true); }
        /// <summary>A placeholder asset (a missing prefab): not in the scene until instantiated.</summary>
        internal static GameObject PlaceholderAsset(string name, string path = null)
        {
            var g = new GameObject(name, true, true, true);
            Type[] scripts;
            if (path != null && prefabScripts.TryGetValue(path, out scripts))
                foreach (Type t in scripts) g.AddComponent(t);
            return g;
        }

        // ---- the frame loop ----
        /// <summary>One frame of dt seconds of real time.</summary>
        public static void Frame(float dt)
        {
            Time.BeginFrame(dt);
            Time.inFixed = true;
            while (Time.fixedAccumulator >= Time.fixedDeltaTime && Time.timeScale > 0f)
            {
                Time.fixedAccumulator -= Time.fixedDeltaTime;
                foreach (Component c in Runnable()) Messages.Invoke(c, "FixedUpdate");
                Physics2D.Step(Time.fixedDeltaTime);
            }
            Time.inFixed = false;
            foreach (Component c in behaviours.ToList())
            {
                if (c.destroyed || c.started || !(c is Behaviour b) || !b.enabledFlag || !c.go.activeInHierarchy) continue;
                c.started = true;
                Messages.Invoke(c, "Start");
            }
            foreach (Component c in Runnable()) Messages.Invoke(c, "Update");
            Coroutines.Resume(Coroutines.Phase.Update);
            Invokes.Run();
            AfterUpdate?.Invoke();
            foreach (Component c in Runnable()) Messages.Invoke(c, "LateUpdate");
            Coroutines.Resume(Coroutines.Phase.EndOfFrame);
            EndOfFrame();
        }

        static IEnumerable<Component> Runnable()
        {
            foreach (Component c in behaviours.ToList())
                if (!c.destroyed && c.started && ((Behaviour)c).enabledFlag && c.go.activeInHierarchy) yield return c;
        }

        static void EndOfFrame()
        {
            foreach (Object d in pendingDestroys.ToList())
            {
                pendingDestroys.Remove(d);
                DestroyNow(d);
            }
            SceneManagement.SceneManager.AdvanceAsync();
            if (pendingScene != null)
            {
                string s = pendingScene;
                pendingScene = null;
                LoadNow(s);
            }
        }

        /// <summary>Runs the loop for this many seconds of real time at a fixed frame step.</summary>
        public static void Run(float seconds, float step = 1f / 30f)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / step));
            for (int i = 0; i < frames; i++) Frame(step);
        }

        internal static void ScriptError(Exception e, Object context)
        {
            if (e is TargetInvocationException tie && tie.InnerException != null) e = tie.InnerException;
            ScriptErrors.Add(e);
            Debug.LogException(e, context);
        }

        /// <summary>Reads a file of the game's data (Resources/, ProjectSettings/).</summary>
        public static string DataFile(string relative)
        {
            string p = Path.Combine(DataPath, relative);
            return File.Exists(p) ? p : null;
        }
    }
}
