// Stand-in for the Unity engine (UnityEngine.dll): the built-in components and services that have
// nothing to do headless (camera, rendering, particles, audio, animation, physics, navigation,
// terrain, immediate-mode GUI, the Android bridge, UI.Text). They keep the values the code sets and
// reads back, and do nothing else. The scene's art (its meshes, colliders, navigation mesh) is
// missing: ray-casts hit nothing, and the ground is open (any point is on the navigation mesh and a
// path is the straight line).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }

    public sealed class Camera : Behaviour
    {
        float m_FarClipPlane = 1000f;
        float m_NearClipPlane = 0.3f;
        int m_CullingMask = -1;
        CameraClearFlags m_ClearFlags = CameraClearFlags.Skybox;
        bool m_Orthographic;
        float m_OrthographicSize = 5f;
        float m_Depth;

        static Camera s_Main;

        Camera() { }

        bool IsMain { get { return this != null && enabled && gameObject.tag == "MainCamera" && gameObject.activeInHierarchy; } }

        // The enabled camera tagged MainCamera. The scene's own camera is part of its missing art: when
        // there is none, a blank one is placed in the scene.
        public static Camera main
        {
            get
            {
                if (s_Main != null && s_Main.IsMain) return s_Main;
                foreach (GameObject go in EngineRuntime.SceneObjects())
                {
                    if (go.tag != "MainCamera" || !go.activeInHierarchy) continue;
                    foreach (Component c in go.m_Components)
                        if (c is Camera && ((Camera)c).IsMain) return s_Main = (Camera)c;
                }
                GameObject blank = new GameObject("Main Camera");
                blank.tag = "MainCamera";
                return s_Main = blank.AddComponent<Camera>();
            }
        }

        public float farClipPlane { get { return m_FarClipPlane; } set { m_FarClipPlane = value; } }
        public float nearClipPlane { get { return m_NearClipPlane; } set { m_NearClipPlane = value; } }
        public int cullingMask { get { return m_CullingMask; } set { m_CullingMask = value; } }
        public CameraClearFlags clearFlags { get { return m_ClearFlags; } set { m_ClearFlags = value; } }
        public bool orthographic { get { return m_Orthographic; } set { m_Orthographic = value; } }
        public float orthographicSize { get { return m_OrthographicSize; } set { m_OrthographicSize = value; } }
        public float depth { get { return m_Depth; } set { m_Depth = value; } }

        // The view is taken as a box of 2 x orthographicSize in height around the camera (the
        // perspective view is flattened to the same box), at the camera's position and rotation.
        float HalfHeight { get { return m_OrthographicSize; } }
        float Aspect { get { return (float)Screen.width / Screen.height; } }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 local = new Vector3(
                (position.x / Screen.width * 2f - 1f) * HalfHeight * Aspect,
                (position.y / Screen.height * 2f - 1f) * HalfHeight,
                position.z);
            return transform.rotation * local + transform.position;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            return new Vector3(
                (local.x / (HalfHeight * Aspect) + 1f) * 0.5f * Screen.width,
                (local.y / HalfHeight + 1f) * 0.5f * Screen.height,
                local.z);
        }

        /// <summary>
        /// The ray always runs along the camera's forward axis from the near plane, so rays from
        /// different pixels are parallel; in Unity a perspective camera's rays fan out from the
        /// camera through each pixel.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 origin = ScreenToWorldPoint(new Vector3(position.x, position.y, m_NearClipPlane));
            return new Ray(origin, transform.forward);
        }
    }

    public class Renderer : Component
    {
        bool m_Enabled = true;
        Material[] m_Materials;

        internal Renderer() { }

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }

        Material[] Materials
        {
            get
            {
                if (m_Materials == null) m_Materials = new Material[] { new Material() };
                return m_Materials;
            }
        }

        /// <summary>
        /// material and sharedMaterial give the very same object here, so a change made through one
        /// shows through the other; in Unity, reading material first clones the shared material for
        /// this renderer alone.
        /// </summary>
        public Material material { get { return Materials[0]; } }
        public Material sharedMaterial { get { return Materials[0]; } }
        public Material[] materials { get { return Materials; } }
    }

    public sealed class TrailRenderer : Renderer
    {
        float m_Time = 5f;

        TrailRenderer() { }

        public float time { get { return m_Time; } set { m_Time = value; } }
    }

    // Nothing to emit headless: a system is stopped as soon as it has played.
    public sealed class ParticleSystem : Component
    {
        bool m_EnableEmission = true;

        ParticleSystem() { }

        public bool enableEmission { get { return m_EnableEmission; } set { m_EnableEmission = value; } }
        public bool isStopped { get { return true; } }
        public void Play() { }
        public void Stop() { }
        public void Clear(bool withChildren) { }
    }

    public sealed class Projector : Behaviour
    {
        Projector() { }
    }

    public sealed class GUITexture : Behaviour
    {
        GUITexture() { }
    }

    // No sound headless: nothing is ever playing.
    public sealed class AudioSource : Behaviour
    {
        AudioClip m_Clip;
        bool m_Loop;
        bool m_Mute;
        float m_Volume = 1f;

        AudioSource() { }

        public AudioClip clip { get { return m_Clip; } set { m_Clip = value; } }
        public bool loop { get { return m_Loop; } set { m_Loop = value; } }
        public bool mute { get { return m_Mute; } set { m_Mute = value; } }
        public float volume { get { return m_Volume; } set { m_Volume = value < 0f ? 0f : value > 1f ? 1f : value; } }
        public bool isPlaying { get { return false; } }
        public void Play() { }
        public void Stop() { }
        public void Pause() { }
    }

    public sealed class AudioListener : Behaviour
    {
        AudioListener() { }
    }

    public sealed class Animator : Behaviour
    {
        readonly Dictionary<int, bool> m_Bools = new Dictionary<int, bool>();
        readonly Dictionary<int, int> m_Ints = new Dictionary<int, int>();
        readonly Dictionary<int, float> m_Floats = new Dictionary<int, float>();
        readonly HashSet<int> m_Triggers = new HashSet<int>();
        string m_State;

        Animator() { }

        // The engine's hash of a parameter or state name: CRC-32 of its UTF-8 bytes.
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in Encoding.UTF8.GetBytes(name ?? string.Empty))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return (int)~crc;
        }

        public void SetBool(string name, bool value) { m_Bools[StringToHash(name)] = value; }
        public void SetBool(int id, bool value) { m_Bools[id] = value; }

        public bool GetBool(int id)
        {
            bool v;
            return m_Bools.TryGetValue(id, out v) && v;
        }

        public void SetInteger(string name, int value) { m_Ints[StringToHash(name)] = value; }
        public void SetFloat(string name, float value) { m_Floats[StringToHash(name)] = value; }
        public void SetTrigger(string name) { m_Triggers.Add(StringToHash(name)); }
        public void Play(string stateName) { m_State = stateName; }
    }

    public enum WrapMode
    {
        Default = 0,
        Once = 1,
        Loop = 2
    }

    public sealed class AnimationState
    {
        string m_Name;

        internal AnimationState() { }

        public string name { get { return m_Name; } set { m_Name = value; } }
    }

    // No clips headless (they are art): nothing plays.
    public sealed class Animation : Behaviour, IEnumerable
    {
        WrapMode m_WrapMode;

        Animation() { }

        public WrapMode wrapMode { get { return m_WrapMode; } set { m_WrapMode = value; } }
        public bool isPlaying { get { return false; } }
        public bool IsPlaying(string name) { return false; }
        public bool Play() { return false; }
        public bool Play(string animation) { return false; }
        public void Stop() { }
        public void Stop(string name) { }
        public IEnumerator GetEnumerator() { return new AnimationState[0].GetEnumerator(); }
    }

    public class Collider : Component
    {
        bool m_Enabled = true;
        bool m_IsTrigger;

        internal Collider() { }

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        public bool isTrigger { get { return m_IsTrigger; } set { m_IsTrigger = value; } }

        /// <summary>
        /// The box is scaled but not turned: its centre follows the rotation, but its extents stay
        /// axis-aligned at the scaled size, while in Unity bounds grow to enclose the rotated
        /// shape.
        /// </summary>
        public Bounds bounds { get { return new Bounds(transform.position + transform.rotation * Vector3.Scale(transform.lossyScale, LocalCenter), Vector3.Scale(transform.lossyScale, LocalSize)); } }

        internal virtual Vector3 LocalSize { get { return Vector3.zero; } }
        internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }

        // Where the ray enters the collider's bounds (a box), as the distance along it.
        internal virtual bool Hit(Ray ray, out float distance)
        {
            Bounds b = bounds;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            distance = 0f;
            for (int axis = 0; axis < 3; axis++)
            {
                float o = Axis(ray.m_Origin, axis), d = Axis(ray.m_Direction, axis);
                float min = Axis(b.center, axis) - Axis(b.extents, axis), max = Axis(b.center, axis) + Axis(b.extents, axis);
                if (Mathf.Abs(d) < 1e-6f)
                {
                    if (o < min || o > max) return false;
                    continue;
                }
                float t1 = (min - o) / d, t2 = (max - o) / d;
                near = Mathf.Max(near, Mathf.Min(t1, t2));
                far = Mathf.Min(far, Mathf.Max(t1, t2));
            }
            // A ray that starts inside the box hits it here at distance 0, whereas Unity's
            // ray-casts do not detect a collider that contains the ray's origin.
            if (far < Mathf.Max(near, 0f)) return false;
            distance = Mathf.Max(near, 0f);
            return true;
        }

        static float Axis(Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }
    }

    public sealed class BoxCollider : Collider
    {
        Vector3 m_Center;
        Vector3 m_Size = Vector3.one;

        BoxCollider() { }

        public Vector3 center { get { return m_Center; } set { m_Center = value; } }
        public Vector3 size { get { return m_Size; } set { m_Size = value; } }

        internal override Vector3 LocalSize { get { return m_Size; } }
        internal override Vector3 LocalCenter { get { return m_Center; } }
    }

    public sealed class CapsuleCollider : Collider
    {
        Vector3 m_Center;
        float m_Height = 2f;
        float m_Radius = 0.5f;
        int m_Direction = 1;

        CapsuleCollider() { }

        public Vector3 center { get { return m_Center; } set { m_Center = value; } }
        public float height { get { return m_Height; } set { m_Height = value; } }
        public float radius { get { return m_Radius; } set { m_Radius = value; } }
        public int direction { get { return m_Direction; } set { m_Direction = value; } }

        /// <summary>
        /// The direction setting is not used: the capsule is always sized as standing along y,
        /// while in Unity a direction of 0 or 2 lays it along x or z.
        /// </summary>
        internal override Vector3 LocalSize { get { return new Vector3(2f * m_Radius, m_Height, 2f * m_Radius); } }
        internal override Vector3 LocalCenter { get { return m_Center; } }
    }

    public class CharacterController : Collider
    {
        Vector3 m_Center;
        float m_Height = 2f;
        float m_Radius = 0.5f;
        float m_SlopeLimit = 45f;
        float m_StepOffset = 0.3f;

        internal CharacterController() { }

        public Vector3 center { get { return m_Center; } set { m_Center = value; } }
        public float height { get { return m_Height; } set { m_Height = value; } }
        public float radius { get { return m_Radius; } set { m_Radius = value; } }
        public float slopeLimit { get { return m_SlopeLimit; } set { m_SlopeLimit = value; } }
        public float stepOffset { get { return m_StepOffset; } set { m_StepOffset = value; } }

        internal override Vector3 LocalSize { get { return new Vector3(2f * m_Radius, m_Height, 2f * m_Radius); } }
        internal override Vector3 LocalCenter { get { return m_Center; } }

        // The motion stops where the controller would meet an active collider that blocks (not a
        // trigger, the ground, another unit's controller or the UI's): the step into it is not taken.
        public void Move(Vector3 motion)
        {
            Vector3 from = transform.position;
            Bounds before = bounds;
            transform.position = from + motion;
            foreach (GameObject go in EngineRuntime.SceneObjects())
                if (go.activeInHierarchy && go.layer != 5 && go.layer != 9)
                    foreach (Component c in go.m_Components)
                    {
                        Collider wall = c as Collider;
                        if (wall != null && !wall.m_Destroyed && wall.enabled && !wall.isTrigger && !(wall is CharacterController)
                            && !(wall is TerrainCollider) && Physics.Meet(wall.bounds, bounds) && !Physics.Meet(wall.bounds, before))
                        {
                            // The whole motion is dropped and nothing is returned; Unity's Move
                            // returns CollisionFlags and slides the controller along what it meets
                            // instead of leaving it where it was.
                            transform.position = from;
                            return;
                        }
                    }
        }
    }

    public sealed class Rigidbody : Component
    {
        bool m_IsKinematic;
        Vector3 m_Velocity;

        Rigidbody() { }

        public bool isKinematic { get { return m_IsKinematic; } set { m_IsKinematic = value; } }
        public Vector3 velocity { get { return m_Velocity; } set { m_Velocity = value; } }
        /// <summary>
        /// The force is ignored, and velocity is never applied to the position, so a body moves
        /// only when the code moves its transform; in Unity a non-kinematic body accelerates from
        /// it.
        /// </summary>
        public void AddForce(Vector3 force) { }
    }

    // Rays meet the active colliders of the scene: each a box (its bounds), a terrain the plane at
    // its height; triggers meet character controllers.
    public static class Physics
    {
        const int DefaultRaycastLayers = ~(1 << 2);

        static HashSet<KeyValuePair<Collider, Collider>> s_Touching = new HashSet<KeyValuePair<Collider, Collider>>();

        // The physics step's trigger messages: a character controller whose bounds come to meet a
        // trigger's, or leave them, and the trigger get OnTriggerEnter / OnTriggerExit.
        internal static void Triggers()
        {
            List<Collider> triggers = new List<Collider>(), movers = new List<Collider>();
            foreach (GameObject go in EngineRuntime.SceneObjects())
                if (go.activeInHierarchy)
                    foreach (Component c in go.m_Components)
                    {
                        Collider collider = c as Collider;
                        if (collider == null || collider.m_Destroyed || !collider.enabled) continue;
                        if (collider.isTrigger) triggers.Add(collider);
                        else if (collider is CharacterController) movers.Add(collider);
                    }
            HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
            foreach (Collider t in triggers)
                foreach (Collider m in movers)
                    if (t.gameObject != m.gameObject && Meet(t.bounds, m.bounds))
                        now.Add(new KeyValuePair<Collider, Collider>(t, m));
            foreach (KeyValuePair<Collider, Collider> p in now)
                if (!s_Touching.Contains(p))
                    Tell(p, "OnTriggerEnter");
            foreach (KeyValuePair<Collider, Collider> p in s_Touching)
                if (!now.Contains(p) && p.Key != null && p.Value != null)
                    Tell(p, "OnTriggerExit");
            s_Touching = now;
        }

        static void Tell(KeyValuePair<Collider, Collider> p, string message)
        {
            p.Key.gameObject.SendMessage(message, p.Value, SendMessageOptions.DontRequireReceiver);
            if (p.Value != null)
                p.Value.gameObject.SendMessage(message, p.Key, SendMessageOptions.DontRequireReceiver);
        }

        internal static bool Meet(Bounds a, Bounds b)
        {
            Vector3 d = a.center - b.center, e = a.extents + b.extents;
            return Mathf.Abs(d.x) <= e.x && Mathf.Abs(d.y) <= e.y && Mathf.Abs(d.z) <= e.z;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers);
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float best = maxDistance;
            foreach (GameObject go in EngineRuntime.SceneObjects())
            {
                if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
                foreach (Component c in go.m_Components)
                {
                    Collider collider = c as Collider;
                    float distance;
                    if (collider == null || collider.m_Destroyed || !collider.enabled || !collider.Hit(ray, out distance) || distance > best) continue;
                    best = distance;
                    hitInfo.m_Point = ray.m_Origin + ray.m_Direction * distance;
                    hitInfo.m_Collider = collider;
                }
            }
            return hitInfo.m_Collider != null;
        }
    }

    public enum NavMeshPathStatus
    {
        PathComplete = 0,
        PathPartial = 1,
        PathInvalid = 2
    }

    public struct NavMeshHit
    {
        Vector3 m_Position;

        public Vector3 position { get { return m_Position; } set { m_Position = value; } }
    }

    public sealed class NavMeshPath
    {
        internal readonly List<Vector3> m_Corners = new List<Vector3>();
        internal NavMeshPathStatus m_Status = NavMeshPathStatus.PathInvalid;

        public NavMeshPath() { }

        public NavMeshPathStatus status { get { return m_Status; } }

        public void ClearCorners()
        {
            m_Corners.Clear();
            m_Status = NavMeshPathStatus.PathInvalid;
        }

        internal void SetStraight(Vector3 from, Vector3 to)
        {
            m_Corners.Clear();
            m_Corners.Add(from);
            m_Corners.Add(to);
            m_Status = NavMeshPathStatus.PathComplete;
        }
    }

    public static class NavMesh
    {
        public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
        {
            hit = new NavMeshHit();
            hit.position = sourcePosition;
            return true;
        }

        public static bool CalculatePath(Vector3 sourcePosition, Vector3 targetPosition, int areaMask, NavMeshPath path)
        {
            path.SetStraight(sourcePosition, targetPosition);
            return true;
        }
    }

    public sealed class NavMeshAgent : Behaviour
    {
        bool m_UpdatePosition = true;
        bool m_UpdateRotation = true;
        float m_AngularSpeed = 120f;
        float m_Speed = 3.5f;
        float m_Radius = 0.5f;
        Vector3 m_Destination;
        bool m_HasPath;
        bool m_Stopped;

        static readonly List<NavMeshAgent> s_Agents = new List<NavMeshAgent>();

        NavMeshAgent() { s_Agents.Add(this); }

        // Each frame an agent on a path walks its transform straight towards the destination at its
        // speed (the ground is open), facing the way it goes; at the destination its path ends.
        internal static void Walk(float dt)
        {
            s_Agents.RemoveAll(a => a.m_Destroyed);
            foreach (NavMeshAgent a in s_Agents.ToArray())
            {
                if (!a.m_HasPath || a.m_Stopped || !a.enabled || !a.gameObject.activeInHierarchy || !a.m_UpdatePosition) continue;
                Vector3 to = a.m_Destination - a.transform.position;
                // The agent moves at full speed from the first frame and stops only at the
                // destination itself, with no acceleration or stopping distance as Unity's agent
                // has. With speed 3.5 and dt 0.02 the step is 0.07, so a destination 0.05 away is
                // reached that frame.
                float step = a.m_Speed * dt;
                if (to.magnitude <= step)
                {
                    a.transform.position = a.m_Destination;
                    a.m_HasPath = false;
                    continue;
                }
                a.transform.position = a.transform.position + to.normalized * step;
                // The facing snaps at once to the direction of travel; angularSpeed is stored but
                // not used, while Unity turns the agent at most that many degrees per second.
                if (a.m_UpdateRotation && (to.x != 0f || to.z != 0f))
                    a.transform.rotation = Quaternion.LookRotation(new Vector3(to.x, 0f, to.z));
            }
        }

        public bool updatePosition { get { return m_UpdatePosition; } set { m_UpdatePosition = value; } }
        public bool updateRotation { get { return m_UpdateRotation; } set { m_UpdateRotation = value; } }
        public float angularSpeed { get { return m_AngularSpeed; } set { m_AngularSpeed = value; } }
        public float speed { get { return m_Speed; } set { m_Speed = value; } }
        public float radius { get { return m_Radius; } set { m_Radius = value; } }
        public Vector3 destination { get { return m_Destination; } set { SetDestination(value); } }

        // The ground is open, so a path, once set, is complete.
        public NavMeshPathStatus pathStatus { get { return m_HasPath ? NavMeshPathStatus.PathComplete : NavMeshPathStatus.PathInvalid; } }

        public bool SetDestination(Vector3 target)
        {
            m_Destination = target;
            m_HasPath = true;
            // Setting a destination clears an earlier Stop here; in Unity a stopped agent stays
            // stopped after SetDestination until it is resumed.
            m_Stopped = false;
            return true;
        }

        public void Stop() { m_Stopped = true; }

        public bool CalculatePath(Vector3 targetPosition, NavMeshPath path)
        {
            path.SetStraight(transform.position, targetPosition);
            return true;
        }
    }

    public sealed class NavMeshObstacle : Behaviour
    {
        bool m_Carving;
        float m_Height = 2f;
        float m_Radius = 0.5f;

        NavMeshObstacle() { }

        public bool carving { get { return m_Carving; } set { m_Carving = value; } }
        public float height { get { return m_Height; } set { m_Height = value; } }
        public float radius { get { return m_Radius; } set { m_Radius = value; } }
    }

    public sealed class TerrainData : Object
    {
        Vector3 m_Size;

        internal TerrainData() { }

        public Vector3 size { get { return m_Size; } set { m_Size = value; } }

        // Flat ground.
        public float GetHeight(int x, int y) { return 0f; }
    }

    public sealed class Terrain : Behaviour
    {
        TerrainData m_TerrainData;

        Terrain() { }

        public TerrainData terrainData { get { return m_TerrainData; } set { m_TerrainData = value; } }
    }

    public sealed class TerrainCollider : Collider
    {
        TerrainData m_TerrainData;

        TerrainCollider() { }

        public TerrainData terrainData { get { return m_TerrainData; } set { m_TerrainData = value; } }

        internal override bool Hit(Ray ray, out float distance)
        {
            distance = 0f;
            if (Mathf.Abs(ray.m_Direction.y) < 1e-6f) return false;
            // The plane has no edge: terrainData's size is not used, so a ray far outside the
            // terrain's area still hits it, unlike a Unity terrain collider, which covers only its
            // own extent.
            distance = (transform.position.y - ray.m_Origin.y) / ray.m_Direction.y;
            return distance >= 0f;
        }
    }

    // Immediate-mode GUI: there is no screen, so no button is ever pressed; fields keep their text.
    public static class GUI
    {
        static GUISkin s_Skin;

        public static GUISkin skin
        {
            get { return s_Skin ?? (s_Skin = new GUISkin()); }
            set { s_Skin = value; }
        }

        public static bool Button(Rect position, string text) { return false; }
        public static void Label(Rect position, string text) { }
        public static string TextField(Rect position, string text) { return text; }
        public static string TextArea(Rect position, string text) { return text; }
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) { return value; }
    }

    public sealed class GUILayoutOption
    {
        internal GUILayoutOption() { }
    }

    public static class GUILayout
    {
        public static bool Button(string text, params GUILayoutOption[] options) { return false; }
        public static void Label(string text, params GUILayoutOption[] options) { }
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
        public static void EndScrollView() { }
    }

    public sealed class GUISkin : Object
    {
        GUIStyle m_Label = new GUIStyle();

        internal GUISkin() { }

        public GUIStyle label { get { return m_Label; } set { m_Label = value; } }
    }

    public sealed class GUIStyle
    {
        GUIStyleState m_Normal = new GUIStyleState();
        int m_FontSize;

        internal GUIStyle() { }

        public GUIStyleState normal { get { return m_Normal; } set { m_Normal = value; } }
        public int fontSize { get { return m_FontSize; } set { m_FontSize = value; } }
    }

    public sealed class GUIStyleState
    {
        Color m_TextColor = Color.black;

        internal GUIStyleState() { }

        public Color textColor { get { return m_TextColor; } set { m_TextColor = value; } }
    }

    // The Android bridge: there is no Java VM on the desktop. Calls are logged and do nothing (a local
    // notification set or cancelled); a call that returns an object gives an empty bridge object, any
    // other value its default.
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { }

        internal AndroidJavaObject() { }

        static T Nothing<T>()
        {
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject();
            return default(T);
        }

        public void Call(string methodName, params object[] args) { Logged(methodName, args); }
        public ReturnType Call<ReturnType>(string methodName, params object[] args) { Logged(methodName, args); return Nothing<ReturnType>(); }

        static void Logged(string methodName, object[] args)
        {
            Debug.Log("[Android] " + methodName + "(" + string.Join(", ", args) + ")");
        }
        public void CallStatic(string methodName, params object[] args) { Logged(methodName, args); }
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { return Nothing<ReturnType>(); }
        public FieldType GetStatic<FieldType>(string fieldName) { return Nothing<FieldType>(); }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        string m_Text = string.Empty;

        public virtual string text { get { return m_Text; } set { m_Text = value ?? string.Empty; } }
    }
}
