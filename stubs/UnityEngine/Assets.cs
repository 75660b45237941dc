// Stand-in for the Unity engine (UnityEngine.dll): assets. Resources.Load reads a text asset from
// <dataPath>/Resources/<path>.txt (or .bytes, .json, .xml, .csv) when the file is there; any other asset
// is missing art and comes back as a blank placeholder: a prefab is a blank GameObject named after the
// asset (it carries the script named like it and whatever script is asked of it, see GameObject.cs), a
// texture, clip or material a blank one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        internal byte[] m_Bytes = new byte[0];

        internal TextAsset() { }

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            m_Bytes = bytes ?? new byte[0];
        }

        public string text { get { return WWW.DecodeText(m_Bytes); } }

        public override string ToString() { return text; }
    }

    public class Texture : Object
    {
        int m_Width;
        int m_Height;

        public Texture() { }

        public virtual int width { get { return m_Width; } set { m_Width = value; } }
        public virtual int height { get { return m_Height; } set { m_Height = value; } }
    }

    public sealed class Texture2D : Texture
    {
        internal Texture2D() { }
    }

    public sealed class Shader : Object
    {
        internal Shader() { }

        // No shaders headless: every name gives a blank one.
        public static Shader Find(string name)
        {
            Shader s = new Shader();
            s.name = name;
            return s;
        }
    }

    public class Material : Object
    {
        Shader m_Shader;
        Texture m_MainTexture;
        Vector2 m_MainTextureOffset;
        Vector2 m_MainTextureScale = new Vector2(1f, 1f);
        int m_RenderQueue = -1;
        readonly Dictionary<string, Vector2> m_Offsets = new Dictionary<string, Vector2>();

        internal Material() { }

        public Shader shader { get { return m_Shader; } set { m_Shader = value; } }
        public Texture mainTexture { get { return m_MainTexture; } set { m_MainTexture = value; } }
        public Vector2 mainTextureOffset { get { return m_MainTextureOffset; } set { m_MainTextureOffset = value; } }
        public Vector2 mainTextureScale { get { return m_MainTextureScale; } set { m_MainTextureScale = value; } }
        public int renderQueue { get { return m_RenderQueue; } set { m_RenderQueue = value; } }

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            if (propertyName == "_MainTex") m_MainTextureOffset = offset;
            else m_Offsets[propertyName] = offset;
        }
    }

    public sealed class AudioClip : Object
    {
        internal AudioClip() { }
    }

    public sealed class AssetBundle : Object
    {
        Object m_MainAsset;

        internal AssetBundle(Object mainAsset) { m_MainAsset = mainAsset; }

        public Object mainAsset { get { return m_MainAsset; } }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects && m_MainAsset != null)
                Object.DestroyImmediate(m_MainAsset);
            m_Destroyed = true;
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();
        static readonly string[] s_TextExtensions = { ".txt", ".bytes", ".json", ".xml", ".csv", ".html", ".htm", ".yaml" };

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null) return null;
            string key = systemTypeInstance.FullName + "|" + path;
            lock (s_Loaded)
            {
                Object found;
                if (s_Loaded.TryGetValue(key, out found) && found != null) return found;
                found = Find(path, systemTypeInstance);
                s_Loaded[key] = found;
                return found;
            }
        }

        static Object Find(string path, Type type)
        {
            string assetName = Path.GetFileName(path.TrimEnd('/'));
            if (type.IsAssignableFrom(typeof(TextAsset)))
            {
                string basePath = Path.Combine(Application.dataPath, "Resources", path);
                foreach (string ext in s_TextExtensions)
                    if (File.Exists(basePath + ext))
                        return new TextAsset(assetName, File.ReadAllBytes(basePath + ext));
            }
            Object placeholder = Placeholder(assetName, type);
            Action<GameObject> fill;
            if (placeholder is GameObject && s_Prefabs.TryGetValue(path, out fill))
                fill((GameObject)placeholder);
            return placeholder;
        }

        internal static readonly Dictionary<string, Action<GameObject>> s_Prefabs = new Dictionary<string, Action<GameObject>>();

        // Missing art: a blank asset of the type asked for, named after it.
        internal static Object Placeholder(string assetName, Type type)
        {
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = new GameObject(assetName, true);
                go.m_Placeholder = true;
                go.m_ArtName = assetName;
                // A prefab named after a script of the game carries it, asked for or not (TeamPanel
                // instantiates TeamPublishPanel and never asks).
                Type script = EngineRuntime.FindType(assetName, typeof(MonoBehaviour));
                if (script != null && !script.IsAbstract)
                    go.GetComponent(script);
                if (ArtCells.Script(assetName) != null)
                    go.AddComponent(ArtCells.Script(assetName));
                // A row the art held as a toggle of a radio group carries it, asked for or not (SoulPanel
                // asks it only of the soul it shows, NoticePanel of the first notice).
                if (ArtCells.Group(assetName) != 0)
                    go.GetComponent(EngineRuntime.FindType("UIToggle", typeof(Component)));
                // One that the hero's walking in tells (OnTriggerEnter) sits on the trigger its prefab
                // held: a box reaching the 2 m within which the game has a hero arrive at its target
                // (MissionTrigger's zone at an NPC).
                if (script != null && script.GetMethod("OnTriggerEnter", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null)
                {
                    BoxCollider zone = go.AddComponent<BoxCollider>();
                    zone.isTrigger = true;
                    zone.size = Vector3.one * 4f;
                }
                if (typeof(Component).IsAssignableFrom(type))
                    return go.GetComponent(type);
                return go;
            }
            if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type) || type == typeof(TextAsset))
                return null;
            Object asset = (Object)Activator.CreateInstance(type, true);
            asset.name = assetName;
            return asset;
        }

        public static ResourceRequest LoadAsync(string path)
        {
            ResourceRequest request = new ResourceRequest();
            request.m_Asset = Load(path);
            request.m_Progress = 1f;
            request.m_IsDone = true;
            return request;
        }

        public static void UnloadAsset(Object assetToUnload) { }

        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            op.m_Progress = 1f;
            op.m_IsDone = true;
            return op;
        }
    }
}
