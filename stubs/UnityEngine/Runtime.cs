// Stand-in for the Unity engine (UnityEngine.dll): the player loop run headless. It sends the
// MonoBehaviour messages found by reflection (public or private; Reset is never sent), steps
// coroutines and Invoke timers, destroys at the end of the frame, loads scenes, and copies objects
// for Instantiate. EngineHost (at the end) is the stand-in's own: the engine has no such class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
    internal static class EngineRuntime
    {
        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> s_PendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();
        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        // The player's runtime had the system's code pages (the game reads the Chinese one, 936).
        static EngineRuntime() { System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance); }

        sealed class InvokeEntry
        {
            public MonoBehaviour Owner;
            public string Method;
            public float Due;
            public float Repeat;
        }

        // ---- scene objects ----

        internal static void Register(GameObject go) { s_Objects.Add(go); }

        internal static GameObject[] SceneObjects()
        {
            s_Objects.RemoveAll(g => g.m_Destroyed);
            return s_Objects.ToArray();
        }

        internal static GameObject[] RootObjects()
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (GameObject go in SceneObjects())
                if (go.m_Transform.m_Parent == null) roots.Add(go);
            return roots.ToArray();
        }

        // ---- messages ----

        static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            (Type, string, int) key = (type, name, argCount);
            MethodInfo found;
            lock (s_Methods)
            {
                if (s_Methods.TryGetValue(key, out found)) return found;
            }
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == argCount)
                    {
                        found = m;
                        break;
                    }
                }
            }
            lock (s_Methods) { s_Methods[key] = found; }
            return found;
        }

        static object Call(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogExceptionInternal(e.InnerException ?? e);
            }
            catch (ArgumentException e)
            {
                Debug.LogExceptionInternal(e);
            }
            return null;
        }

        // Sends a message by name; a method with no parameter, or one whose single parameter gets arg.
        internal static bool SendMessage(MonoBehaviour mb, string name, object arg, bool hasArg)
        {
            MethodInfo m = hasArg ? FindMethod(mb.GetType(), name, 1) : FindMethod(mb.GetType(), name, 0);
            object[] args = null;
            if (m == null)
                m = hasArg ? FindMethod(mb.GetType(), name, 0) : FindMethod(mb.GetType(), name, 1);
            if (m == null) return false;
            if (m.GetParameters().Length == 1)
            {
                Type pt = m.GetParameters()[0].ParameterType;
                args = new object[] { arg ?? (pt.IsValueType ? Activator.CreateInstance(pt) : null) };
            }
            object result = Call(mb, m, args);
            // A message written as a coroutine (IEnumerator Start ...) runs as one.
            IEnumerator routine = result as IEnumerator;
            if (routine != null && !mb.m_Destroyed)
                StartCoroutine(mb, routine, null);
            return true;
        }

        static void Message(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, 0);
            if (m == null) return;
            IEnumerator routine = Call(mb, m, null) as IEnumerator;
            if (routine != null && !mb.m_Destroyed)
                StartCoroutine(mb, routine, null);
        }

        internal static IEnumerator CallForRoutine(MonoBehaviour mb, string name, object value)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, 1);
            if (m == null || value == null && FindMethod(mb.GetType(), name, 0) != null)
                m = FindMethod(mb.GetType(), name, 0);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) return null;
            object[] args = m.GetParameters().Length == 1 ? new object[] { value } : null;
            return Call(mb, m, args) as IEnumerator;
        }

        internal static Type FindType(string name, Type baseType)
        {
            string key = baseType.FullName + "|" + name;
            lock (s_Types)
            {
                Type cached;
                if (s_Types.TryGetValue(key, out cached)) return cached;
            }
            Type found = null;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                {
                    if (t == null || t.IsAbstract || t.IsGenericTypeDefinition || !baseType.IsAssignableFrom(t)) continue;
                    if (t.Name == name || t.FullName == name) { found = t; break; }
                }
                if (found != null) break;
            }
            lock (s_Types) { s_Types[key] = found; }
            return found;
        }

        // ---- life cycle ----

        internal static void ComponentAdded(MonoBehaviour mb, bool fromArt)
        {
            GameObject go = mb.m_GameObject;
            if (go.InScene && (go.activeInHierarchy || fromArt && go.m_WasActive) && !s_BuildingScene)
                Awaken(mb);
        }

        static void Awaken(MonoBehaviour mb)
        {
            if (mb.m_Awoken || mb.m_Destroyed) return;
            mb.m_Awoken = true;
            s_Behaviours.Add(mb);
            Message(mb, "Awake");
            UpdateEnabledState(mb);
        }

        internal static void UpdateEnabledState(MonoBehaviour mb)
        {
            GameObject go = mb.m_GameObject;
            bool active = !mb.m_Destroyed && go != null && go.InScene && go.activeInHierarchy;
            if (!mb.m_Awoken && s_BuildingScene)
                return;
            if (active && !mb.m_Awoken)
            {
                Awaken(mb);
                return;
            }
            bool on = active && mb.m_Awoken && mb.m_Enabled;
            if (on && !mb.m_EnabledCalled)
            {
                mb.m_EnabledCalled = true;
                Message(mb, "OnEnable");
            }
            else if (!on && mb.m_EnabledCalled)
            {
                mb.m_EnabledCalled = false;
                Message(mb, "OnDisable");
            }
            if (!active)
                StopCoroutines(mb, null, null);
        }

        // After SetActive or a new parent: Awake, OnEnable and OnDisable where the state changed.
        internal static void UpdateActiveState(GameObject go)
        {
            if (go == null || !go.InScene) return;
            if (go.activeInHierarchy)
                go.m_WasActive = true;
            foreach (Component c in go.m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.m_Destroyed)
                    UpdateEnabledState(mb);
            }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
                UpdateActiveState(child.m_GameObject);
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (mb.m_GameObject == null || !mb.m_GameObject.activeInHierarchy || mb.m_Destroyed)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine();
            co.m_Owner = mb;
            co.m_Routine = routine;
            co.m_MethodName = methodName;
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }

        static void Finish(Coroutine co)
        {
            if (co.m_Done) return;
            co.m_Done = true;
            co.m_Wait = null;
            s_Coroutines.Remove(co);
            Coroutine[] waiting = co.m_Waiting.ToArray();
            co.m_Waiting.Clear();
            foreach (Coroutine parent in waiting)
            {
                if (parent.m_Done) continue;
                parent.m_Wait = null;
                Advance(parent);
            }
        }

        static void Advance(Coroutine co)
        {
            if (co.m_Done) return;
            if (co.m_Owner.m_Destroyed) { Finish(co); return; }
            bool more;
            try
            {
                more = co.m_Routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogExceptionInternal(e);
                more = false;
            }
            if (co.m_Done) return;
            if (!more)
            {
                Finish(co);
                return;
            }
            object y = co.m_Routine.Current;
            co.m_Wait = y;
            co.m_WaitFrame = Time.s_FrameCount;
            if (y is WaitForSeconds)
                co.m_WaitUntil = Time.s_Time + ((WaitForSeconds)y).m_Seconds;
            else if (y is IEnumerator)
            {
                Coroutine child = StartCoroutine(co.m_Owner, (IEnumerator)y, null);
                co.m_Wait = child;
                y = child;
            }
            Coroutine inner = y as Coroutine;
            if (inner != null && !inner.m_Done)
                inner.m_Waiting.Add(co);
        }

        static bool Ready(Coroutine co)
        {
            object y = co.m_Wait;
            if (y is WaitForEndOfFrame) return false;
            if (y is WaitForSeconds) return Time.s_Time >= co.m_WaitUntil && Time.s_FrameCount > co.m_WaitFrame;
            if (y is Coroutine) return ((Coroutine)y).m_Done && Time.s_FrameCount > co.m_WaitFrame;
            if (y is WWW) return ((WWW)y).isDone && Time.s_FrameCount > co.m_WaitFrame;
            if (y is AsyncOperation) return ((AsyncOperation)y).m_IsDone && Time.s_FrameCount > co.m_WaitFrame;
            return Time.s_FrameCount > co.m_WaitFrame;
        }

        internal static void StopCoroutines(MonoBehaviour mb, string methodName, IEnumerator routine)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Owner != (object)mb) continue;
                if (methodName != null && co.m_MethodName != methodName) continue;
                if (routine != null && co.m_Routine != routine) continue;
                co.m_Done = true;
                co.m_Waiting.Clear();
                s_Coroutines.Remove(co);
            }
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
        {
            InvokeEntry e = new InvokeEntry();
            e.Owner = mb;
            e.Method = method;
            e.Due = Time.s_Time + Math.Max(0f, time);
            e.Repeat = repeat;
            s_Invokes.Add(e);
        }

        internal static void CancelInvoke(MonoBehaviour mb, string method)
        {
            s_Invokes.RemoveAll(e => e.Owner == (object)mb && (method == null || e.Method == method));
        }

        internal static bool IsInvoking(MonoBehaviour mb, string method)
        {
            return s_Invokes.Exists(e => e.Owner == (object)mb && (method == null || e.Method == method));
        }

        // ---- destroy ----

        internal static void ScheduleDestroy(Object obj, float t)
        {
            s_PendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.s_Time + Math.Max(0f, t)));
        }

        internal static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.m_Destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null) { DestroyGameObject(go); return; }
            Component c = obj as Component;
            if (c != null)
            {
                if (c is Transform)
                {
                    Debug.LogError("Destroying the transform component is not allowed: destroy the game object instead.");
                    return;
                }
                DestroyComponent(c);
                c.m_GameObject.m_Components.Remove(c);
                return;
            }
            obj.m_Destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                if (mb.m_EnabledCalled)
                {
                    mb.m_EnabledCalled = false;
                    Message(mb, "OnDisable");
                }
                if (mb.m_Awoken)
                    Message(mb, "OnDestroy");
                StopCoroutines(mb, null, null);
                CancelInvoke(mb, null);
                s_Behaviours.Remove(mb);
            }
            c.m_Destroyed = true;
        }

        static void DestroyGameObject(GameObject go)
        {
            if (go.m_Destroyed) return;
            Transform parent = go.m_Transform.m_Parent;
            if (parent != null)
            {
                parent.m_Children.Remove(go.m_Transform);
                go.m_Transform.m_Parent = null;
            }
            DestroyTree(go);
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
                if (c is MonoBehaviour && ((MonoBehaviour)c).m_EnabledCalled)
                {
                    ((MonoBehaviour)c).m_EnabledCalled = false;
                    Message((MonoBehaviour)c, "OnDisable");
                }
            foreach (Transform child in go.m_Transform.m_Children.ToArray())
                DestroyTree(child.m_GameObject);
            foreach (Component c in go.m_Components.ToArray())
                DestroyComponent(c);
            go.m_Destroyed = true;
        }

        static void ProcessDestroys()
        {
            if (s_PendingDestroy.Count == 0) return;
            List<KeyValuePair<Object, float>> due = s_PendingDestroy.FindAll(p => p.Value <= Time.s_Time);
            s_PendingDestroy.RemoveAll(p => p.Value <= Time.s_Time);
            foreach (KeyValuePair<Object, float> p in due)
                DestroyNow(p.Key);
        }

        // ---- Instantiate ----

        internal static Object Clone(Object original)
        {
            if (original == null)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp != null) go = comp.m_GameObject;
            if (go == null)
            {
                Object copy = (Object)CopyAsset(original);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CloneTree(go, map);
            foreach (KeyValuePair<Object, Object> p in map)
                if (p.Key is Component)
                    CopyFields(p.Key, p.Value, map);
            clone.name = go.name + "(Clone)";
            clone.m_Transform.localPosition = go.m_Transform.position;
            clone.m_Transform.localRotation = go.m_Transform.rotation;
            foreach (KeyValuePair<Object, Object> p in map)
            {
                GameObject g = p.Value as GameObject;
                if (g == null) continue;
                g.m_IsAsset = false;
                Register(g);
            }
            UpdateActiveState(clone);
            foreach (Object o in map.Values)
            {
                GameObject g = o as GameObject;
                if (g != null && g.m_Placeholder && g.activeInHierarchy) g.m_WasActive = true;
            }
            return comp != null ? map[comp] : clone;
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject dst = new GameObject(src.name, true);
            dst.m_ActiveSelf = src.m_ActiveSelf;
            dst.m_Placeholder = src.m_Placeholder;
            dst.m_ArtName = src.m_ArtName;
            dst.layer = src.layer;
            dst.tag = src.tag;
            map[src] = dst;
            map[src.m_Transform] = dst.m_Transform;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component.s_PendingOwner = dst;
                Component copy;
                try { copy = (Component)Activator.CreateInstance(c.GetType(), true); }
                finally { Component.s_PendingOwner = null; }
                copy.m_GameObject = dst;
                dst.m_Components.Add(copy);
                map[c] = copy;
            }
            foreach (Transform child in src.m_Transform.m_Children)
            {
                GameObject childCopy = CloneTree(child.m_GameObject, map);
                childCopy.m_Transform.m_Parent = dst.m_Transform;
                dst.m_Transform.m_Children.Add(childCopy.m_Transform);
            }
            return dst;
        }

        static object CopyAsset(Object original)
        {
            Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
            for (Type t = original.GetType(); t != null && t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(copy, f.GetValue(original));
            return copy;
        }

        // The engine copies what it serialises: public or [SerializeField] fields, lists, arrays and
        // [Serializable] classes; references into the copied tree point at the copies.
        static void CopyFields(Object src, Object dst, Dictionary<Object, Object> map)
        {
            if (src is Transform)
            {
                Transform s = (Transform)src, d = (Transform)dst;
                d.localPosition = s.localPosition;
                d.localRotation = s.localRotation;
                d.localScale = s.localScale;
                return;
            }
            if (src is Behaviour)
                ((Behaviour)dst).m_Enabled = ((Behaviour)src).m_Enabled;
            for (Type t = src.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                bool engineType = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (engineType)
                    {
                        f.SetValue(dst, Remap(f.GetValue(src), map));
                        continue;
                    }
                    if (!Serialized(f)) continue;
                    object value;
                    if (CopyValue(f.GetValue(src), f.FieldType, map, 0, out value))
                        f.SetValue(dst, value);
                }
            }
        }

        internal static bool Serialized(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            Object mapped;
            if ((object)o != null && map.TryGetValue(o, out mapped)) return mapped;
            return value;
        }

        static bool CopyValue(object value, Type type, Dictionary<Object, Object> map, int depth, out object result)
        {
            result = value;
            // A null field stays null in the copy here, unlike Unity, whose serializer gives the
            // clone an empty string for a null string field and a new instance for a null field of
            // a [Serializable] class.
            if (value == null) return true;
            if (value is Object) { result = Remap(value, map); return true; }
            Type vt = value.GetType();
            // Any struct is copied as it stands here, unlike Unity, which serializes only structs
            // marked [Serializable], so that a field of any other struct keeps its default value
            // in the clone.
            if (vt.IsPrimitive || vt.IsEnum || value is string || vt.IsValueType) return true;
            if (depth > 7) return false;
            if (vt.IsArray)
            {
                Array src = (Array)value;
                if (src.Rank != 1) return false;
                Array dst = Array.CreateInstance(vt.GetElementType(), src.Length);
                for (int i = 0; i < src.Length; i++)
                {
                    object e;
                    if (CopyValue(src.GetValue(i), vt.GetElementType(), map, depth + 1, out e)) dst.SetValue(e, i);
                }
                result = dst;
                return true;
            }
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList src = (IList)value;
                IList dst = (IList)Activator.CreateInstance(vt);
                Type et = vt.GetGenericArguments()[0];
                foreach (object item in src)
                {
                    object e;
                    CopyValue(item, et, map, depth + 1, out e);
                    dst.Add(e);
                }
                result = dst;
                return true;
            }
            if (vt.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(vt)
                && vt.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                object dst = Activator.CreateInstance(vt, true);
                for (Type t = vt; t != null && t != typeof(object); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!Serialized(f)) continue;
                        object e;
                        if (CopyValue(f.GetValue(value), f.FieldType, map, depth + 1, out e)) f.SetValue(dst, e);
                    }
                result = dst;
                return true;
            }
            return false;
        }

        // ---- scenes ----

        internal sealed class Scene
        {
            public int Index;
            public string Name;
            public Action Build;
        }

        static readonly List<Scene> s_Scenes = new List<Scene>();
        static Scene s_PendingScene;
        static bool s_BuildingScene;
        static AsyncOperation s_PendingOp;
        internal static int s_LoadedLevel = -1;
        internal static string s_LoadedLevelName = string.Empty;

        internal static void AddScene(int index, string name, Action build)
        {
            s_Scenes.RemoveAll(s => s.Index == index || s.Name == name);
            Scene scene = new Scene();
            scene.Index = index;
            scene.Name = name;
            scene.Build = build;
            s_Scenes.Add(scene);
        }

        // A scene the host did not register holds what its AddOtherScenes build places, else nothing
        // (its art is missing).
        internal static Action<string> s_OtherScenes;

        internal static Scene SceneNamed(string name)
        {
            Scene scene = s_Scenes.Find(s => s.Name == name);
            // A name that no registered scene has is added here as a new scene and then loaded,
            // unlike Unity, which logs an error for a scene that is not in the build and loads
            // nothing.
            if (scene == null)
            {
                int index = 0;
                foreach (Scene s in s_Scenes) index = Math.Max(index, s.Index + 1);
                Action<string> other = s_OtherScenes;
                AddScene(index, name, other == null ? (Action)null : () => other(name));
                scene = s_Scenes.Find(s => s.Name == name);
            }
            return scene;
        }

        internal static void RequestLoad(Scene scene, AsyncOperation op)
        {
            s_PendingScene = scene;
            s_PendingOp = op;
        }

        // As in a scene file, the objects the host builds for a scene get their Awake and OnEnable only
        // once all of them exist (and the fields the host set are in place).
        internal static void LoadNow(Scene scene, bool sendLoaded)
        {
            foreach (GameObject root in RootObjects())
                if (!root.m_KeepOnLoad)
                    DestroyGameObject(root);
            s_LoadedLevel = scene.Index;
            s_LoadedLevelName = scene.Name;
            Time.s_LevelLoadTime = Time.s_Time;
            if (scene.Build != null)
            {
                s_BuildingScene = true;
                try
                {
                    scene.Build();
                }
                finally
                {
                    s_BuildingScene = false;
                }
                foreach (GameObject root in RootObjects())
                    UpdateActiveState(root);
            }
            if (!sendLoaded) return;
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (!mb.m_Destroyed && mb.m_GameObject.activeInHierarchy)
                    SendMessage(mb, "OnLevelWasLoaded", scene.Index, true);
        }

        static void ProcessSceneLoad()
        {
            if (s_PendingScene == null) return;
            if (s_PendingOp != null && !s_PendingOp.allowSceneActivation)
            {
                s_PendingOp.m_Progress = 0.9f;
                return;
            }
            Scene scene = s_PendingScene;
            AsyncOperation op = s_PendingOp;
            s_PendingScene = null;
            s_PendingOp = null;
            LoadNow(scene, true);
            if (op != null)
            {
                op.m_Progress = 1f;
                op.m_IsDone = true;
                // As in the engine, a coroutine that waits for the load goes on in the frame the level loaded.
                foreach (Coroutine co in s_Coroutines.ToArray())
                    if (!co.m_Done && co.m_Wait == (object)op && !co.m_Owner.m_Destroyed && co.m_Owner.m_GameObject.activeInHierarchy)
                        Advance(co);
            }
        }

        internal static void Broadcast(string message, object arg, bool hasArg)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (!mb.m_Destroyed && mb.m_GameObject.activeInHierarchy)
                    SendMessage(mb, message, arg, hasArg);
        }

        // ---- the frame ----

        internal static void Step(float dt)
        {
            Time.BeginFrame(dt);
            Input.BeginFrame();
            for (int pass = 0; pass < 8; pass++)
            {
                bool any = false;
                foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                {
                    if (mb.m_Started || !mb.m_EnabledCalled || mb.m_Destroyed) continue;
                    mb.m_Started = true;
                    any = true;
                    Message(mb, "Start");
                }
                if (!any) break;
            }
            // The frame sends Start, Update and LateUpdate but no FixedUpdate, unlike Unity, which
            // calls FixedUpdate on the physics timestep.
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb.m_Started && mb.m_EnabledCalled && !mb.m_Destroyed)
                    Message(mb, "Update");
            NavMeshAgent.Walk(Time.deltaTime);
            Physics.Triggers();
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (e.Due > Time.s_Time || !s_Invokes.Contains(e)) continue;
                if (e.Owner.m_Destroyed) { s_Invokes.Remove(e); continue; }
                if (e.Repeat > 0f) e.Due += e.Repeat;
                else s_Invokes.Remove(e);
                MethodInfo m = FindMethod(e.Owner.GetType(), e.Method, 0);
                if (m == null)
                    Debug.LogError("Trying to Invoke method: " + e.Owner.GetType().Name + "." + e.Method + " couldn't be called.");
                else
                    Call(e.Owner, m, null);
            }
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                if (co.m_Owner.m_Destroyed || !co.m_Owner.m_GameObject.activeInHierarchy) { StopOne(co); continue; }
                if (Ready(co)) Advance(co);
            }
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb.m_Started && mb.m_EnabledCalled && !mb.m_Destroyed)
                    Message(mb, "LateUpdate");
            foreach (Coroutine co in s_Coroutines.ToArray())
                if (!co.m_Done && co.m_Wait is WaitForEndOfFrame && co.m_WaitFrame <= Time.s_FrameCount)
                    Advance(co);
            ProcessDestroys();
            ProcessSceneLoad();
        }

        static void StopOne(Coroutine co)
        {
            co.m_Done = true;
            co.m_Waiting.Clear();
            s_Coroutines.Remove(co);
        }
    }

    /// <summary>
    /// The stand-in's own members for the host that plays the Unity player's part (the engine has no
    /// such class): register the objects a scene holds, load the first scene, step one frame.
    /// </summary>
    public static class EngineHost
    {
        /// <summary>Registers scene <paramref name="index"/> named <paramref name="name"/>: <paramref name="build"/> creates its root objects when it is loaded.</summary>
        public static void AddScene(int index, string name, Action build) { EngineRuntime.AddScene(index, name, build); }

        /// <summary>Loads the first scene at once, as the player does at start-up (no OnLevelWasLoaded for it).</summary>
        public static void LoadScene(string name) { EngineRuntime.LoadNow(EngineRuntime.SceneNamed(name), false); }

        /// <summary>Runs one frame of <paramref name="deltaTime"/> seconds (scaled by Time.timeScale).</summary>
        public static void Step(float deltaTime) { EngineRuntime.Step(deltaTime); }

        /// <summary>The root objects of the loaded scenes (those kept on load included).</summary>
        public static GameObject[] RootObjects() { return EngineRuntime.RootObjects(); }

        /// <summary>Sends OnApplicationPause(paused) as the player does when it loses or regains focus.</summary>
        public static void Pause(bool paused) { EngineRuntime.Broadcast("OnApplicationPause", paused, true); }

        /// <summary>True once Application.Quit has been called.</summary>
        public static bool QuitRequested { get { return Application.s_QuitRequested; } }

        /// <summary>
        /// Sets <paramref name="build"/> to create the root objects of every scene the host did not
        /// register (the game scenes, loaded by name); it gets the scene's name.
        /// </summary>
        public static void AddOtherScenes(Action<string> build) { EngineRuntime.s_OtherScenes = build; }

        /// <summary>
        /// Registers what the build's prefab at Resources path <paramref name="path"/> holds beyond
        /// missing art: <paramref name="fill"/> gets the blank placeholder and adds its scripts and
        /// children.
        /// </summary>
        public static void AddPrefab(string path, Action<GameObject> fill) { Resources.s_Prefabs[path] = fill; }

        /// <summary>A touch at the screen position, held for the seconds given: it begins in the next frame.</summary>
        public static void Touch(Vector2 screenPosition, float seconds) { Input.Deliver(screenPosition, seconds); }
    }
}
