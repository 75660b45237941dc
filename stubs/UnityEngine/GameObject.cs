// Stand-in for the Unity engine (UnityEngine.dll): GameObject, Component and Behaviour: the component
// lists, activity, lookups by type and name, and SendMessage/BroadcastMessage by method name.
// Missing art: a placeholder GameObject (an asset the build lacks) hands out the script asked for, its
// inspector references set as the prefab had them: a GameObject/Transform field is a blank child named
// after the field, an engine component field that child's component (itself a placeholder), an array or
// list of them empty (an array as long as ArtCells states for the field), a field of a [Serializable] plain class a new one with its defaults (as the engine
// reads it), an enum the member its name tells. A field of a script type stays null (it wires the
// prefab to other scripts).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    public class Component : Object
    {
        [ThreadStatic] internal static GameObject s_PendingOwner;
        internal GameObject m_GameObject;

        public Component()
        {
            m_GameObject = s_PendingOwner;
            s_PendingOwner = null;
        }

        internal override string GetName() { return m_GameObject != null ? m_GameObject.name : base.GetName(); }
        internal override void SetName(string value) { if (m_GameObject != null) m_GameObject.name = value; else base.SetName(value); }

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject != null ? m_GameObject.transform : null; } }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }
        public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }

        public void SendMessage(string methodName) { m_GameObject.SendMessage(methodName, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { m_GameObject.SendMessage(methodName, options); }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                MonoBehaviour mb = this as MonoBehaviour;
                if (mb != null) EngineRuntime.UpdateEnabledState(mb);
            }
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_Components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal bool m_KeepOnLoad;
        internal bool m_Placeholder;   // stands for art the build lacks
        internal string m_ArtName;     // the asset a placeholder's root object stands for
        internal bool m_IsAsset;       // a loaded prefab: not in the scene, gets no messages
        internal bool m_WasActive;     // has been active in the scene: a prefab's scripts on it woke then
        int m_Layer;
        string m_Tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false) { }

        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components)
                AddComponent(t);
        }

        internal GameObject(string name, bool isAsset)
        {
            this.name = name;
            m_IsAsset = isAsset;
            m_Transform = (Transform)CreateComponent(typeof(Transform));
            if (!isAsset)
                EngineRuntime.Register(this);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public int layer { get { return m_Layer; } set { m_Layer = value; } }
        public string tag { get { return m_Tag; } set { m_Tag = value; } }

        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; t != null; t = t.m_Parent)
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                return true;
            }
        }

        internal bool InScene { get { return !m_IsAsset && !m_Destroyed; } }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            EngineRuntime.UpdateActiveState(this);
        }

        Component CreateComponent(Type type)
        {
            Component.s_PendingOwner = this;
            Component c;
            try
            {
                c = (Component)Activator.CreateInstance(type, true);
            }
            finally
            {
                Component.s_PendingOwner = null;
            }
            c.m_GameObject = this;
            m_Components.Add(c);
            return c;
        }


        public Component AddComponent(Type componentType) { return AddComponent(componentType, false); }

        Component AddComponent(Type componentType, bool fromArt)
        {
            if (componentType == typeof(Transform))
                return m_Transform;
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
                if (rc.m_Type0 != null && GetComponent(rc.m_Type0) == null)
                    AddComponent(rc.m_Type0, fromArt);
            Component c = CreateComponent(componentType);
            if (fromArt)
                SetArtReferences(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
                EngineRuntime.ComponentAdded(mb, fromArt);
            return c;
        }

        public T AddComponent<T>() { return (T)(object)AddComponent(typeof(T)); }

        // A script the missing art held on this object (ArtCells.Scripts), with its inspector's values.
        internal Component AddArtComponent(string className)
        {
            return AddComponent(EngineRuntime.FindType(className, typeof(Component)), true);
        }

        public Component AddComponent(string className)
        {
            Type t = EngineRuntime.FindType(className, typeof(Component));
            if (t == null)
            {
                Debug.LogError("AddComponent: no script class named '" + className + "'");
                return null;
            }
            return AddComponent(t);
        }

        Component Find(Type type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c))
                    return c;
            return null;
        }

        // A placeholder carries whatever script the code asks of it (none the art did not hold there,
        // ArtCells.Without): a new one of that type, or its subclass named like the asset
        // (LimitGoodsPanel asked for as ChargeBasePanel), or for an
        // abstract type the subclass named nearly like the asset (or with Prefab or Panel off it, or
        // Panel after it). A tween (NGUI's UITweener) moves the children with its object, so a prefab's
        // child under a tween carries none of that kind (CreateRolePanel's RoleInfo/ReturnBtn).
        Component PlaceholderComponent(Type type)
        {
            string path = m_Transform.ArtPath();
            if (!m_Placeholder || !typeof(Component).IsAssignableFrom(type) || ArtCells.Without.Contains(path + "." + type.Name))
                return null;
            for (Type t = type; t != null; t = t.BaseType)
                if (t.Name == "UITweener")
                    for (Transform p = m_Transform.m_Parent; p != null; p = p.m_Parent)
                        if (p.m_GameObject.Find(type) != null)
                            return null;
            // A collider asked of missing art is the box NGUI's widgets carry, of no size until the
            // code sizes it (GuideTipsPanel reads its finger's as a BoxCollider).
            if (type == typeof(Collider))
            {
                BoxCollider box = (BoxCollider)AddComponent(typeof(BoxCollider), true);
                box.size = Vector3.zero;
                return box;
            }
            Type concrete = type;
            string assetName = name;
            int clone = assetName.IndexOf("(Clone)", StringComparison.Ordinal);
            if (clone >= 0) assetName = assetName.Substring(0, clone);
            assetName = assetName.Trim();
            // An activity's page (CopyInfoBase) is its own asset, which the hall loads under itself:
            // no other asset carries it (the hall asks its children for the page that is open).
            for (Type t = type.BaseType; t != null; t = t.BaseType)
                if (t.Name == "CopyInfoBase" && !string.Equals(assetName, type.Name, StringComparison.OrdinalIgnoreCase))
                    return null;
            // So is a chat head's buttons (HeadIconBtns), which ChatCell adds under a message.
            if (type.Name == "HeadIconBtns" && assetName != type.Name)
                return null;
            Type named = type.IsAbstract || Extended.Value.Contains(type) ? EngineRuntime.FindType(assetName, type) : null;
            if (named != null && !named.IsAbstract)
                concrete = named;
            else if (type.IsAbstract)
            {
                concrete = named;
                foreach (string suffix in new string[] { "Prefab", "Panel" })
                    if (concrete == null && assetName.EndsWith(suffix, StringComparison.Ordinal))
                        concrete = EngineRuntime.FindType(assetName.Substring(0, assetName.Length - suffix.Length), type);
                if (concrete == null)
                    concrete = EngineRuntime.FindType(assetName + "Panel", type);
                if (concrete == null)
                    concrete = SameWords(assetName, type);
                if (concrete == null)
                    concrete = OneLetterOff(assetName, type);
                // ... or the panel named by the asset's name and the word (the asset GuideTips
                // carries GuideTipsPanel).
                if (concrete == null)
                    concrete = EngineRuntime.FindType(assetName + "Panel", type);
                if (concrete == null) return null;
            }
            Component added = AddComponent(concrete, true);
            if (path != null && ArtCells.Disabled.Contains(path + "." + concrete.Name))
                ((Behaviour)added).enabled = false;
            // A toggle the art held in a radio group has its number (ArtCells.Groups).
            if (concrete.Name == "UIToggle" && ArtCells.Group(path) != 0)
                concrete.GetField("group").SetValue(added, ArtCells.Group(path));
            return added;
        }

        // The script types that other scripts derive from.
        static readonly Lazy<HashSet<Type>> Extended = new Lazy<HashSet<Type>>(() =>
        {
            HashSet<Type> bases = new HashSet<Type>();
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                    if (t != null && t.BaseType != null && typeof(Component).IsAssignableFrom(t))
                        bases.Add(t.BaseType);
            }
            return bases;
        });

        [ThreadStatic] static HashSet<Type> s_SettingReferences;

        // The inspector references of a script on missing art, set before its Awake (public or
        // [SerializeField], not [HideInInspector]). A script whose type is already being set further up
        // keeps its own references null, so that a type that refers to itself ends.
        void SetArtReferences(Component c)
        {
            if (s_SettingReferences == null) s_SettingReferences = new HashSet<Type>();
            if (!s_SettingReferences.Add(c.GetType())) return;
            try
            {
                for (Type t = c.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!EngineRuntime.Serialized(f) || f.IsDefined(typeof(HideInInspector), false)) continue;
                        Type ft = f.FieldType;
                        if (ft.IsEnum && Convert.ToInt64(f.GetValue(c)) == 0)
                        {
                            object member = NamedMember(ft, m_Transform);
                            if (member != null) f.SetValue(c, member);
                        }
                        float value;
                        if (ft == typeof(float) && ArtCells.Values.TryGetValue(c.GetType().Name + "." + f.Name, out value))
                            f.SetValue(c, value);
                        if (ft == typeof(bool) && ArtCells.Values.TryGetValue(c.GetType().Name + "." + f.Name, out value))
                            f.SetValue(c, value != 0f);
                        if (f.GetValue(c) != null) continue;
                        Type element = ft.IsArray ? ft.GetElementType()
                            : ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) ? ft.GetGenericArguments()[0] : null;
                        if (element != null && (element == typeof(GameObject) || typeof(Component).IsAssignableFrom(element)))
                            f.SetValue(c, ft.IsArray ? ArtArray(c, f, element) : Activator.CreateInstance(ft));
                        else if (ft == typeof(GameObject))
                            f.SetValue(c, m_Transform.Find(f.Name).m_GameObject);
                        else if (typeof(Component).IsAssignableFrom(ft) && ft.Assembly == typeof(Object).Assembly)
                            f.SetValue(c, m_Transform.Find(f.Name).m_GameObject.GetComponent(ft));
                        else if (ft.IsClass && !ft.IsAbstract && ft != typeof(string) && !typeof(Object).IsAssignableFrom(ft)
                            && ft.IsDefined(typeof(SerializableAttribute), false) && ft.GetConstructor(Type.EmptyTypes) != null)
                            f.SetValue(c, Activator.CreateInstance(ft));
                    }
            }
            finally
            {
                s_SettingReferences.Remove(c.GetType());
            }
        }

        // An array of objects set in the inspector: empty, or as many blank children (named after the field
        // and their index) as ArtCells states for the script's field.
        Array ArtArray(Component c, FieldInfo f, Type element)
        {
            int count;
            ArtCells.Counts.TryGetValue(c.GetType().Name + "." + f.Name, out count);
            Array items = Array.CreateInstance(element, count);
            for (int i = 0; i < count; i++)
            {
                GameObject child = m_Transform.Find(f.Name + i).m_GameObject;
                items.SetValue(element == typeof(GameObject) ? (object)child : child.GetComponent(element), i);
            }
            return items;
        }

        // An enum set in the inspector: the member that ends the object's name (ToggleSevenDay: SevenDay);
        // where its siblings' names end with other members, one named by none takes, in sibling order,
        // the members (other than 0) that none of them names, in order (ToggleQianDao: Sign).
        static object NamedMember(Type enumType, Transform t)
        {
            string[] names = Enum.GetNames(enumType);
            Func<Transform, string> named = o => Array.Find(names, n => o.name.EndsWith(n, StringComparison.OrdinalIgnoreCase));
            if (named(t) != null)
                return Enum.Parse(enumType, named(t));
            if (t.m_Parent == null)
                return null;
            List<string> left = new List<string>();
            foreach (string n in names)
                if (Convert.ToInt64(Enum.Parse(enumType, n)) != 0)
                    left.Add(n);
            List<Transform> unnamed = new List<Transform>();
            foreach (Transform sibling in t.m_Parent.m_Children)
                if (named(sibling) == null)
                    unnamed.Add(sibling);
                else
                    left.Remove(named(sibling));
            int index = unnamed.IndexOf(t);
            if (unnamed.Count == t.m_Parent.m_Children.Count || index >= left.Count)
                return null;
            return Enum.Parse(enumType, left[index]);
        }

        // The subclass whose name has the asset name's words in another order (the asset
        // WaitLoadingPanel carries LoadingWaitPanel).
        static Type SameWords(string assetName, Type type)
        {
            string key = Words(assetName);
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                    if (t != null && !t.IsAbstract && type.IsAssignableFrom(t) && Words(t.Name) == key)
                        return t;
            }
            return null;
        }

        // The one subclass whose name is the asset name with one letter changed (the asset
        // BonfirePartyPanel carries BonfilePartyPanel); null when none or several are.
        static Type OneLetterOff(string assetName, Type type)
        {
            Type found = null;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                {
                    if (t == null || t.IsAbstract || !type.IsAssignableFrom(t) || t.Name.Length != assetName.Length)
                        continue;
                    int differ = 0;
                    for (int i = 0; i < assetName.Length; i++)
                        if (t.Name[i] != assetName[i])
                            differ++;
                    if (differ == 1)
                    {
                        if (found != null) return null;
                        found = t;
                    }
                }
            }
            return found;
        }

        static string Words(string name)
        {
            List<string> words = new List<string>();
            int start = 0;
            for (int i = 1; i <= name.Length; i++)
                if (i == name.Length || char.IsUpper(name[i]))
                {
                    words.Add(name.Substring(start, i - start));
                    start = i;
                }
            words.Sort(StringComparer.Ordinal);
            return string.Join(" ", words);
        }

        public Component GetComponent(Type type)
        {
            Component c = Find(type);
            return c != null ? c : PlaceholderComponent(type);
        }

        public T GetComponent<T>()
        {
            Component c = GetComponent(typeof(T));
            return c is T ? (T)(object)c : default(T);
        }

        public Component GetComponent(string type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && c.GetType().Name == type)
                    return c;
            Type t = m_Placeholder ? EngineRuntime.FindType(type, typeof(Component)) : null;
            return t != null ? GetComponent(t) : null;
        }

        internal void CollectInChildren(Type type, bool includeInactive, List<Component> into, bool firstOnly)
        {
            if (!includeInactive && !activeInHierarchy) return;
            m_Transform.AddArtCells();
            foreach (Component c in m_Components)
            {
                if (!c.m_Destroyed && type.IsInstanceOfType(c))
                {
                    into.Add(c);
                    if (firstOnly) return;
                }
            }
            foreach (Transform child in m_Transform.m_Children.ToArray())
            {
                child.m_GameObject.CollectInChildren(type, includeInactive, into, firstOnly);
                if (firstOnly && into.Count > 0) return;
            }
        }

        public T[] GetComponents<T>()
        {
            List<T> result = new List<T>();
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && c is T) result.Add((T)(object)c);
            return result.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            List<Component> found = new List<Component>();
            CollectInChildren(typeof(T), false, found, true);
            if (found.Count == 0)
            {
                // Missing art that held the script on an object below this one has it there (ArtCells.Scripts).
                string path = m_Placeholder ? m_Transform.ArtPath() : null;
                string below = path != null ? ArtCells.Holder(path, typeof(T).Name) : null;
                Component c = below != null ? m_Transform.Find(below).gameObject.GetComponent(typeof(T)) : PlaceholderComponent(typeof(T));
                if (c != null) found.Add(c);
            }
            return found.Count > 0 && found[0] is T ? (T)(object)found[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<Component> found = new List<Component>();
            CollectInChildren(typeof(T), includeInactive, found, false);
            List<T> result = new List<T>();
            foreach (Component c in found)
                if (c is T) result.Add((T)(object)c);
            return result.ToArray();
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = m_Transform; t != null; t = t.m_Parent)
            {
                GameObject go = t.m_GameObject;
                if (!go.activeInHierarchy) continue;
                Component c = go.Find(typeof(T));
                if (c is T) return (T)(object)c;
            }
            Component p = PlaceholderComponent(typeof(T));
            return p is T ? (T)(object)p : default(T);
        }

        public void SendMessage(string methodName, SendMessageOptions options) { Send(methodName, null, false, options); }

        public void SendMessage(string methodName, object value, SendMessageOptions options) { Send(methodName, value, true, options); }

        void Send(string methodName, object value, bool hasValue, SendMessageOptions options)
        {
            if (!activeInHierarchy || m_Destroyed) return;
            bool received = false;
            foreach (Component c in m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_Destroyed) continue;
                if (EngineRuntime.SendMessage(mb, methodName, value, hasValue))
                    received = true;
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            bool received = Broadcast(methodName);
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
        }

        bool Broadcast(string methodName)
        {
            if (!activeInHierarchy || m_Destroyed) return false;
            bool received = false;
            foreach (Component c in m_Components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null && !mb.m_Destroyed && EngineRuntime.SendMessage(mb, methodName, null, false))
                    received = true;
            }
            foreach (Transform child in m_Transform.m_Children.ToArray())
                if (child.m_GameObject.Broadcast(methodName))
                    received = true;
            return received;
        }

        // By name among active objects; "/a/b" starts at a scene root, "a/b" at any object named a.
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool fromRoot = name[0] == '/';
            string path = fromRoot ? name.Substring(1) : name;
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            string rest = slash < 0 ? null : path.Substring(slash + 1);
            foreach (GameObject go in EngineRuntime.SceneObjects())
            {
                if (go.name != first) continue;
                if (fromRoot && go.m_Transform.m_Parent != null) continue;
                if (!go.activeInHierarchy) continue;
                if (rest == null) return go;
                Transform t = go.m_Transform.Find(rest);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }
    }
}
