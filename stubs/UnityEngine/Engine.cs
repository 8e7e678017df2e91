// Stands in for the Unity player loop: MonoBehaviour messages by reflection (Awake, OnEnable, Start, Update,
// LateUpdate, OnGUI, OnDisable, OnDestroy), coroutines, Invoke, SendMessage, Instantiate as a deep copy,
// deferred Destroy, level loading and the frame clock. All state is static and main-thread only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal class InvokeEntry
    {
        public MonoBehaviour owner; public string method; public Action action; public float at, rate;
    }

    internal static class Engine
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<AsyncOperation> pendingOps = new List<AsyncOperation>();
        internal static string pendingLevel;
        internal static long nextId;
        internal static bool buildingTemplate, inFrame, inEndOfFrame;
        internal static int frame;
        internal static float time, timeScale = 1;
        internal const float Step = 0.05f;

        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();

        // ---- messages ----
        /// <summary>Most derived instance method with that name and at most one parameter (no-parameter one first).</summary>
        internal static MethodInfo Method(Type type, string name)
        {
            Tuple<Type, string> key = Tuple.Create(type, name);
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (Type t = type; m == null && t != null && t != typeof(Behaviour); t = t.BaseType)
                foreach (MethodInfo mi in t.GetMethods(All))
                    if (mi.Name == name && mi.GetParameters().Length <= 1 && !mi.ContainsGenericParameters
                        && (m == null || mi.GetParameters().Length == 0)) m = mi;
            methods[key] = m;
            return m;
        }

        internal static object Call(MonoBehaviour mb, string name, object arg = null, bool hasArg = false)
        {
            MethodInfo m = Method(mb.GetType(), name);
            if (m == null) return null;
            ParameterInfo[] ps = m.GetParameters();
            object[] args = null;
            if (ps.Length == 1)
            {
                Type pt = ps[0].ParameterType;
                if (arg != null && !pt.IsInstanceOfType(arg) && arg is IConvertible)
                    arg = pt.IsEnum ? Enum.ToObject(pt, arg) : Convert.ChangeType(arg, pt);
                args = new object[] { arg };
            }
            try { return m.Invoke(mb, args); }
            catch (TargetInvocationException e) { LogException(e.InnerException, mb, name); }
            catch (Exception e) { LogException(e, mb, name); }
            return null;
        }

        internal static void LogException(Exception e, object where, string method)
        {
            string at = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
            Debug.LogError(e.GetType().Name + ": " + e.Message + " (" + where.GetType().Name + "." + method + ") " + at);
        }

        internal static void Send(GameObject go, string name, object value, bool require)
        {
            if ((object)go == null || !go.activeInHierarchy) return;
            bool got = false;
            foreach (Component c in go.components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if ((object)mb == null || mb.destroyed || Method(mb.GetType(), name) == null) continue;
                got = true;
                Call(mb, name, value, true);
            }
            if (!got && require) Debug.LogError("SendMessage " + name + " has no receiver! (" + go.name + ")");
        }

        // ---- lifecycle ----
        internal static void Activate(MonoBehaviour mb)
        {
            if (mb.destroyed) return;
            if (!mb.awoken)
            {
                mb.awoken = true;
                live.Add(mb);
                Call(mb, "Awake");
            }
            if (mb.enabledFlag && !mb.enableCalled && !mb.destroyed && mb.go.activeInHierarchy) CallEnable(mb);
        }
        internal static void CallEnable(MonoBehaviour mb) { mb.enableCalled = true; Call(mb, "OnEnable"); }
        internal static void CallDisable(MonoBehaviour mb) { mb.enableCalled = false; Call(mb, "OnDisable"); }

        /// <summary>The object just became active (on) or inactive in the hierarchy: tell its subtree.</summary>
        internal static void Propagate(GameObject go, bool on)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (go.activeInHierarchy != on) return;
                MonoBehaviour mb = c as MonoBehaviour;
                if ((object)mb == null || mb.destroyed) continue;
                if (on) Activate(mb);
                else
                {
                    if (mb.enableCalled) CallDisable(mb);
                    StopCoroutines(mb);
                }
            }
            foreach (Transform t in go.tf.children.ToArray())
                if (t.go.activeFlag && !t.go.destroyed) Propagate(t.go, on);
        }

        static bool Runnable(MonoBehaviour mb) { return !mb.destroyed && mb.enabledFlag && mb.awoken && mb.go.activeInHierarchy; }

        // ---- destroy ----
        internal static void Destroy(Object obj)
        {
            if ((object)obj == null || obj.destroyed || pendingDestroy.Contains(obj)) return;
            pendingDestroy.Add(obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            GameObject go = obj as GameObject;
            if ((object)go != null)
            {
                if (go.activeInHierarchy) Propagate(go, false);
                List<GameObject> all = new List<GameObject>();
                Subtree(go, all);
                foreach (GameObject g in all)
                    foreach (Component c in g.components.ToArray())
                        if (c is MonoBehaviour && ((MonoBehaviour)c).awoken && !c.destroyed) Call((MonoBehaviour)c, "OnDestroy");
                if ((object)go.tf.parentTf != null) go.tf.parentTf.children.Remove(go.tf); else roots.Remove(go);
                foreach (GameObject g in all)
                {
                    g.destroyed = true;
                    foreach (Component c in g.components) Forget(c);
                }
                return;
            }
            Component comp = obj as Component;
            if ((object)comp != null && !(comp is Transform))
            {
                MonoBehaviour mb = comp as MonoBehaviour;
                if ((object)mb != null)
                {
                    if (mb.enableCalled) CallDisable(mb);
                    if (mb.awoken) Call(mb, "OnDestroy");
                }
                comp.go.components.Remove(comp);
                Forget(comp);
                return;
            }
            obj.destroyed = true;
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            MonoBehaviour mb = c as MonoBehaviour;
            if ((object)mb == null) return;
            live.Remove(mb);
            StopCoroutines(mb);
            invokes.RemoveAll(i => i.owner == (object)mb);
        }

        internal static void Subtree(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform t in go.tf.children) Subtree(t.go, list);
        }

        // ---- coroutines and invokes ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            if (!owner.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            routines.Add(c);
            Advance(c);
            return c;
        }

        static void StopCoroutines(MonoBehaviour mb)
        {
            foreach (Coroutine c in routines) if (c.owner == (object)mb) c.done = true;
        }

        static void Advance(Coroutine c)
        {
            while (!c.done)
            {
                if (c.stack.Count == 0) { c.done = true; return; }
                IEnumerator e = c.stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { LogException(ex, c.owner, e.GetType().Name); c.done = true; return; }
                if (!more) { c.stack.Pop(); continue; }
                object y = e.Current;
                if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
                c.wait = y;
                c.resumeFrame = y is WaitForEndOfFrame && inFrame && !inEndOfFrame ? frame : frame + 1;
                if (y is WaitForSeconds) c.resumeTime = time + ((WaitForSeconds)y).seconds;
                return;
            }
        }

        static bool Ready(Coroutine c)
        {
            if (c.done || frame < c.resumeFrame) return false;
            object w = c.wait;
            if (w is WaitForSeconds) return time >= c.resumeTime;
            if (w is WWW) return ((WWW)w).isDone;
            if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
            if (w is Coroutine) return ((Coroutine)w).done;
            return true;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in routines.ToArray())
                if ((c.wait is WaitForEndOfFrame) == endOfFrame && Ready(c)) Advance(c);
            routines.RemoveAll(c => c.done);
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, Action action, float delay, float rate)
        {
            invokes.Add(new InvokeEntry { owner = owner, method = method, action = action, at = time + delay, rate = rate });
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry i in invokes.ToArray())
            {
                if (time < i.at || !invokes.Contains(i)) continue;
                if (i.rate >= 0) i.at += Math.Max(i.rate, Step); else invokes.Remove(i);
                if (i.action != null)
                {
                    try { i.action(); } catch (Exception e) { LogException(e, i.action.Target ?? "", i.action.Method.Name); }
                }
                else if ((object)i.owner != null && !i.owner.destroyed)
                {
                    if (Method(i.owner.GetType(), i.method) == null) Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
                    else Call(i.owner, i.method);
                }
            }
        }

        // ---- frame ----
        /// <summary>Start for the behaviours that haven't had it: before a frame's Updates and its input.</summary>
        internal static void StartNew()
        {
            foreach (MonoBehaviour mb in live.ToArray())
                if (!mb.started && Runnable(mb))
                {
                    mb.started = true;
                    IEnumerator r = Call(mb, "Start") as IEnumerator;
                    if (r != null) StartCoroutine(mb, r);
                }
        }

        internal static void Frame()
        {
            inFrame = true;
            frame++;
            time += Time.deltaTime;
            Input.Latch();
            StartNew();
            MonoBehaviour[] snap = live.ToArray();
            foreach (MonoBehaviour mb in snap) if (mb.started && Runnable(mb)) Call(mb, "Update");
            RunInvokes();
            RunCoroutines(false);
            foreach (MonoBehaviour mb in snap) if (mb.started && Runnable(mb)) Call(mb, "LateUpdate");
            foreach (MonoBehaviour mb in live.ToArray()) if (Runnable(mb) && Method(mb.GetType(), "OnGUI") != null) Call(mb, "OnGUI");
            GUI.pendingClick = null;
            inEndOfFrame = true;
            RunCoroutines(true);
            inEndOfFrame = false;
            while (pendingDestroy.Count > 0)
            {
                Object o = pendingDestroy[0];
                pendingDestroy.RemoveAt(0);
                DestroyNow(o);
            }
            if (pendingLevel != null)
            {
                string level = pendingLevel;
                pendingLevel = null;
                LoadLevelNow(level);
                foreach (AsyncOperation op in pendingOps) { op.progress = 1; op.isDone = true; }
                pendingOps.Clear();
            }
            inFrame = false;
        }

        internal static void LoadLevelNow(string name)
        {
            foreach (GameObject go in roots.ToArray()) if (!go.keep) DestroyNow(go);
            Application.loadedLevelName = name;
            Debug.Log("[scene] " + name);
            if (UnityPlayer.sceneHook != null) UnityPlayer.sceneHook(name);
        }

        internal static string LevelName(int index)
        {
            if (index >= 0 && index < UnityPlayer.sceneNames.Count) return UnityPlayer.sceneNames[index];
            Debug.LogError("Level index " + index + " is not in UnityPlayer.sceneNames");
            return null;
        }

        // ---- Instantiate ----
        internal static Object Instantiate(Object original)
        {
            if ((object)original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject ?? (original is Component ? ((Component)original).go : null);
            if ((object)src == null)
            {
                Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", All).Invoke(original, null);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<object, object> map = new Dictionary<object, object>();
            List<Component[]> pairs = new List<Component[]>();
            bool prev = buildingTemplate;
            buildingTemplate = true;
            GameObject root;
            try
            {
                root = CopyTree(src, null, map, pairs);
                foreach (Component[] p in pairs) CopyFields(p[0], p[1], map);
            }
            finally { buildingTemplate = prev; }
            root.name = src.name + "(Clone)";
            List<GameObject> all = new List<GameObject>();
            Subtree(root, all);
            foreach (GameObject g in all) g.template = false;
            roots.Add(root);
            if (root.activeInHierarchy) Propagate(root, true);
            return (Object)map[original];
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<object, object> map, List<Component[]> pairs)
        {
            GameObject g = new GameObject(src.name);
            g.activeFlag = src.activeFlag;
            g.layer = src.layer;
            map[src] = g;
            map[src.tf] = g.tf;
            g.tf.localPosition = src.tf.localPosition;
            g.tf.localRotation = src.tf.localRotation;
            g.tf.localScale = src.tf.localScale;
            if ((object)parent != null) { g.tf.parentTf = parent; parent.children.Add(g.tf); }
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                Component d = (Component)Activator.CreateInstance(c.GetType(), true);
                d.go = g;
                if (c is Behaviour) ((Behaviour)d).enabledFlag = ((Behaviour)c).enabledFlag;
                g.components.Add(d);
                map[c] = d;
                pairs.Add(new[] { c, d });
            }
            foreach (Transform t in src.tf.children) CopyTree(t.go, g.tf, map, pairs);
            return g;
        }

        static readonly object Keep = new object();

        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(All))
                {
                    if (f.IsLiteral) continue;
                    object v = Remap(f.GetValue(src), map);
                    if (v != Keep) f.SetValue(dst, v);
                }
        }

        /// <summary>Unity-serializer-like copy: references into the copied tree point into the copy, arrays and
        /// lists are copied, delegates dropped, other collections keep the copy's own initial value.</summary>
        static object Remap(object v, Dictionary<object, object> map)
        {
            if (v == null || v is string || v.GetType().IsValueType) return v;
            if (v is Delegate) return null;
            object m;
            if (v is Object) return map.TryGetValue(v, out m) ? m : v;
            Array arr = v as Array;
            if (arr != null)
            {
                Array copy = (Array)arr.Clone();
                if (arr.Rank == 1 && !arr.GetType().GetElementType().IsValueType)
                    for (int i = 0; i < arr.Length; i++) copy.SetValue(Remap(arr.GetValue(i), map), i);
                return copy;
            }
            Type vt = v.GetType();
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(vt);
                foreach (object o in (IList)v) list.Add(Remap(o, map));
                return list;
            }
            if (v is IEnumerable) return Keep;
            return v;
        }

        // ---- reset ----
        internal static void Reset()
        {
            foreach (GameObject go in roots.ToArray()) DestroyNow(go);
            roots.Clear(); live.Clear(); routines.Clear(); invokes.Clear(); pendingDestroy.Clear(); pendingOps.Clear();
            pendingLevel = null;
            frame = 0; time = 0; timeScale = 1;
            inFrame = inEndOfFrame = buildingTemplate = false;
        }
    }
}
