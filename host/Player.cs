// The Unity player's part for the headless game: it loads the first scene, steps the frames at the
// game's frame rate, and stands in for the screen and the touch input with the commands
//   click PATH      sends OnClick to the GameObject at PATH, as NGUI's UICamera does on a tap (none
//                   to a disabled button), the current touch where the UI camera shows it
//   type PATH TEXT  sets the UIInput at PATH and submits it
//   screen          prints the active UI: each active panel (and the widgets outside any panel),
//                   its labels' text, toggles, sprites and buttons
//   touch PATH      a touch on the world object at PATH (an NPC, a monster, a drop), as the engine
//                   delivers it: Input's touch where the main camera shows it, Physics.Raycast hitting
//                   its collider
//   touch X Z       a touch on the ground at that point of the world (metres)
//   stick X Z SECONDS  the joystick held towards X Z of the ground (east, north) for SECONDS
//   pause / resume  OnApplicationPause(true / false), as the player losing or regaining focus sends
//   wait SECONDS    lets the game run
//   quit
using System;
using System.Collections.Generic;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.IO;
using System.Threading;
using UnityEngine;

namespace Host
{
    public class Player
    {
        readonly TextWriter m_out;

        public Player(TextWriter output)
        {
            m_out = output;
        }

        /// <summary>One frame's time at the game's frame rate (GameManager sets it; 30 until then).</summary>
        public float FrameTime
        {
            get { return Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 30f; }
        }

        public void Start()
        {
            Scenes.Register();
            EngineHost.LoadScene(Scenes.Launch);
        }

        /// <summary>Runs one frame, then sleeps out the rest of its time, so downloads and sockets keep pace.</summary>
        public void Frame()
        {
            Stopwatch watch = Stopwatch.StartNew();
            float dt = FrameTime;
            EngineHost.Step(dt);
            int rest = (int)(dt * 1000f) - (int)watch.ElapsedMilliseconds;
            if (rest > 0)
                Thread.Sleep(rest);
        }

        public void Run(float seconds)
        {
            for (float t = 0f; t < seconds && !EngineHost.QuitRequested; t += FrameTime)
                Frame();
        }

        /// <summary>Runs frames until <paramref name="done"/> holds; false if it does not within <paramref name="seconds"/>.</summary>
        public bool RunUntil(Func<bool> done, float seconds)
        {
            for (float t = 0f; t < seconds && !EngineHost.QuitRequested; t += FrameTime)
            {
                if (done())
                    return true;
                Frame();
            }
            return done();
        }

