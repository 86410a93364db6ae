// Stand-in for Unity's player loop: messages, frames, invokes, coroutines, Instantiate, Destroy and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame here lasts exactly this long, unlike Unity, where Time.deltaTime follows the
        /// device's real frame rate.
        /// </summary>
        public const float FrameTime = 1f / 40f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<float, Object>> laterDestroys = new List<KeyValuePair<float, Object>>();
        static readonly Dictionary<Tuple<Type, string, bool>, MethodInfo> methods = new Dictionary<Tuple<Type, string, bool>, MethodInfo>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<string> sceneOrder = new List<string>();
        internal static event Action Tick;
        internal static bool buildingAsset, loading;
        internal static string activeScene = "", pendingScene;

        /// <summary>What the stand-ins were asked and what the game logged, in order; the player prints and clears it.</summary>
        public static readonly List<string> Reports = new List<string>();

        /// <summary>The exceptions the game's handlers threw, as Unity would log them.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        internal sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float time, repeat;
        }

        internal static void Report(string line) { Reports.Add(line); }

        public static void RegisterScene(string name, Action setup)
        {
            if (!scenes.ContainsKey(name)) sceneOrder.Add(name);
            scenes[name] = setup;
        }

        internal static int SceneIndex(string name) { return sceneOrder.IndexOf(name); }

        internal static string SceneName(int index) { return sceneOrder[index]; }

        internal static void RequestScene(string name)
        {
            if (!scenes.ContainsKey(name)) throw new ArgumentException("Scene '" + name + "' has no set-up");
            pendingScene = name;
        }

        /// <summary>Starts afresh: ends every object, the invokes and coroutines, and rewinds the clock.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToList()) if (go.transform.parent == null) Destroy(go);
            objects.Clear(); invokes.Clear(); coroutines.Clear(); laterDestroys.Clear();
            Reports.Clear(); Errors.Clear();
            Time.time = Time.timeSinceLevelLoad = 0f;
            pendingScene = null; activeScene = "";
        }

        /// <summary>Loads a scene at once, as SceneManager.LoadScene does at the end of the frame.</summary>
        public static void LoadScene(string name) { RequestScene(name); LoadPending(); }

        /// <summary>Runs the scene load that the game asked for, if any.</summary>
        public static void LoadPending()
        {
            while (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                foreach (GameObject go in objects.ToList()) if (go.transform.parent == null && !go.kept) Destroy(go);
                activeScene = name;
                Time.timeSinceLevelLoad = 0f;
                int first = objects.Count;
                loading = true;
                try { scenes[name](); FillReferences(objects.Skip(first).ToList()); }
                finally { loading = false; }
                Report("scene loaded: " + name);
                foreach (GameObject go in objects.Skip(first).ToList()) if (go.activeInHierarchy) Wake(go);
            }
        }

        static readonly Dictionary<Type, Component> shared = new Dictionary<Type, Component>();

        /// <summary>Fills each serialized reference that a scene's set-up left empty: the scene's own component of
        /// the game's type, else a blank placeholder named after the field; an empty array or list.</summary>
        static void FillReferences(List<GameObject> made)
        {
            shared.Clear();
            var queue = new Queue<Component>(made.SelectMany(g => g.components).Where(IsGame));
            foreach (Component c in queue) if (!shared.ContainsKey(c.GetType())) shared[c.GetType()] = c;
            while (queue.Count > 0)
            {
                Component c = queue.Dequeue();
                for (Type t = c.GetType(); IsGame(t); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.GetValue(c) != null || !f.IsPublic || f.IsNotSerialized) continue;
                        object value = Blank(f.FieldType, f.Name, c, queue);
                        if (value != null) f.SetValue(c, value);
                    }
            }
        }

        static bool IsGame(Type t) { return t != null && t.Assembly != typeof(Engine).Assembly && typeof(Component).IsAssignableFrom(t); }

        static bool IsGame(Component c) { return IsGame(c.GetType()); }

        /// <summary>
        /// For an unassigned reference to a component, GameObject or asset, this stub makes a
        /// placeholder, whereas Unity's serializer leaves such a reference null; strings, arrays
        /// and lists come out empty, as Unity gives them.
        /// </summary>
        static object Blank(Type type, string name, Component owner, Queue<Component> queue)
        {
            if (type == typeof(string)) return "";
            if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
            if (typeof(Component).IsAssignableFrom(type))
            {
                if (IsGame(type) && shared.TryGetValue(type, out Component known)) return known;
                if (IsGame(type)) foreach (var pair in shared) if (type.IsAssignableFrom(pair.Key)) return pair.Value;
                if (type.IsAbstract) return null;
                var go = new GameObject(name);
                go.transform.SetParent(owner.transform);
                if (type == typeof(Transform)) return go.transform;
                Component blank = go.AddComponent(type);
                if (IsGame(type)) { go.SetActive(false); shared[type] = blank; queue.Enqueue(blank); }
                return blank;
            }
            if (type == typeof(GameObject))
            {
                var go = new GameObject(name);
                go.transform.SetParent(owner.transform);
                return go;
            }
            if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract)
            {
                var asset = (Object)Activator.CreateInstance(type);
                asset.name = name;
                return asset;
            }
            if (type.IsClass && type.IsSerializable && type.GetConstructor(Type.EmptyTypes) != null) return Activator.CreateInstance(type);
            return null;
        }

        internal static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToList())
                foreach (GameObject g in Tree(child.gameObject)) yield return g;
        }

        static IEnumerable<MonoBehaviour> Behaviours(GameObject go) { return go.components.OfType<MonoBehaviour>().ToList(); }

        static IEnumerable<MonoBehaviour> LiveBehaviours()
        {
            return objects.ToList().Where(g => g.activeInHierarchy).SelectMany(Behaviours).ToList();
        }

        internal static IEnumerable<Object> FindObjectsOfType(Type type)
        {
            return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType);
        }

        /// <summary>The scene's component of that type, for the player and the tests, active or not.</summary>
        public static T Find<T>() where T : Component { return (T)Find(typeof(T)); }

        public static Component Find(Type type)
        {
            return objects.SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
        }

        /// <summary>The scene object of that name, active or not.</summary>
        public static GameObject FindObject(string name)
        {
            return objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? objects.FirstOrDefault(g => g.name == name);
        }

        /// <summary>For the set-ups: makes an asset, such as a prefab that an inspector field holds, outside the scene.</summary>
        public static T Asset<T>(Func<T> make)
        {
            bool was = buildingAsset;
            buildingAsset = true;
            try { return make(); }
            finally { buildingAsset = was; }
        }

        public static string ActiveScene { get { return activeScene; } }

        static void Wake(GameObject root)
        {
            foreach (GameObject go in Tree(root).Where(g => g.activeInHierarchy).ToList())
                foreach (MonoBehaviour mb in Behaviours(go))
                {
                    if (mb.destroyed || !go.activeInHierarchy) continue;
                    if (!mb.awoken) { mb.awoken = true; Send(mb, "Awake", null, false); }
                    if (mb.enabledValue && !mb.destroyed) Send(mb, "OnEnable", null, false);
                }
        }

        internal static void Added(Component c)
        {
            if (!loading && !c.gameObject.asset && c is MonoBehaviour mb && c.gameObject.activeInHierarchy)
            {
                mb.awoken = true;
                Send(mb, "Awake", null, false);
                if (mb.enabledValue) Send(mb, "OnEnable", null, false);
            }
        }

        internal static void ActiveChanged(GameObject root, bool nowActive)
        {
            if (loading || root.asset) return;
            if (nowActive) { Wake(root); return; }
            foreach (GameObject go in Tree(root).ToList())
                foreach (MonoBehaviour mb in Behaviours(go))
                    if (mb.awoken && mb.enabledValue) Send(mb, "OnDisable", null, false);
        }

        internal static void EnabledChanged(Behaviour b, bool value)
        {
            if (loading || !(b is MonoBehaviour mb) || b.gameObject.asset) return;
            if (value && !mb.awoken) { mb.awoken = true; Send(mb, "Awake", null, false); }
            Send(mb, value ? "OnEnable" : "OnDisable", null, false);
        }

        /// <summary>
        /// Destruction happens within this call here, with OnDisable and OnDestroy sent at once,
        /// unlike Unity's Object.Destroy, which delays the actual destruction until after the
        /// current Update loop.
        /// </summary>
        internal static void Destroy(Object obj)
        {
            if (!obj || obj.ending) return;
            obj.ending = true;
            if (obj is GameObject root)
            {
                List<GameObject> tree = Tree(root).ToList();
                foreach (GameObject go in tree) go.ending = true;
                foreach (GameObject go in tree)
                {
                    foreach (MonoBehaviour mb in Behaviours(go)) End(mb, go.activeInHierarchy);
                    go.destroyed = true;
                    foreach (Component c in go.components) c.destroyed = true;
                    objects.Remove(go);
                }
                root.transform.parentValue?.children.Remove(root.transform);
            }
            else if (obj is Transform t) Destroy(t.gameObject);
            else if (obj is Component c)
            {
                if (c is MonoBehaviour mb) End(mb, c.gameObject.activeInHierarchy);
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        static void End(MonoBehaviour mb, bool active)
        {
            if (mb.awoken && active && mb.enabledValue) Send(mb, "OnDisable", null, false);
            if (mb.awoken) Send(mb, "OnDestroy", null, false);
            invokes.RemoveAll(i => i.owner == mb);
            coroutines.RemoveAll(c => c.owner == mb);
        }

        internal static void DestroyLater(Object obj, float delay)
        {
            if (delay <= 0f) Destroy(obj);
            else laterDestroys.Add(new KeyValuePair<float, Object>(Time.time + delay, obj));
        }

        /// <summary>Makes a copy named "X(Clone)"; references inside the copied hierarchy point into the copy.</summary>
        internal static Object Clone(Object original, Transform parent)
        {
            if (original is GameObject go) return CloneTree(go, parent);
            if (original is Component c)
            {
                GameObject copy = CloneTree(c.gameObject, parent);
                return copy.components[c.gameObject.components.IndexOf(c)];
            }
            Object asset = original.ShallowCopy();
            asset.name = original.name + "(Clone)";
            return asset;
        }

        static GameObject CloneTree(GameObject original, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            bool wasAsset = buildingAsset;
            buildingAsset = false;
            GameObject root;
            try { root = Copy(original, map); }
            finally { buildingAsset = wasAsset; }
            foreach (Component c in map.Values.OfType<Component>().ToList())
                for (Type t = c.GetType(); t != typeof(Behaviour) && t != typeof(Component) && t != null; t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        f.SetValue(c, Remap(f.GetValue(c), map));
            root.name = original.name + "(Clone)";
            if (parent != null) root.transform.SetParent(parent);
            if (!loading && root.activeInHierarchy) Wake(root);
            return root;
        }

        static GameObject Copy(GameObject original, Dictionary<Object, Object> map)
        {
            var go = new GameObject(original.name) { tag = original.tag, layer = original.layer };
            go.activeSelfValue = original.activeSelfValue;
            map[original] = go;
            map[original.transform] = go.transform;
            go.transform.localPosition = original.transform.localPosition;
            go.transform.localScale = original.transform.localScale;
            go.transform.localEulerAngles = original.transform.localEulerAngles;
            foreach (Component c in original.components.Skip(1))
            {
                Component copy = (Component)c.ShallowCopy();
                copy.gameObjectValue = go;
                if (copy is MonoBehaviour mb) mb.awoken = mb.started = false;
                go.components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in original.transform.children)
            {
                GameObject childCopy = Copy(child.gameObject, map);
                childCopy.transform.parentValue = go.transform;
                go.transform.children.Add(childCopy.transform);
            }
            return go;
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out Object copy) ? copy : o;
            if (value is Array array && !array.GetType().GetElementType().IsValueType)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            if (value is EventDelegate d) return new EventDelegate((MonoBehaviour)Remap(d.target, map), d.methodName);
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }

        /// <summary>Calls a method by name, private ones too, with one optional argument.</summary>
        internal static Tuple<bool, object> Call(object target, string method, object arg, bool hasArg)
        {
            MethodInfo found = FindMethod(target.GetType(), method, hasArg);
            if (found == null) return Tuple.Create(false, (object)null);
            ParameterInfo[] ps = found.GetParameters();
            object[] args = ps.Length == 0 ? new object[0]
                : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
            try { return Tuple.Create(true, found.Invoke(target, args)); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return Tuple.Create(true, (object)null); }
        }

        /// <summary>The method of that name with one parameter or none, private ones too, preferring the one that fits.</summary>
        public static MethodInfo FindMethod(Type type, string method, bool hasArg)
        {
            var key = Tuple.Create(type, method, hasArg);
            if (methods.TryGetValue(key, out MethodInfo known)) return known;
            MethodInfo found = null;
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                var candidates = t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == method && m.GetParameters().Length <= 1).ToList();
                found = candidates.FirstOrDefault(m => m.GetParameters().Length == (hasArg ? 1 : 0)) ?? candidates.FirstOrDefault();
            }
            return methods[key] = found;
        }

        /// <summary>Sends a message as Unity does; a coroutine handler is started.</summary>
        public static bool Send(Component target, string method, object arg, bool hasArg)
        {
            if (!(target is MonoBehaviour mb) || target.destroyed) return false;
            var result = Call(target, method, arg, hasArg);
            if (result.Item2 is IEnumerator routine) StartCoroutine(mb, routine, method);
            return result.Item1;
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time, float repeat)
        {
            invokes.Add(new Invocation { owner = owner, method = method, time = Time.time + time, repeat = repeat });
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
        {
            var co = new Coroutine { owner = owner, method = method };
            if (routine == null) { co.done = true; return co; }
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            co.endOfFrame = false;
            while (co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); more = false; co.stack.Clear(); }
                if (!more) { if (co.stack.Count > 0) co.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator inner) { co.stack.Push(inner); continue; }
                if (y is WaitForSeconds w) co.waitUntil = Time.time + w.seconds - FrameTime / 2;
                else if (y is WaitForEndOfFrame) co.endOfFrame = true;
                else co.waitUntil = Time.time + FrameTime / 2;
                return;
            }
            co.done = true;
            coroutines.Remove(co);
        }

        /// <summary>Runs one frame of 1/40 s.</summary>
        public static void Frame()
        {
            Time.deltaTime = FrameTime;
            Time.time += FrameTime;
            Time.timeSinceLevelLoad += FrameTime;
            var live = LiveBehaviours();
            foreach (MonoBehaviour mb in live)
                if (mb.awoken && !mb.started && mb.enabledValue && !mb.destroyed && mb.gameObject.activeInHierarchy)
                {
                    mb.started = true;
                    Send(mb, "Start", null, false);
                }
            foreach (MonoBehaviour mb in live)
                if (mb.started && mb.enabledValue && !mb.destroyed && mb.gameObject.activeInHierarchy) Send(mb, "Update", null, false);
            Tick?.Invoke();
            foreach (Invocation i in invokes.Where(i => i.time <= Time.time + FrameTime / 2).OrderBy(i => i.time).ToList())
            {
                if (!invokes.Contains(i)) continue;
                if (i.repeat > 0f) i.time += i.repeat; else invokes.Remove(i);
                if (i.owner && !Call(i.owner, i.method, null, false).Item1)
                    Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
            }
            foreach (Coroutine co in coroutines.ToList())
                if (!co.endOfFrame && co.waitUntil <= Time.time && co.owner && co.owner.gameObject.activeInHierarchy) Step(co);
            foreach (Coroutine co in coroutines.ToList())
                if (co.endOfFrame && co.owner && co.owner.gameObject.activeInHierarchy) Step(co);
            foreach (var later in laterDestroys.Where(p => p.Key <= Time.time).ToList())
            {
                laterDestroys.Remove(later);
                Destroy(later.Value);
            }
            LoadPending();
        }

        /// <summary>Runs frames for that many seconds.</summary>
        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / FrameTime); n > 0; n--) Frame();
        }

        /// <summary>Sends OnApplicationPause to every live component, as the device does.</summary>
        public static void Pause(bool paused)
        {
            foreach (MonoBehaviour mb in LiveBehaviours()) Send(mb, "OnApplicationPause", paused, true);
        }
    }
}
