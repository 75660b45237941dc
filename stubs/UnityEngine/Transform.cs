// Stand-in for the Unity engine (UnityEngine.dll): Transform, the object tree with local and world
// position, rotation and scale. Find/FindChild under a placeholder (missing art) makes a blank child;
// counting a placeholder's children makes those that the scripts above it name by path.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum Space
    {
        World = 0,
        Self = 1
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        bool m_ArtCellsAdded;
        Vector3 m_LocalPosition = Vector3.zero;
        Quaternion m_LocalRotation = Quaternion.identity;
        Vector3 m_LocalScale = Vector3.one;

        protected Transform() { }

        public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
        public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }
        public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }

        public Vector3 localEulerAngles
        {
            get { return m_LocalRotation.eulerAngles; }
            set { m_LocalRotation = Quaternion.Euler(value); }
        }

        public Vector3 position
        {
            get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
            set { m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
            set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
        /// <summary>
        /// Multiplies the parents' scales axis by axis and leaves out their rotations, so under a
        /// rotated parent with uneven scale this gives other values than Unity's lossyScale, which
        /// takes those rotations into account.
        /// </summary>
        public Vector3 lossyScale { get { return m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (t.m_Parent != null) t = t.m_Parent;
                return t;
            }
        }

        internal Vector3 TransformPoint(Vector3 p)
        {
            Vector3 local = m_LocalRotation * Vector3.Scale(m_LocalScale, p) + m_LocalPosition;
            return m_Parent == null ? local : m_Parent.TransformPoint(local);
        }

        public Vector3 InverseTransformPoint(Vector3 position)
        {
            Vector3 p = m_Parent == null ? position : m_Parent.InverseTransformPoint(position);
            p = Quaternion.Inverse(m_LocalRotation) * (p - m_LocalPosition);
            return new Vector3(Div(p.x, m_LocalScale.x), Div(p.y, m_LocalScale.y), Div(p.z, m_LocalScale.z));
        }

        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

        // Setting the parent keeps the world position, rotation and scale, as in the engine.
        public Transform parent
        {
            get { return m_Parent; }
            set
            {
                if (value == m_Parent) return;
                for (Transform t = value; t != null; t = t.m_Parent)
                {
                    if (t == this)
                    {
                        Debug.LogError("Cannot make a transform its own descendant: " + name);
                        return;
                    }
                }
                Vector3 worldPos = position;
                Quaternion worldRot = rotation;
                Vector3 worldScale = lossyScale;
                if (m_Parent != null) m_Parent.m_Children.Remove(this);
                m_Parent = value;
                if (value != null) value.m_Children.Add(this);
                position = worldPos;
                rotation = worldRot;
                Vector3 ps = value == null ? Vector3.one : value.lossyScale;
                m_LocalScale = new Vector3(Div(worldScale.x, ps.x), Div(worldScale.y, ps.y), Div(worldScale.z, ps.z));
                EngineRuntime.UpdateActiveState(m_GameObject);
            }
        }

        /// <summary>
        /// Unlike Unity, where childCount only reports the number, counting here can add children.
        /// On a placeholder, it first adds the art cells. If there are still none, it then adds the
        /// children that the scripts above it name by path. So the first call can return more than
        /// zero where no child existed before.
        /// </summary>
        public int childCount
        {
            get
            {
                AddArtCells();
                if (m_Children.Count == 0 && m_GameObject.m_Placeholder)
                    MakeNamedChildren();
                return m_Children.Count;
            }
        }

        // Missing art that held a row of cells under this object (ArtCells): the placeholder has them,
        // blank and named by their index (or from ArtCells.FirstNames), from the first time the code counts or looks through its children.
        internal void AddArtCells()
        {
            if (!m_GameObject.m_Placeholder || m_ArtCellsAdded) return;
            m_ArtCellsAdded = true;
            string path = ArtPath();
            int count = path != null ? ArtCells.Count(path) : 0;
            while (m_Children.Count < count)
                NewPlaceholderChild((m_Children.Count + ArtCells.First(path)).ToString());
        }

        // This object's path in the missing art it belongs to (asset name first), or null.
        internal string ArtPath()
        {
            string below = "";
            Transform t = this;
            for (; t != null && t.m_GameObject.m_Placeholder && t.m_GameObject.m_ArtName == null; t = t.m_Parent)
                below = "/" + t.name + below;
            return t != null && t.m_GameObject.m_ArtName != null ? t.m_GameObject.m_ArtName + below : null;
        }

        // Missing art holds the children that the scripts on its placeholders above name by path
        // under it (their constant strings, "Toggles/ToggleOnLine/Tip"), in the order they name them.
        void MakeNamedChildren()
        {
            string below = name + "/";
            for (Transform t = m_Parent; t != null && t.m_GameObject.m_Placeholder; below = t.name + "/" + below, t = t.m_Parent)
                foreach (Component c in t.m_GameObject.m_Components.ToArray())
                    for (Type type = c.GetType(); c is MonoBehaviour && type.Assembly != typeof(Object).Assembly; type = type.BaseType)
                        foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            string path = f.IsLiteral ? f.GetRawConstantValue() as string : null;
                            if (path == null || !path.StartsWith(below, StringComparison.Ordinal) || path.Length == below.Length)
                                continue;
                            string part = path.Substring(below.Length).Split('/')[0];
                            if (part.Length > 0 && !m_Children.Exists(child => child.name == part))
                                NewPlaceholderChild(part);
                        }
        }

        public Transform GetChild(int index)
        {
            if (index < 0) throw new UnityException("Transform child out of bounds");
            AddArtCells();
            // A placeholder's children are unknown art: the ones asked for are blank.
            while (index >= m_Children.Count && m_GameObject.m_Placeholder)
                NewPlaceholderChild(m_GameObject.name + "_" + m_Children.Count);
            if (index >= m_Children.Count) throw new UnityException("Transform child out of bounds");
            return m_Children[index];
        }

        Transform NewPlaceholderChild(string childName)
        {
            GameObject go = new GameObject(childName, m_GameObject.m_IsAsset);
            go.m_Placeholder = true;
            go.m_WasActive = m_GameObject.m_WasActive;
            go.layer = m_GameObject.layer;
            go.m_Transform.m_Parent = this;
            m_Children.Add(go.m_Transform);
            string path = go.m_Transform.ArtPath();
            go.m_ActiveSelf = !ArtCells.Inactive.Contains(path);
            EngineRuntime.UpdateActiveState(go);
            if (path != null && ArtCells.StartsOn(path))
            {
                Component toggle = go.AddComponent("UIToggle");
                toggle.GetType().GetField("startsActive").SetValue(toggle, true);
            }
            // One the art held as a toggle of a radio group carries it, asked for or not, before the
            // code's listeners (a click switches the toggle first, then tells them).
            if (path != null && ArtCells.Group(path) != 0)
                go.GetComponent(EngineRuntime.FindType("UIToggle", typeof(Component)));
            if (path != null && ArtCells.Script(path) != null)
                go.AddArtComponent(ArtCells.Script(path));
            if (path != null)
            {
                ArtCells.JoinChange(go, path);
                go.m_Transform.m_LocalPosition = ArtCells.Position(path);
            }
            return go.m_Transform;
        }

        public Transform Find(string name)
        {
            if (name == null) return null;
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                if (part == "..")
                    next = t.m_Parent;
                else
                    foreach (Transform c in t.m_Children)
                        if (c.name == part) { next = c; break; }
                // Unity's Find returns null for a part that is not there. Here, every missing part
                // under a placeholder makes a new blank child, so a longer path makes a whole
                // chain of them. A ".." above the root still ends the search with null.
                if (next == null && t.m_GameObject.m_Placeholder && part != "..")
                    next = t.NewPlaceholderChild(part);
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public Transform FindChild(string name) { return Find(name); }

        public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles, Space.Self); }

        public void Rotate(Vector3 eulerAngles, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulerAngles);
            if (relativeTo == Space.Self)
                m_LocalRotation = m_LocalRotation * q;
            else
                rotation = q * rotation;
        }

        public void Rotate(Vector3 axis, float angle)
        {
            m_LocalRotation = m_LocalRotation * Quaternion.AngleAxis(angle, axis);
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 dir = worldPosition - position;
            if (dir.sqrMagnitude > 0f)
                rotation = Quaternion.LookRotation(dir);
        }

        public IEnumerator GetEnumerator() { AddArtCells(); return new Enumerator(this); }

        sealed class Enumerator : IEnumerator
        {
            readonly Transform m_Outer;
            int m_Index = -1;
            public Enumerator(Transform outer) { m_Outer = outer; }
            public object Current { get { return m_Outer.m_Children[m_Index]; } }
            public bool MoveNext() { return ++m_Index < m_Outer.m_Children.Count; }
            public void Reset() { m_Index = -1; }
        }
    }
}