        /// <summary>
        /// Runs one command line; false once the player should stop. PATH may hold spaces ("/UI Root/..."):
        /// click takes the rest of the line, type the rest up to the space after it (TEXT may hold spaces).
        /// </summary>
        public bool Command(string line)
        {
            line = line.TrimStart();
            int space = line.IndexOf(' ');
            string name = space < 0 ? line.TrimEnd() : line.Substring(0, space);
            // A name may end in a space (ChargeInfoPanel's "A "): click's PATH keeps it.
            string path = space < 0 ? string.Empty : line.Substring(space + 1).TrimStart();
            string rest = path.TrimEnd();
            switch (name)
            {
                case "":
                    return true;
                case "click":
                    {
                        // "click PATH TEXT": PATH a label, the touch on the first printed character of TEXT in it (a link).
                        string text = null;
                        int cut = Find(path) == null ? FirstPathEnd(rest) : -1;
                        UILabel[] labels = cut >= 0 ? Find(rest.Substring(0, cut)).GetComponents<UILabel>() : new UILabel[0];
                        if (labels.Length > 0)
                        {
                            text = rest.Substring(cut + 1);
                            path = rest.Substring(0, cut);
                        }
                        GameObject go = At(path);
                        // As NGUI's camera: a tap reaches a collider that is on (a button whose script is
                        // off still gets it); a disabled button's collider is off: the tap reaches nothing.
                        UIButton[] buttons = go != null ? go.GetComponents<UIButton>() : new UIButton[0];
                        UIImageButton image = go != null ? go.GetComponent<UIImageButton>() : null;
                        Collider[] colliders = go != null ? go.GetComponents<Collider>() : new Collider[0];
                        if (colliders.Length > 0 ? !colliders[0].enabled : (buttons.Length > 0 && !buttons[0].isEnabled) || (image != null && !image.isEnabled))
                            m_out.WriteLine("disabled: " + path);
                        else if (go != null)
                        {
                            // NGUI's raycast hits the object there (lastHit); the touch is where the UI camera shows
                            // that point (panels pick a cell by it).
                            UICamera.lastHit.point = text != null ? PrintedAt(labels[0], text) : go.transform.position;
                            if (UICamera.currentCamera != null)
                                UICamera.currentTouch.pos = UICamera.currentCamera.WorldToScreenPoint(UICamera.lastHit.point);
                            Send(() => UICamera.Notify(go, "OnClick", null));
                        }
                        return true;
                    }
                case "type":
                    {
                        // PATH is the shortest part before a space that names an object; TEXT is the rest.
                        int last = FirstPathEnd(rest);
                        if (last < 0)
                            last = rest.Length; // "type PATH" alone: an empty text
                        GameObject go = last < 0 ? null : At(rest.Substring(0, last));
                        UIInput input = go != null ? go.GetComponent<UIInput>() : null;
                        if (last < 0)
                            m_out.WriteLine("usage: type PATH TEXT");
                        else if (go != null && input == null)
                            m_out.WriteLine("no input at " + rest.Substring(0, last));
                        if (input != null)
                        {
                            Send(() =>
                            {
                                input.value = last < rest.Length ? rest.Substring(last + 1) : string.Empty;
                                input.Submit();
                            });
                        }
                        return true;
                    }
                case "drag":
                    {
                        // As NGUI sends a drag: pressed, dragged (the object or the copy it makes) over TO, released.
                        int cut = FirstPathEnd(rest);
                        GameObject from = cut < 0 ? null : At(rest.Substring(0, cut));
                        GameObject to = cut < 0 ? null : At(rest.Substring(cut + 1));
                        if (cut < 0)
                            m_out.WriteLine("usage: drag FROM TO");
                        else if (from != null && to != null)
                        {
                            Send(() =>
                            {
                                UICamera.currentTouch.pressed = from;
                                UICamera.Notify(from, "OnPress", true);
                                UICamera.Notify(from, "OnDragStart", null);
                                GameObject dragged = UICamera.currentTouch.dragged ?? from;
                                dragged.transform.position = to.transform.position;
                                UICamera.Notify(dragged, "OnDragEnd", null);
                            });
                        }
                        return true;
                    }
                case "touch":
                    Touch(rest);
                    return true;
                case "stick":
                    Stick(rest);
                    return true;
                case "pause":
                    EngineHost.Pause(true);
                    return true;
                case "resume":
                    EngineHost.Pause(false);
                    return true;
                case "screen":
                    Screen();
                    return true;
                case "wait":
                    float seconds;
                    if (float.TryParse(rest, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds))
                        Run(seconds);
                    else
                        m_out.WriteLine("usage: wait SECONDS");
                    return !EngineHost.QuitRequested;
                case "quit":
                    return false;
                default:
                    if (!name.StartsWith("#"))
                        m_out.WriteLine("unknown command: " + name);
                    return true;
            }
        }

        // As in the player, a script's exception on input is logged and the game goes on.
        static void Send(Action input)
        {
            try
            {
                input();
            }
            catch (Exception e)
            {
                Exception inner = e is System.Reflection.TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Debug.LogError("Exception: " + inner);
            }
        }

        // A touch where the main camera shows the point: on the object at PATH (its collider's
        // centre), or with "X Z" on the ground at that point of the world (metres).
        void Touch(string target)
        {
            Vector3 point;
            string[] xz = target.Split(' ');
            float x, z;
            System.Globalization.CultureInfo invariant = System.Globalization.CultureInfo.InvariantCulture;
            if (xz.Length == 2 && float.TryParse(xz[0], System.Globalization.NumberStyles.Float, invariant, out x)
                && float.TryParse(xz[1], System.Globalization.NumberStyles.Float, invariant, out z))
                point = new Vector3(x, 0f, z);
            else
            {
                GameObject go = At(target);
                Collider[] colliders = go != null ? go.GetComponentsInChildren<Collider>() : new Collider[0];
                if (go != null && colliders.Length == 0)
                    m_out.WriteLine("nothing to touch at " + target);
                if (colliders.Length == 0)
                    return;
                point = colliders[0].bounds.center;
            }
            Vector3 screen = Camera.main.WorldToScreenPoint(point);
            if (screen.z < Camera.main.nearClipPlane)
                m_out.WriteLine("not in view: " + target);
            else
                EngineHost.Touch(new Vector2(screen.x, screen.y), 0f);
        }

