// Stands in for Unity's Resources: a prefab is a view description <UnityPlayer.resourcesPath>/<path>.json
// built into a template GameObject (not in the scene, no lifecycle); textures, sprites, atlases and
// materials without a file are blank placeholders; a TextAsset reads <path>.txt or <path>.json; loaded
// without a type, an image <path>.png is a blank Texture2D and a path with no file gives null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static Object Load(string path, Type type)
        {
            string key = path + "|" + type.FullName;
            Object o;
            if (cache.TryGetValue(key, out o)) return o;
            string file = Path.Combine(UnityPlayer.resourcesPath ?? "", path);
            if (type == typeof(TextAsset) || (type == typeof(Object) && !File.Exists(file + ".json")))
            {
                string f = File.Exists(file + ".txt") ? file + ".txt" : File.Exists(file + ".json") ? file + ".json" : null;
                if (f != null) o = new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(f) };
                else if (type == typeof(Object) && File.Exists(file + ".png")) o = new Texture2D { name = Path.GetFileName(path) };
            }
            else if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject tpl = File.Exists(file + ".json") ? Build(path, file + ".json") : null;
                o = (object)tpl == null || !typeof(Component).IsAssignableFrom(type) ? tpl : tpl.GetComponent(type);
            }
            else if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract)
            {
                // Any other concrete asset type, such as a texture or material, is made blank and
                // cached under its last path segment even when no file exists at the path, whereas
                // Unity gives null for a path with no asset.
                o = (Object)Activator.CreateInstance(type, true);
                int slash = path.LastIndexOf('/');
                o.name = path.Substring(slash + 1);
            }
            cache[key] = o;
            return o;
        }

        // ---- view descriptions ----
        static GameObject Build(string path, string file)
        {
            bool prev = Engine.buildingTemplate;
            Engine.buildingTemplate = true;
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file)))
                {
                    List<KeyValuePair<Component, JsonElement>> fill = new List<KeyValuePair<Component, JsonElement>>();
                    GameObject root = Node(doc.RootElement, null, fill, path);
                    cache[path + "|" + typeof(GameObject).FullName] = root;
                    cache[path + "|" + typeof(Object).FullName] = root;
                    foreach (KeyValuePair<Component, JsonElement> f in fill)
                        foreach (JsonProperty p in f.Value.EnumerateObject()) SetMember(f.Key, p, root, path);
                    return root;
                }
            }
            finally { Engine.buildingTemplate = prev; }
        }

        static GameObject Node(JsonElement e, Transform parent, List<KeyValuePair<Component, JsonElement>> fill, string path)
        {
            JsonElement v;
            GameObject go = new GameObject(e.TryGetProperty("name", out v) ? v.GetString() : "GameObject");
            if (e.TryGetProperty("active", out v)) go.activeFlag = v.GetBoolean();
            if ((object)parent != null) go.transform.SetParent(parent, false);
            if (e.TryGetProperty("components", out v))
                foreach (JsonProperty c in v.EnumerateObject())
                {
                    Type t = FindType(c.Name);
                    if (t == null) { Debug.LogWarning("[view] " + path + ": unknown component " + c.Name); continue; }
                    fill.Add(new KeyValuePair<Component, JsonElement>(go.GetComponent(t) ?? go.AddComponent(t), c.Value));
                }
            if (e.TryGetProperty("children", out v))
                foreach (JsonElement c in v.EnumerateArray()) Node(c, go.transform, fill, path);
            return go;
        }

        /// <summary>A Component type by simple or full name, from every loaded assembly.</summary>
        internal static Type FindType(string name)
        {
            Type t;
            if (types.TryGetValue(name, out t)) return t;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!scanned.Add(a)) continue;
                Type[] all;
                try { all = a.GetTypes(); } catch (ReflectionTypeLoadException ex) { all = ex.Types; }
                foreach (Type x in all)
                    if (x != null && typeof(Component).IsAssignableFrom(x) && !x.IsAbstract)
                    {
                        types[x.FullName] = x;
                        if (!types.ContainsKey(x.Name)) types[x.Name] = x;
                    }
            }
            return types.TryGetValue(name, out t) ? t : null;
        }

        static void SetMember(Component c, JsonProperty p, GameObject root, string path)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = c.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(p.Name, flags);
                PropertyInfo pr = f == null ? t.GetProperty(p.Name, flags) : null;
                if (f == null && (pr == null || !pr.CanWrite)) continue;
                try
                {
                    object val = Value(p.Value, f != null ? f.FieldType : pr.PropertyType, root, path);
                    if (f != null) f.SetValue(c, val); else pr.SetValue(c, val);
                }
                catch (Exception ex) { Debug.LogWarning("[view] " + path + ": " + c.GetType().Name + "." + p.Name + ": " + ex.Message); }
                return;
            }
            Debug.LogWarning("[view] " + path + ": " + c.GetType().Name + " has no member " + p.Name);
        }

        static float F(JsonElement a, int i, float def) { return i < a.GetArrayLength() ? a[i].GetSingle() : def; }

        static object Value(JsonElement e, Type t, GameObject root, string path)
        {
            if (e.ValueKind == JsonValueKind.Null) return null;
            if (t == typeof(string)) return e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
            if (t == typeof(bool)) return e.GetBoolean();
            if (t.IsEnum) return e.ValueKind == JsonValueKind.String ? Enum.Parse(t, e.GetString(), true) : Enum.ToObject(t, e.GetInt64());
            if (t.IsPrimitive || t == typeof(decimal)) return Convert.ChangeType(e.GetDouble(), t, CultureInfo.InvariantCulture);
            if (t == typeof(Vector2)) return new Vector2(F(e, 0, 0), F(e, 1, 0));
            if (t == typeof(Vector3)) return new Vector3(F(e, 0, 0), F(e, 1, 0), F(e, 2, 0));
            if (t == typeof(Color)) return new Color(F(e, 0, 0), F(e, 1, 0), F(e, 2, 0), F(e, 3, 1));
            if (t.IsArray)
            {
                Array arr = Array.CreateInstance(t.GetElementType(), e.GetArrayLength());
                for (int i = 0; i < arr.Length; i++) arr.SetValue(Value(e[i], t.GetElementType(), root, path), i);
                return arr;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(t);
                foreach (JsonElement x in e.EnumerateArray()) list.Add(Value(x, t.GetGenericArguments()[0], root, path));
                return list;
            }
            if (typeof(Object).IsAssignableFrom(t)) return Ref(e.GetString(), t, root, path);
            if (t == typeof(object))
                return e.ValueKind == JsonValueKind.String ? e.GetString() : e.ValueKind == JsonValueKind.Number ? (object)e.GetDouble()
                    : e.ValueKind == JsonValueKind.True || e.ValueKind == JsonValueKind.False ? (object)e.GetBoolean() : e.GetRawText();
            throw new NotSupportedException("cannot read a " + t.Name);
        }

        /// <summary>"@path": a Resources template (or asset); "a/b": a child path from the view's root ("" = root).</summary>
        static Object Ref(string s, Type t, GameObject root, string path)
        {
            bool sceneType = t == typeof(Object) || t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t);
            if (s.StartsWith("@") || !sceneType)
            {
                Object o = Load(s.TrimStart('@'), t);
                if ((object)o == null) Debug.LogWarning("[view] " + path + ": no resource " + s);
                return o;
            }
            Transform tr = s == "" ? root.transform : root.transform.Find(s);
            if ((object)tr == null) { Debug.LogWarning("[view] " + path + ": no child " + s); return null; }
            if (t == typeof(Object) || t == typeof(GameObject)) return tr.gameObject;
            Component c = tr.GetComponent(t);
            if ((object)c == null) Debug.LogWarning("[view] " + path + ": " + s + " has no " + t.Name);
            return c;
        }
    }
}
