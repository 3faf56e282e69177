// Stand-in for the Unity engine (not Unity's code): the engine loop. Engine is the host-facing
// side (not Unity API): the host sets the scene builder and asset loader, feeds keys and runs
// frames; inside, it keeps the scene's objects, sends the lifecycle messages, runs coroutines,
// physics, deferred destroys and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Each frame advances time by exactly this step, whereas Unity's frame time follows real
        /// time.
        /// </summary>
        public const float Step = 1f / 30f;

        // Host: builds the named scene's objects.
        public static Action<string> SceneBuilder;

        // Host: the asset for a Resources path that has no text file, or null.
        public static Func<string, Object> AssetLoader;

        // Folder of the text assets.
        public static string ResourcesFolder = Path.Combine(AppContext.BaseDirectory, "Resources");

        static string dataPath;

        // Application.persistentDataPath; the folder is created when set.
        public static string DataPath
        {
            set
            {
                dataPath = value;
                if (value != null) Directory.CreateDirectory(value);
            }
            get { return dataPath; }
        }

        public static bool QuitRequested { get; internal set; }

        public static int FrameCount { get; private set; }

        public static float TimeNow { get { return (float)Now; } }

        // Exceptions thrown by game messages and coroutines, as text.
        public static List<string> Errors { get; } = new List<string>();

        // Root objects of the current scene (active or not), in creation order.
        public static IReadOnlyList<GameObject> SceneRoots
        {
            get { return roots.FindAll(r => !r.destroyed); }
        }

        // ---- engine state (internal) ----
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        internal static readonly List<Collider2D> colliders = new List<Collider2D>();
        internal static readonly List<Rigidbody2D> bodies = new List<Rigidbody2D>();
        internal static readonly List<Camera> cameras = new List<Camera>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, double>> pendingDestroys = new List<KeyValuePair<Object, double>>();
        internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
        internal static readonly List<AsyncOperation> sceneOps = new List<AsyncOperation>();
        internal static string pendingScene;
        internal static string sceneName = "";
        internal static int makingAssets;
        internal static bool building;
        internal static System.Random random = new System.Random();
        static Camera mainCamera;
        static int phase;
        static bool anyDestroyed;

        // input
        static readonly Queue<KeyCode> presses = new Queue<KeyCode>();
        static readonly List<KeyCode> toHold = new List<KeyCode>();
        static readonly List<KeyCode> toRelease = new List<KeyCode>();
        internal static KeyCode? pressing;
        internal static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

        static double Now { get { return FrameCount * (double)Step; } }

        // ---- host API ----

        public static void Reset()
        {
            foreach (var go in objects)
            {
                go.destroyed = true;
                foreach (var c in go.components) c.destroyed = true;
            }
            objects.Clear();
            roots.Clear();
            scripts.Clear();
            colliders.Clear();
            bodies.Clear();
            cameras.Clear();
            coroutines.Clear();
            pendingDestroys.Clear();
            resources.Clear();
            sceneOps.Clear();
            pendingScene = null;
            sceneName = "";
            makingAssets = 0;
            building = false;
            random = new System.Random();
            mainCamera = null;
            phase = 0;
            anyDestroyed = false;
            presses.Clear();
            toHold.Clear();
            toRelease.Clear();
            pressing = null;
            keysHeld.Clear();
            keysDown.Clear();
            keysUp.Clear();
            PhysicsWorld.Clear();
            FrameCount = 0;
            QuitRequested = false;
            Errors.Clear();
            AndroidJavaObject.Calls.Clear();
        }

        public static void Seed(int seed)
        {
            random = new System.Random(seed);
        }

        public static void LoadFirstScene(string name)
        {
            LoadNow(name);
        }

        public static void Frame()
        {
            phase = 1;
            ApplyInput();

            phase = 2;
            foreach (var mb in scripts.ToArray())
            {
                if (mb.awakened && !mb.started && Live(mb))
                {
                    mb.started = true;
                    Send(mb, "Start");
                }
            }

            phase = 3;
            // FixedUpdate and one physics step run exactly once per frame here, whereas Unity runs
            // zero or more fixed steps per frame at its fixed timestep.
            RunMessage("FixedUpdate");
            PhysicsWorld.Step();

            phase = 4;
            RunMessage("Update");

            phase = 5;
            foreach (var c in coroutines.ToArray())
                if (!c.done && Ready(c)) Advance(c);
            coroutines.RemoveAll(c => c.done);

            phase = 6;
            RunMessage("LateUpdate");

            phase = 7;
            foreach (var c in coroutines.ToArray())
            {
                if (!c.done && c.wait is WaitForEndOfFrame && !(c.yieldFrame == FrameCount && c.yieldPhase == 7))
                    Advance(c);
            }
            coroutines.RemoveAll(c => c.done);

            phase = 8;
            RunDestroys();

            phase = 9;
            SceneLoads();

            phase = 0;
            FrameCount++;
        }

        public static void Run(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / (double)Step - 1e-6);
            for (int i = 0; i < frames; i++) Frame();
        }

        // A press: down (and held) on the next frame, up on the frame after.
        public static void Press(KeyCode k)
        {
            presses.Enqueue(k);
        }

        public static void Hold(KeyCode k)
        {
            toHold.Add(k);
        }

        public static void Release(KeyCode k)
        {
            toRelease.Add(k);
        }

        // ---- frame parts ----

        static void ApplyInput()
        {
            keysDown.Clear();
            keysUp.Clear();
            if (pressing.HasValue)
            {
                keysUp.Add(pressing.Value);
                pressing = null;
            }
            else if (presses.Count > 0)
            {
                pressing = presses.Dequeue();
                keysDown.Add(pressing.Value);
            }
            foreach (var k in toHold)
                if (keysHeld.Add(k)) keysDown.Add(k);
            foreach (var k in toRelease)
                if (keysHeld.Remove(k)) keysUp.Add(k);
            toHold.Clear();
            toRelease.Clear();
        }

        static bool Live(MonoBehaviour mb)
        {
            return !mb.destroyed && mb.on && mb.go.activeInHierarchy;
        }

        static void RunMessage(string message)
        {
            foreach (var mb in scripts.ToArray())
                if (mb.started && Live(mb)) Send(mb, message);
        }

        static void RunDestroys()
        {
            double now = Now + 1e-6;
            for (int i = 0; i < pendingDestroys.Count;)
            {
                if (pendingDestroys[i].Value <= now)
                {
                    Object o = pendingDestroys[i].Key;
                    pendingDestroys.RemoveAt(i);
                    DestroyNow(o);
                }
                else i++;
            }
            Compact();
        }

        static void SceneLoads()
        {
            string load = null;
            AsyncOperation activated = null;
            if (pendingScene != null)
            {
                load = pendingScene;
                pendingScene = null;
            }
            foreach (var op in sceneOps.ToArray())
            {
                if (load == null && op.progress >= 0.9f && op.allowSceneActivation)
                {
                    load = op.sceneName;
                    activated = op;
                }
                else if (op.progress < 0.9f)
                {
                    // An async load gains 0.3 progress per frame until 0.9 and then waits for
                    // allowSceneActivation, whereas in Unity progress follows real loading.
                    op.progress = Math.Min(0.9f, op.progress + 0.3f);
                }
            }
            if (load == null) return;
            LoadNow(load);
            if (activated != null)
            {
                sceneOps.Remove(activated);
                activated.progress = 1f;
                activated.isDone = true;
            }
        }

        static void LoadNow(string name)
        {
            foreach (var root in roots.ToArray()) DestroyNow(root);
            pendingDestroys.Clear();
            coroutines.Clear();
            PhysicsWorld.Clear();
            Compact();
            sceneName = name;
            building = true;
            try
            {
                if (SceneBuilder != null) SceneBuilder(name);
            }
            finally
            {
                building = false;
            }
            // Awake in the order the scripts were added.
            foreach (var mb in scripts.ToArray())
                if (!mb.destroyed && !mb.awakened && mb.go.activeInHierarchy) Awaken(mb);
        }

        // ---- objects ----

        internal static void AddObject(GameObject go)
        {
            if (go.isAsset) return;
            objects.Add(go);
            if ((object)go.tr.parentT == null) roots.Add(go);
        }

        internal static void RegisterComponent(Component c)
        {
            if (c.go.isAsset) return;
            if (c is MonoBehaviour) scripts.Add((MonoBehaviour)c);
            else if (c is Collider2D) colliders.Add((Collider2D)c);
            else if (c is Rigidbody2D) bodies.Add((Rigidbody2D)c);
            else if (c is Camera) cameras.Add((Camera)c);
        }

        internal static void RegisterComponents(GameObject go)
        {
            foreach (var c in go.components) RegisterComponent(c);
        }

        // An object returned by the asset loader becomes an asset with its children.
        internal static void MakeAsset(GameObject go)
        {
            if (go.isAsset) return;
            if ((object)go.tr.parentT != null)
            {
                go.tr.parentT.children.Remove(go.tr);
                go.tr.parentT = null;
            }
            roots.Remove(go);
            foreach (var g in Tree(go)) g.isAsset = true;
            objects.RemoveAll(g => g.isAsset);
            scripts.RemoveAll(c => c.go.isAsset);
            colliders.RemoveAll(c => c.go.isAsset);
            bodies.RemoveAll(c => c.go.isAsset);
            cameras.RemoveAll(c => c.go.isAsset);
        }

        static List<GameObject> Tree(GameObject root)
        {
            var list = new List<GameObject>();
            AddTree(root, list);
            return list;
        }

        static void AddTree(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (var child in go.tr.children) AddTree(child.go, list);
        }

        // Runs a change of active state or parent, then sends OnDisable / Awake / OnEnable to the
        // scripts of the objects whose active-in-hierarchy state changed.
        internal static void ChangeActivation(GameObject root, Action change)
        {
            if (root.isAsset || building)
            {
                change();
                return;
            }
            var tree = Tree(root);
            var was = new bool[tree.Count];
            for (int i = 0; i < tree.Count; i++) was[i] = tree[i].activeInHierarchy;
            change();
            bool stopped = false;
            for (int i = 0; i < tree.Count; i++)
            {
                if (!was[i] || tree[i].activeInHierarchy) continue;
                stopped = true;
                foreach (var c in tree[i].components.ToArray())
                {
                    var mb = c as MonoBehaviour;
                    if ((object)mb != null && !mb.destroyed && mb.awakened && mb.on) Send(mb, "OnDisable");
                }
            }
            if (stopped) StopDeadCoroutines();
            for (int i = 0; i < tree.Count; i++)
            {
                if (was[i] || tree[i].destroyed) continue;
                foreach (var c in tree[i].components.ToArray())
                {
                    var mb = c as MonoBehaviour;
                    if ((object)mb == null || mb.destroyed || !tree[i].activeInHierarchy) continue;
                    if (!mb.awakened) Awaken(mb);
                    else if (mb.on) Send(mb, "OnEnable");
                }
            }
        }

        internal static void Awaken(MonoBehaviour mb)
        {
            if (mb.awakened) return;
            mb.awakened = true;
            Send(mb, "Awake");
            if (mb.on && !mb.destroyed && mb.go.activeInHierarchy) Send(mb, "OnEnable");
        }

        // After Instantiate: Awake then OnEnable on each script of the objects active in hierarchy.
        internal static void BringToLife(GameObject root)
        {
            if (root.isAsset || building) return;
            foreach (var go in Tree(root))
            {
                foreach (var c in go.components.ToArray())
                {
                    var mb = c as MonoBehaviour;
                    if ((object)mb != null && !mb.destroyed && !mb.awakened && go.activeInHierarchy) Awaken(mb);
                }
            }
        }

        internal static void ScheduleDestroy(Object obj, float t)
        {
            pendingDestroys.Add(new KeyValuePair<Object, double>(obj, Now + t));
        }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            var go = o as GameObject;
            if ((object)go != null)
            {
                // Destroying an asset object is silently ignored here, whereas Unity refuses with
                // an error.
                if (go.isAsset) return;
                var tree = Tree(go);
                foreach (var g in tree)
                {
                    if (!g.activeInHierarchy) continue;
                    foreach (var c in g.components.ToArray())
                    {
                        var mb = c as MonoBehaviour;
                        if ((object)mb != null && !mb.destroyed && mb.awakened && mb.on) Send(mb, "OnDisable");
                    }
                }
                if ((object)go.tr.parentT != null) go.tr.parentT.children.Remove(go.tr);
                else roots.Remove(go);
                // Scripts get OnDisable but never OnDestroy here, whereas Unity also calls
                // OnDestroy on each destroyed script that had been awakened, including those
                // destroyed as a scene unloads.
                foreach (var g in tree)
                {
                    g.destroyed = true;
                    foreach (var c in g.components) c.destroyed = true;
                }
                anyDestroyed = true;
                StopDeadCoroutines();
                return;
            }
            var comp = o as Component;
            if ((object)comp != null)
            {
                // Destroying a Transform or a component of an asset is silently ignored here,
                // whereas Unity logs an error. A removed script likewise gets no OnDestroy.
                if (comp is Transform || comp.go.isAsset) return;
                var mb = comp as MonoBehaviour;
                if ((object)mb != null && mb.awakened && mb.on && mb.go.activeInHierarchy) Send(mb, "OnDisable");
                comp.go.components.Remove(comp);
                comp.destroyed = true;
                anyDestroyed = true;
                StopDeadCoroutines();
                return;
            }
            o.destroyed = true;
        }

        static void Compact()
        {
            if (!anyDestroyed) return;
            anyDestroyed = false;
            objects.RemoveAll(g => g.destroyed);
            roots.RemoveAll(g => g.destroyed);
            scripts.RemoveAll(c => c.destroyed);
            colliders.RemoveAll(c => c.destroyed);
            bodies.RemoveAll(c => c.destroyed);
            cameras.RemoveAll(c => c.destroyed);
        }

        internal static Camera MainCamera()
        {
            if ((object)mainCamera != null && IsMain(mainCamera)) return mainCamera;
            mainCamera = null;
            foreach (var c in cameras)
            {
                if (IsMain(c))
                {
                    mainCamera = c;
                    break;
                }
            }
            return mainCamera;
        }

        static bool IsMain(Camera c)
        {
            return !c.destroyed && c.on && c.go.activeInHierarchy && c.go.tag == "MainCamera";
        }

        // ---- messages ----

        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> messageCache = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        static MethodInfo FindMessage(Type type, string message, Type argType)
        {
            Dictionary<string, MethodInfo> byName;
            if (!messageCache.TryGetValue(type, out byName))
            {
                byName = new Dictionary<string, MethodInfo>();
                messageCache[type] = byName;
            }
            MethodInfo found;
            if (byName.TryGetValue(message, out found)) return found;
            Type[] args = argType == null ? Type.EmptyTypes : new[] { argType };
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                found = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, args, null);
                if (found != null) break;
            }
            byName[message] = found;
            return found;
        }

        internal static void Send(MonoBehaviour mb, string message)
        {
            Send(mb, message, null, null);
        }

        internal static void Send(MonoBehaviour mb, string message, Type argType, object arg)
        {
            MethodInfo m = FindMessage(mb.GetType(), message, argType);
            if (m == null) return;
            try
            {
                m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, argType == null ? null : new[] { arg }, null);
            }
            catch (Exception e)
            {
                Report(mb.GetType().Name + "." + message, e);
            }
        }

        static void Report(string where, Exception e)
        {
            string text = "Exception in " + where + ": " + e;
            Console.Error.WriteLine(text);
            Errors.Add(text);
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.go.activeInHierarchy)
            {
                Report(owner.GetType().Name + ".StartCoroutine", new InvalidOperationException(
                    "Coroutine couldn't be started because the game object '" + owner.go.name + "' is inactive"));
                return null;
            }
            var c = new Coroutine(owner, routine);
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        static void Advance(Coroutine c)
        {
            object current;
            try
            {
                if (!c.routine.MoveNext())
                {
                    c.done = true;
                    return;
                }
                current = c.routine.Current;
            }
            catch (Exception e)
            {
                c.done = true;
                Report(c.owner.GetType().Name + "." + RoutineName(c.routine), e);
                return;
            }
            // Outside a frame (host, first scene) counts as the end of the previous frame.
            c.yieldFrame = phase == 0 ? FrameCount - 1 : FrameCount;
            c.yieldPhase = phase;
            var nested = current as IEnumerator;
            if (nested != null) current = StartCoroutine(c.owner, nested);
            c.wait = current;
            var seconds = current as WaitForSeconds;
            if (seconds != null) c.resumeAt = Now + seconds.seconds;
        }

        static bool Ready(Coroutine c)
        {
            object w = c.wait;
            if (w is WaitForEndOfFrame) return false;
            if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
            if (w is Coroutine) return ((Coroutine)w).done;
            if (c.yieldFrame >= FrameCount) return false;
            if (w is WaitForSeconds) return Now + 1e-6 >= c.resumeAt;
            return true;
        }

        static void StopDeadCoroutines()
        {
            foreach (var c in coroutines)
                if (c.owner.destroyed || !c.owner.go.activeInHierarchy) c.done = true;
        }

        static string RoutineName(IEnumerator routine)
        {
            string n = routine.GetType().Name;
            int open = n.IndexOf('<'), close = n.IndexOf('>');
            return open >= 0 && close > open ? n.Substring(open + 1, close - open - 1) : n;
        }
    }
}