        // The joystick pushed to its rim towards X Z of the ground (east, north) for SECONDS.
        void Stick(string args)
        {
            string[] a = args.Split(' ');
            float x = 0f, z = 0f, seconds = 0f;
            System.Globalization.CultureInfo invariant = System.Globalization.CultureInfo.InvariantCulture;
            EasyJoystick stick = MainCameraCtrl.G_MoveStick != null ? MainCameraCtrl.G_MoveStick.GetComponent<EasyJoystick>() : null;
            if (a.Length != 3 || !float.TryParse(a[0], System.Globalization.NumberStyles.Float, invariant, out x)
                || !float.TryParse(a[1], System.Globalization.NumberStyles.Float, invariant, out z)
                || !float.TryParse(a[2], System.Globalization.NumberStyles.Float, invariant, out seconds))
                m_out.WriteLine("usage: stick X Z SECONDS");
            else if (stick == null || !stick.gameObject.activeInHierarchy)
                m_out.WriteLine("no joystick");
            else
                EngineHost.Touch(stick.joystickPosition + new Vector2(x, z).normalized * (0.9f * stick.zoneRadius), seconds);
        }

        // The middle of the first character of text that the label prints, in the world (its own point if it holds no text).
        static Vector3 PrintedAt(UILabel label, string text)
        {
            int at = label.text.IndexOf(text, StringComparison.Ordinal);
            List<NGUIText.Glyph> glyphs = new List<NGUIText.Glyph>();
            float width;
            NGUIText.Layout(label.text, label.spacingX, label.fontSize, label.bitmapFont, label.width, glyphs, out width);
            int i = at < 0 ? -1 : glyphs.FindIndex(x => x.index >= at);
            if (i < 0)
                return label.transform.position;
            NGUIText.Glyph g = glyphs[i];
            Vector3 min, max;
            label.GetLocalCorners(out min, out max);
            Vector3 local = new Vector3(min.x + g.x + g.width / 2, max.y - (g.line + 0.5f) * (label.fontSize + label.spacingY), 0f);
            Vector3 scale = label.transform.lossyScale;
            return label.transform.position + new Vector3(scale.x * local.x, scale.y * local.y, 0f);
        }

        // Where the shortest part of the line before a space that names an object ends; -1 if none does.
        static int FirstPathEnd(string line)
        {
            int end = line.IndexOf(' ');
            while (end >= 0 && Find(line.Substring(0, end)) == null)
                end = line.IndexOf(' ', end + 1);
            return end;
        }

        GameObject At(string path)
        {
            GameObject go = Find(path);
            if (go == null)
                m_out.WriteLine("nothing active at " + path);
            return go;
        }

        // The active object at the path, matched name by name from the roots: a name may hold a
        // slash (MissionTitlePanel's "90000 /FunctionBtn"), and nothing is made on the way (a
        // placeholder makes the children it is asked for).
        static GameObject Find(string path)
        {
            GameObject go = null;
            foreach (GameObject root in EngineHost.RootObjects())
                if (go == null && path.StartsWith("/"))
                    go = Under(root.transform, path.Substring(1));
            return go;
        }

        static GameObject Under(Transform t, string path)
        {
            string name = Named(t);
            if (!t.gameObject.activeInHierarchy || !path.StartsWith(name))
                return null;
            if (path == name)
                return t.gameObject;
            if (path[name.Length] != '/')
                return null;
            GameObject found = null;
            for (int i = 0; i < t.childCount && found == null; i++)
                found = Under(t.GetChild(i), path.Substring(name.Length + 1));
            return found;
        }

