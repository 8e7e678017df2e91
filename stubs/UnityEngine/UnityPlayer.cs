// The host's side of the Unity stand-in (not a Unity API): paths, the scene hook, the frame clock and the
// typed commands that stand in for touch and screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class UnityPlayer
    {
        /// <summary>Folder holding the Resources files: Resources.Load("a/b") reads &lt;resourcesPath&gt;/a/b.json.</summary>
        public static string resourcesPath = "Resources";
        /// <summary>Builds the named scene's root objects; called after a level load destroyed the old ones.</summary>
        public static Action<string> sceneHook;
        /// <summary>Scene names by build index, for Application.LoadLevel(int).</summary>
        public static List<string> sceneNames = new List<string>();
        /// <summary>Set by Application.Quit and the "quit" command.</summary>
        public static bool quitRequested;
        /// <summary>The phone's screen in pixels (Screen.width/height); Reset puts back 960x640.</summary>
        public static int screenWidth = 960, screenHeight = 640;

        /// <summary>Loads a level now (as Application.LoadLevel does at the end of a frame).</summary>
        public static void LoadScene(string name) { Engine.LoadLevelNow(name); }
        public static void Frame() { Engine.Frame(); }
        public static void Frames(int n) { for (int i = 0; i < n; i++) Engine.Frame(); }
        /// <summary>Runs frames until that much game time (Time.time) passed; at most 20 times the frames at timeScale 1.</summary>
        public static void Wait(float seconds)
        {
            float end = Engine.time + seconds - 1e-4f;
            int max = 20 * (int)Math.Ceiling(seconds / Engine.Step);
            for (int i = 0; i < max && Engine.time < end; i++) Engine.Frame();
        }

        /// <summary>Destroys every object (DontDestroyOnLoad ones too) and clears caches, queues and time.</summary>
        public static void Reset()
        {
            Engine.Reset();
            Resources.cache.Clear();
            Input.Clear();
            PlayerPrefs.Forget();
            GUI.pendingClick = null;
            Application.loadedLevelName = "";
            UICamera.currentTouch = new UICamera.MouseOrTouch();
            quitRequested = false;
            screenWidth = 960;
            screenHeight = 640;
        }

        /// <summary>Runs one typed command, then one frame. Returns text to print ("" for most commands).</summary>
        public static string Command(string line)
        {
            line = (line ?? "").Trim();
            int sp = line.IndexOf(' ');
            string verb = sp < 0 ? line : line.Substring(0, sp);
            string rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            string name = rest, arg = "";
            if (rest.StartsWith("\""))
            {
                int q = rest.IndexOf('"', 1);
                if (q > 0) { name = rest.Substring(1, q - 1); arg = rest.Substring(q + 1).Trim(); }
            }
            else if (rest.IndexOf(' ') > 0) { name = rest.Substring(0, rest.IndexOf(' ')); arg = rest.Substring(name.Length + 1).Trim(); }
            string result = "";
            GameObject go;
            // Input comes in a frame's Update, after the Start of what the last frame made.
            if (verb == "click" || verb == "type" || verb == "press" || verb == "drag") Engine.StartNew();
            switch (verb)
            {
                case "": return "";
                case "quit": quitRequested = true; return "";
                case "show": return Show();
                case "wait":
                    float s;
                    if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out s)) return "usage: wait SECONDS";
                    Wait(s);
                    return "";
                case "key":
                    KeyCode k;
                    string kn = rest.Length == 1 && char.IsDigit(rest[0]) ? "Alpha" + rest : rest;
                    if (kn == "" || char.IsDigit(kn[0]) || !Enum.TryParse(kn, true, out k)) return "unknown key: " + rest;
                    Input.queuedKeys.Add(k);
                    break;
                case "click":
                    go = Find(rest.Trim('"'));
                    if ((object)go == null)
                    {
                        if (!Engine.live.Any(m => m.go.activeInHierarchy && Engine.Method(m.GetType(), "OnGUI") != null)) return "no object: " + rest;
                        GUI.pendingClick = rest;
                        break;
                    }
                    BoxCollider box = go.GetComponent<BoxCollider>();
                    if ((object)box != null && !box.enabled) return "not clickable: " + rest;
                    UIEventListener l = go.GetComponent<UIEventListener>();
                    if ((object)l != null && l.onClick != null) Fire(() => l.onClick(go));
                    Engine.Send(go, "OnClick", null, false);
                    break;
                case "type":
                    go = Find(name);
                    UIInput input = (object)go == null ? null : go.GetComponent<UIInput>();
                    if ((object)input == null) return (object)go == null ? "no object: " + name : "no input: " + name;
                    if (arg.Length > 1 && arg.StartsWith("\"") && arg.EndsWith("\"")) arg = arg.Substring(1, arg.Length - 2);
                    if (input.maxChars > 0 && arg.Length > input.maxChars) arg = arg.Substring(0, input.maxChars);
                    input.value = arg;
                    UIEventListener il = go.GetComponent<UIEventListener>();
                    if ((object)il != null && il.onInput != null) Fire(() => il.onInput(go, arg));
                    break;
                case "press":
                case "drag":
                    go = Find(verb == "press" ? rest.Trim('"') : name);
                    if ((object)go == null) return "no object: " + (verb == "press" ? rest : name);
                    result = Press(go, verb == "drag" ? arg : null);
                    if (result != "") return result;
                    break;
                default:
                    return "unknown command: " + verb + " (click NAME, type NAME TEXT, press NAME, drag NAME DX DY, key KEY, wait SECONDS, show, quit)";
            }
            Engine.Frame();
            return result;
        }

        static void Fire(Action a)
        {
            try { a(); } catch (Exception e) { Engine.LogException(e, a.Target ?? "", "handler"); }
        }

        /// <summary>Press at the object's screen point; for a drag, move by DX DY (or onto a TARGET object), then release.
        /// The events go to the nearest UIEventListener on the object or its parents.</summary>
        static string Press(GameObject go, string drag)
        {
            UIEventListener l = null;
            for (Transform t = go.transform; (object)t != null && (object)l == null; t = t.parent) l = t.GetComponent<UIEventListener>();
            if ((object)l == null) return "no listener: " + go.name;
            GameObject lgo = l.gameObject;
            Vector2 start = ScreenPoint(go), delta = Vector2.zero;
            if (drag != null)
            {
                string[] p = drag.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                float dx, dy;
                if (p.Length == 2 && float.TryParse(p[0], NumberStyles.Float, CultureInfo.InvariantCulture, out dx)
                    && float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out dy)) delta = new Vector2(dx, dy);
                else if (p.Length == 1 && (object)Find(p[0].Trim('"')) != null) delta = ScreenPoint(Find(p[0].Trim('"'))) - start;
                else return "usage: drag NAME DX DY | drag NAME TARGET";
            }
            UICamera.currentTouch.pos = start;
            UICamera.currentTouch.delta = Vector2.zero;
            Input.queuedTouches.Add(new Touch { phase = TouchPhase.Began, position = start, deltaPosition = delta });
            if (l.onPress != null) Fire(() => l.onPress(lgo, true));
            Engine.Send(lgo, "OnPress", true, false);
            if (drag != null)
            {
                UICamera.currentTouch.pos = start + delta;
                UICamera.currentTouch.delta = delta;
                if (l.onDrag != null) Fire(() => l.onDrag(lgo, delta));
                Engine.Send(lgo, "OnDrag", delta, false);
            }
            if (l.onPress != null) Fire(() => l.onPress(lgo, false));
            Engine.Send(lgo, "OnPress", false, false);
            return "";
        }

        static Vector2 ScreenPoint(GameObject go)
        {
            Vector3 p = go.transform.position;
            return new Vector2(p.x + Screen.width / 2f, p.y + Screen.height / 2f);
        }

        static void Walk(Action<GameObject, int> f)
        {
            Action<GameObject, int> rec = null;
            rec = (g, d) => { f(g, d); foreach (Transform t in g.transform.children.ToArray()) rec(t.gameObject, d + 1); };
            foreach (GameObject r in Engine.roots.ToArray()) rec(r, 0);
        }

        static string PathOf(GameObject g)
        {
            return (object)g.transform.parent == null ? g.name : PathOf(g.transform.parent.gameObject) + "/" + g.name;
        }

        /// <summary>The active object with that name (or "(Clone)"-less name, or ending in that a/b path); if several,
        /// the last created. "NAME#n" picks the n-th (from 1) in creation order.</summary>
        internal static GameObject Find(string name)
        {
            int nth = 0, hash = name.LastIndexOf('#');
            if (hash > 0 && int.TryParse(name.Substring(hash + 1), out nth)) name = name.Substring(0, hash); else nth = 0;
            List<GameObject> found = new List<GameObject>();
            Walk((g, d) =>
            {
                if (!g.activeInHierarchy) return;
                string n = g.name.EndsWith("(Clone)") ? g.name.Substring(0, g.name.Length - 7) : g.name;
                if (g.name == name || n == name || (name.Contains("/") && ("/" + PathOf(g)).EndsWith("/" + name))) found.Add(g);
            });
            found.Sort((a, b) => a.id.CompareTo(b.id));
            if (nth > 0) return nth <= found.Count ? found[nth - 1] : null;
            return found.Count > 0 ? found[found.Count - 1] : null;
        }

        /// <summary>A line per active object with a UILabel, UIInput or UISprite, indented by depth.</summary>
        static string Show()
        {
            StringBuilder sb = new StringBuilder();
            Walk((g, d) =>
            {
                if (!g.activeInHierarchy) return;
                UIInput i = g.GetComponent<UIInput>(); UILabel l = g.GetComponent<UILabel>(); UISprite s = g.GetComponent<UISprite>();
                string what = (object)i != null ? "input \"" + Esc(i.value) + "\"" : (object)l != null ? "\"" + Esc(l.text) + "\""
                    : (object)s != null ? "sprite " + s.spriteName : null;
                if (what != null) sb.Append(' ', 2 * d).Append(g.name).Append(' ').Append(what).Append('\n');
            });
            return sb.ToString().TrimEnd('\n');
        }

        static string Esc(string s) { return (s ?? "").Replace("\n", "\\n").Replace("\r", ""); }
    }
}
