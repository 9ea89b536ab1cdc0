// Stand-in for the Unity player loop: the frame pump the host calls (Engine.Frame), lifecycle
// messages (Awake, OnEnable, Start, FixedUpdate, Update, LateUpdate, OnGUI, OnDisable, OnDestroy),
// destruction at the end of the frame, the scene roots and Instantiate's deep copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private static readonly List<GameObject> _roots = new List<GameObject>();
        private static readonly List<MonoBehaviour> _behaviours = new List<MonoBehaviour>();
        private static readonly List<KeyValuePair<Object, float>> _destroyQueue = new List<KeyValuePair<Object, float>>();
        private static readonly Dictionary<string, MethodInfo> _messages = new Dictionary<string, MethodInfo>();
        private static float _fixedAccumulator;

        /// <summary>Set by Application.Quit; the host stops its loop on it.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Runs one frame that lasts deltaTime seconds of game time.</summary>
        public static void Frame(float deltaTime)
        {
            Time.BeginFrame(deltaTime);
            RunStarts();
            _fixedAccumulator += Time.deltaTime;
            while (_fixedAccumulator >= Time.fixedDeltaTime)
            {
                _fixedAccumulator -= Time.fixedDeltaTime;
                Time._inFixed = true;
                Broadcast("FixedUpdate");
                Time._inFixed = false;
                Time.fixedTime += Time.fixedDeltaTime;
            }
            Broadcast("Update");
            RunCoroutines();
            Broadcast("LateUpdate");
            GUI.BeginFrame();
            // OnGUI runs once per frame here, where Unity calls it several times a frame, once for
            // each GUI event such as Layout and Repaint.
            Broadcast("OnGUI");
            GUI.EndFrame();
            Input.EndFrame();
            EndOfFrame();
        }

        public static IEnumerable<GameObject> Roots() { return _roots.ToArray(); }

        internal static void AddRoot(GameObject go) { if (!_roots.Contains(go)) _roots.Add(go); }
        internal static void RemoveRoot(GameObject go) { _roots.Remove(go); }

        private static bool Live(MonoBehaviour b)
        {
            return !b._destroyed && b._awoken && b.enabled && b.gameObject.activeInHierarchy;
        }

        private static void RunStarts()
        {
            bool any = true;
            while (any)
            {
                any = false;
                foreach (MonoBehaviour b in _behaviours.ToArray())
                {
                    if (b._started || !Live(b)) continue;
                    b._started = true;
                    any = true;
                    MethodInfo m = FindMessage(b.GetType(), "Start");
                    if (m == null) continue;
                    object r = Invoke(b, m);
                    if (r is IEnumerator) b.StartCoroutine((IEnumerator)r);
                }
            }
        }

        private static void Broadcast(string message)
        {
            foreach (MonoBehaviour b in _behaviours.ToArray())
            {
                if (Live(b) && b._started) Call(b, message);
            }
        }

        private static void RunCoroutines()
        {
            foreach (MonoBehaviour b in _behaviours.ToArray())
            {
                // Coroutines stop with their object, not with the script's enabled flag.
                if (b._destroyed || !b._awoken || !b.gameObject.activeInHierarchy) continue;
                foreach (Coroutine c in b._coroutines.ToArray())
                {
                    if (!c.Done && c.Ready())
                    {
                        try { c.Step(); }
                        catch (Exception e) { c.Done = true; Debug.LogException(e); }
                    }
                }
                b._coroutines.RemoveAll(c => c.Done);
            }
        }

        private static void EndOfFrame()
        {
            foreach (var kv in _destroyQueue.ToArray())
            {
                if (kv.Value <= Time.time)
                {
                    _destroyQueue.Remove(kv);
                    DestroyNow(kv.Key);
                }
            }
            SceneManagement.SceneManager.EndOfFrame();
        }

        internal static void DestroyLater(Object obj, float t) { _destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }

        public static void DestroyNow(Object obj)
        {
            if (!obj) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                for (int i = go.transform.childCount - 1; i >= 0; i--) DestroyNow(go.transform.GetChild(i).gameObject);
                foreach (Component c in go._components.ToArray()) DestroyComponent(c);
                if (go.transform.parent != null) go.transform.parent._children.Remove(go.transform);
                _roots.Remove(go);
                go._destroyed = true;
            }
            else if (obj is Component)
            {
                // A Transform is left in place with no message, where Unity refuses to destroy a
                // Transform and logs an error.
                if (!(obj is Transform)) DestroyComponent((Component)obj);
            }
            else
            {
                obj._destroyed = true;
            }
        }

        private static void DestroyComponent(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null)
            {
                if (b._enabledCalled) { b._enabledCalled = false; Call(b, "OnDisable"); }
                if (b._awoken) Call(b, "OnDestroy");
                b._coroutines.Clear();
                _behaviours.Remove(b);
            }
            c._gameObject._components.Remove(c);
            c._destroyed = true;
        }

        /// <summary>Destroys every root that DontDestroyOnLoad did not keep (the scene change).</summary>
        internal static void UnloadScene()
        {
            foreach (GameObject go in _roots.ToArray())
            {
                if (!go._keepOnLoad) DestroyNow(go);
            }
        }

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null || c.gameObject._isAsset) return;
            _behaviours.Add(b);
            if (c.gameObject.activeInHierarchy) Wake(b);
        }

        private static void Wake(MonoBehaviour b)
        {
            if (!b._awoken)
            {
                b._awoken = true;
                Call(b, "Awake");
            }
            if (b.enabled && !b._enabledCalled && !b._destroyed && b.gameObject.activeInHierarchy)
            {
                b._enabledCalled = true;
                Call(b, "OnEnable");
            }
        }

        internal static void EnabledChanged(Behaviour c, bool enabled)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b == null || b.gameObject == null || b.gameObject._isAsset || !b.gameObject.activeInHierarchy) return;
            if (enabled) Wake(b);
            else if (b._enabledCalled) { b._enabledCalled = false; Call(b, "OnDisable"); }
        }

        /// <summary>Awake/OnEnable or OnDisable for the objects under go whose activeInHierarchy changed.</summary>
        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            if (go._isAsset) return;
            foreach (Component c in go._components.ToArray())
            {
                MonoBehaviour b = c as MonoBehaviour;
                if (b == null || b._destroyed) continue;
                if (nowActive) Wake(b);
                else
                {
                    if (b._enabledCalled) { b._enabledCalled = false; Call(b, "OnDisable"); }
                    b._coroutines.Clear();
                }
            }
            foreach (Transform child in go.transform._children.ToArray())
            {
                if (child.gameObject._activeSelf) ActiveChanged(child.gameObject, nowActive);
            }
        }

        internal static void Send(GameObject go, string method)
        {
            foreach (Component c in go._components.ToArray())
            {
                if (c is MonoBehaviour) Call((MonoBehaviour)c, method);
            }
        }

        internal static MethodInfo FindMessage(Type type, string name)
        {
            string key = type.AssemblyQualifiedName + ":" + name;
            MethodInfo m;
            if (_messages.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                    null, Type.EmptyTypes, null);
                if (m != null) break;
            }
            _messages[key] = m;
            return m;
        }

        internal static void Call(MonoBehaviour b, string message)
        {
            MethodInfo m = FindMessage(b.GetType(), message);
            if (m != null) Invoke(b, m);
        }

        private static object Invoke(MonoBehaviour b, MethodInfo m)
        {
            try
            {
                return m.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        /// <summary>Instantiate: a deep copy of the object's hierarchy, each component's fields
        /// copied, references into the original pointing into the copy.</summary>
        internal static Object Clone(Object original, Transform parent)
        {
            // Only a GameObject or a component can be copied, because any other object, such as a
            // material, fails this cast, where Unity's Instantiate copies it.
            GameObject srcGo = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<Object, Object>();
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject copy = CopyTree(srcGo, map, pairs);
            copy.name = srcGo.name + "(Clone)";
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (var kv in pairs) CopyFields(kv.Key, kv.Value, map);
            if (copy.activeInHierarchy) ActiveChanged(copy, true);
            return original is GameObject ? copy : map[original];
        }

        private static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject go = new GameObject(src.name, false, null);
            go._activeSelf = src._activeSelf;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.localPosition = src.transform.localPosition;
            go.transform.localRotation = src.transform.localRotation;
            go.transform.localScale = src.transform.localScale;
            RectTransform sr = src.transform as RectTransform, dr = go.transform as RectTransform;
            dr.sizeDelta = sr.sizeDelta; dr.anchorMin = sr.anchorMin; dr.anchorMax = sr.anchorMax; dr.pivot = sr.pivot;
            foreach (Component c in src._components)
            {
                if (c is Transform) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType());
                go.Attach(n);
                if (n is MonoBehaviour) _behaviours.Add((MonoBehaviour)n);
                map[c] = n;
                pairs.Add(new KeyValuePair<Component, Component>(c, n));
            }
            foreach (Transform child in src.transform._children)
            {
                GameObject cc = CopyTree(child.gameObject, map, pairs);
                _roots.Remove(cc);
                cc.transform.SetParentRaw(go.transform);
            }
            return go;
        }

        private static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            for (Type t = src.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                if (t == typeof(MonoBehaviour)) continue;
                bool engineLevel = t.Assembly == typeof(Engine).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // The game's own fields are copied as the engine serializes them: public or
                    // [SerializeField]; the engine's widgets copy their whole state.
                    bool serialized = engineLevel || f.IsPublic || f.IsDefined(typeof(SerializeField), false);
                    if (!serialized || f.IsNotSerialized || f.IsInitOnly) continue;
                    f.SetValue(dst, Remap(f.GetValue(src), f.FieldType, map));
                }
            }
            if (src is Behaviour) ((Behaviour)dst).SetEnabledRaw(((Behaviour)src).enabled);
        }

        private static object Remap(object v, Type type, Dictionary<Object, Object> map)
        {
            if (v == null) return null;
            // An event field comes back as a new empty event, so every listener the original held
            // is gone, where Unity's Instantiate copies an event's persistent listeners.
            if (v is Events.UnityEventBase) return Activator.CreateInstance(v.GetType());
            Object o = v as Object;
            if (!ReferenceEquals(o, null))
            {
                Object m;
                return map.TryGetValue(o, out m) ? m : o;
            }
            if (v is Array)
            {
                Array a = (Array)v;
                Array n = Array.CreateInstance(type.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) n.SetValue(Remap(a.GetValue(i), type.GetElementType(), map), i);
                return n;
            }
            if (v is IList && type.IsGenericType)
            {
                IList n = (IList)Activator.CreateInstance(type);
                Type e = type.GetGenericArguments()[0];
                foreach (object x in (IList)v) n.Add(Remap(x, e, map));
                return n;
            }
            // Any other value, such as a dictionary or an instance of a [Serializable] class, is
            // handed back as it is, so the original and the copy share it. Unity instead gives the
            // copy its own deserialized value, or, for a type it does not serialize, the value
            // from the field's initializer.
            return v;
        }
    }
}