        /// <summary>
        /// Prints each active panel with its active labels, toggles, sprites and buttons, then the
        /// widgets outside any panel (MiniMapInMain moves its module under the UI camera), each group
        /// headed by the object right under the camera that holds it.
        /// </summary>
        public void Screen()
        {
            System.Collections.Generic.List<Transform> groups = new System.Collections.Generic.List<Transform>();
            foreach (GameObject root in EngineHost.RootObjects())
            {
                if (!root.activeInHierarchy)
                    continue;
                foreach (MonoBehaviour b in root.GetComponentsInChildren<MonoBehaviour>(false))
                {
                    if (IsPanel(b.GetType()))
                        Print("panel ", b.transform);
                    else if (IsWidget(b) && !UnderPanel(b.transform))
                    {
                        Transform group = b.transform;
                        while (group.parent != null && group.parent.gameObject.GetComponents<Camera>().Length == 0)
                            group = group.parent;
                        if (!groups.Contains(group))
                            groups.Add(group);
                    }
                }
            }
            foreach (Transform group in groups)
                Print("ui ", group);
            // What a player sees in the world and may touch: the objects with a collider.
            foreach (GameObject root in EngineHost.RootObjects())
                foreach (Collider c in root.GetComponentsInChildren<Collider>(false))
                    if (c.enabled && !(c is TerrainCollider) && !InUi(c.transform))
                    {
                        Vector3 p = c.transform.position;
                        m_out.WriteLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "object {0} at {1:0.#} {2:0.#}", PathOf(c.transform, null), p.x, p.z));
                    }
            m_out.Flush();
        }

        void Print(string kind, Transform holder)
        {
            m_out.WriteLine(kind + PathOf(holder, null));
            bool panel = kind == "panel ";
            MonoBehaviour[] all = holder.GetComponentsInChildren<MonoBehaviour>(false);
            foreach (MonoBehaviour b in all)
                if (b is UILabel && (panel || !UnderPanel(b.transform)))
                    m_out.WriteLine("  label " + PathOf(b.transform, holder) + ": " + ((UILabel)b).text);
            foreach (MonoBehaviour b in all)
                if (b is UIToggle && (panel || !UnderPanel(b.transform)))
                    m_out.WriteLine("  toggle " + PathOf(b.transform, holder) + ": " + (((UIToggle)b).value ? "on" : "off"));
            foreach (MonoBehaviour b in all)
                if (b is UISprite && (panel || !UnderPanel(b.transform)))
                    m_out.WriteLine("  sprite " + PathOf(b.transform, holder) + ": " + ((UISprite)b).spriteName);
            foreach (MonoBehaviour b in all)
                if (Clickable(b) && (panel || !UnderPanel(b.transform)))
                    m_out.WriteLine("  button " + PathOf(b.transform, holder));
        }

        // What a player can tap: buttons, and objects that listen for a click.
        static bool Clickable(MonoBehaviour b)
        {
            UIEventListener listener = b as UIEventListener;
            return (b is UIButton && ((UIButton)b).isEnabled) || (listener != null && listener.onClick != null && b.gameObject.GetComponents<UIButton>().Length == 0);
        }

        static bool IsWidget(MonoBehaviour b)
        {
            return b is UILabel || b is UIToggle || b is UISprite || Clickable(b);
        }

        static bool InUi(Transform t)
        {
            for (; t != null; t = t.parent)
                if (t.gameObject.GetComponents<UIPanel>().Length > 0)
                    return true;
            return false;
        }

        static bool UnderPanel(Transform t)
        {
            for (; t != null; t = t.parent)
                foreach (MonoBehaviour b in t.gameObject.GetComponents<MonoBehaviour>())
                    if (IsPanel(b.GetType()))
                        return true;
            return false;
        }

        // The game's panels derive from its PanelBase, named as a scene names scripts.
        static bool IsPanel(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
                if (t.Name == "PanelBase")
                    return true;
            return false;
        }

        // A name that an earlier sibling has too gets its place among them: "LineBtn(Clone)#2".
        static string PathOf(Transform t, Transform under)
        {
            string path = Named(t);
            for (Transform p = t.parent; p != null && p != under; p = p.parent)
                path = Named(p) + "/" + path;
            return under == null ? "/" + path : path;
        }

        static string Named(Transform t)
        {
            int n = 1;
            for (int i = 0; t.parent != null && t.parent.GetChild(i) != t; i++)
                if (t.parent.GetChild(i).name == t.name)
                    n++;
            return n == 1 ? t.name : t.name + "#" + n;
        }
    }
}
