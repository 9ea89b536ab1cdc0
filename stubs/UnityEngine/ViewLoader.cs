// Stand-in for the Unity engine's prefab loading: reads a view file (the plain text form of a
// prefab that ../shared/DESIGN.md describes) into an inert GameObject template for Instantiate.
//   name: Component Component(field=value, ...)   two spaces of indent a level, `!` = inactive,
//   a value is a number, true/false, text, @path (an object of the view or its component of the
//   field's type), or a;b;c for a list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public static class ViewLoader
    {
        private static readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();

        public static GameObject Load(string text, string assetName)
        {
            var stack = new List<GameObject>();
            var refs = new List<Action<GameObject>>();
            GameObject root = null;
            foreach (string raw in text.Replace("\r", "").Split('\n'))
            {
                if (raw.Trim().Length == 0 || raw.TrimStart().StartsWith("#")) continue;
                int depth = (raw.Length - raw.TrimStart(' ').Length) / 2;
                string line = raw.Trim();
                bool inactive = line.StartsWith("!");
                if (inactive) line = line.Substring(1);
                int colon = line.IndexOf(':');
                string name = colon < 0 ? line : line.Substring(0, colon).Trim();
                string spec = colon < 0 ? "" : line.Substring(colon + 1);
                GameObject go = new GameObject(name, true, null);
                go._activeSelf = !inactive;
                if (depth == 0)
                {
                    if (root != null) throw new FormatException("view " + assetName + ": a second root " + name);
                    root = go;
                }
                else
                {
                    go.transform.SetParentRaw(stack[depth - 1].transform);
                }
                if (stack.Count > depth) stack.RemoveRange(depth, stack.Count - depth);
                stack.Add(go);
                foreach (string token in SplitTop(spec, ' '))
                {
                    AddComponent(go, token, refs, assetName);
                }
            }
            foreach (var r in refs) r(root);
            return root;
        }

        private static void AddComponent(GameObject go, string token, List<Action<GameObject>> refs, string assetName)
        {
            int paren = token.IndexOf('(');
            string typeName = paren < 0 ? token : token.Substring(0, paren);
            Type type = FindType(typeName);
            if (type == null) throw new FormatException("view " + assetName + ": no component type " + typeName);
            Component c = typeof(Transform).IsAssignableFrom(type) ? go.transform : go.AddComponent(type);
            if (paren < 0) return;
            string args = token.Substring(paren + 1, token.LastIndexOf(')') - paren - 1);
            foreach (string arg in SplitTop(args, ','))
            {
                int eq = arg.IndexOf('=');
                Set(c, arg.Substring(0, eq).Trim(), arg.Substring(eq + 1).Trim(), refs, assetName);
            }
        }

        private static void Set(Component c, string member, string value, List<Action<GameObject>> refs, string assetName)
        {
            for (Type t = c.GetType(); t != null; t = t.BaseType)
            {
                const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                FieldInfo f = t.GetField(member, all);
                PropertyInfo p = f == null ? t.GetProperty(member, all) : null;
                if (f == null && (p == null || !p.CanWrite)) continue;
                Type type = f != null ? f.FieldType : p.PropertyType;
                Action<object> assign = v => { if (f != null) f.SetValue(c, v); else p.SetValue(c, v); };
                if (value.StartsWith("@") || IsObjectList(type) && value.Contains("@"))
                {
                    refs.Add(root => assign(Convert(value, type, root)));
                }
                else
                {
                    assign(Convert(value, type, null));
                }
                return;
            }
            throw new FormatException("view " + assetName + ": " + c.GetType().Name + " has no member " + member);
        }

        private static bool IsObjectList(Type type)
        {
            Type e = ElementType(type);
            return e != null && typeof(Object).IsAssignableFrom(e);
        }

        private static Type ElementType(Type type)
        {
            if (type.IsArray) return type.GetElementType();
            if (type.IsGenericType && typeof(IList).IsAssignableFrom(type)) return type.GetGenericArguments()[0];
            return null;
        }

        private static object Convert(string value, Type type, GameObject root)
        {
            Type e = ElementType(type);
            if (e != null)
            {
                string[] parts = value.Length == 0 ? new string[0] : value.Split(';');
                IList list = type.IsArray ? (IList)Array.CreateInstance(e, parts.Length) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < parts.Length; i++)
                {
                    object v = Convert(parts[i].Trim(), e, root);
                    if (type.IsArray) list[i] = v; else list.Add(v);
                }
                return list;
            }
            if (value.StartsWith("@"))
            {
                string path = value.Substring(1).Trim('/');
                Transform t = path.Length == 0 || path == root.name ? root.transform : root.transform.Find(path);
                if (t == null && path.StartsWith(root.name + "/")) t = root.transform.Find(path.Substring(root.name.Length + 1));
                if (t == null) throw new FormatException("view " + root.name + ": no object " + path);
                if (type == typeof(GameObject)) return t.gameObject;
                return t.gameObject.GetComponent(type);
            }
            if (type == typeof(string)) return value;
            if (typeof(Object).IsAssignableFrom(type)) return Resources.Load(value, type);
            if (type.IsEnum) return Enum.Parse(type, value, true);
            if (type == typeof(Vector3) || type == typeof(Vector2))
            {
                string[] p = value.Split(';');
                var v = new Vector3(float.Parse(p[0], CultureInfo.InvariantCulture), float.Parse(p[1], CultureInfo.InvariantCulture),
                    p.Length > 2 ? float.Parse(p[2], CultureInfo.InvariantCulture) : 0f);
                return type == typeof(Vector2) ? (object)(Vector2)v : v;
            }
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>A component type by its short name: the engine's namespaces first, then any loaded assembly.</summary>
        public static Type FindType(string name)
        {
            Type t;
            if (_types.TryGetValue(name, out t)) return t;
            foreach (string ns in new[] { "UnityEngine.", "UnityEngine.UI.", "UnityEngine.EventSystems.", "" })
            {
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    t = a.GetType(ns + name);
                    if (t != null && typeof(Component).IsAssignableFrom(t)) return _types[name] = t;
                }
            }
            return null;
        }

        private static List<string> SplitTop(string s, char sep)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i <= s.Length; i++)
            {
                if (i < s.Length && s[i] == '(') depth++;
                else if (i < s.Length && s[i] == ')') depth--;
                else if (i == s.Length || (s[i] == sep && depth == 0))
                {
                    string part = s.Substring(start, i - start).Trim();
                    if (part.Length > 0) parts.Add(part);
                    start = i + 1;
                }
            }
            return parts;
        }
    }
}
