// Stand-in for the Unity engine's assets: Resources.Load over the files under Assets/Resources
// (text tables as TextAsset, view files as GameObject templates, blank placeholders for art that
// is not there), TextAsset, Sprite, Texture2D, AudioClip, Material and AssetBundle (a zip whose
// entries are named assets).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly byte[] _bytes;
        public TextAsset(string text) { _bytes = new UTF8Encoding(false).GetBytes(text); }
        internal TextAsset(string name, byte[] bytes) { this.name = name; _bytes = bytes; }
        public byte[] bytes { get { return _bytes; } }
        public string text { get { return new UTF8Encoding(false).GetString(_bytes).TrimStart('\uFEFF'); } }
        public override string ToString() { return text; }
    }

    public class Texture : Object
    {
        /// <summary>
        /// Width and height are always 2 here, and the sized Texture2D constructor ignores its
        /// arguments, where Unity reports each texture's real size.
        /// </summary>
        public virtual int width { get { return 2; } }
        public virtual int height { get { return 2; } }
    }

    public class Texture2D : Texture
    {
        public Texture2D() { }
        public Texture2D(int width, int height) { }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, name = texture == null ? "" : texture.name };
        }
    }

    public class AudioClip : Object
    {
        /// <summary>
        /// Every clip lasts 1 second here, where Unity gives the clip's real length.
        /// </summary>
        public float length { get { return 1f; } }
    }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
        public Color color { get; set; }
        /// <summary>
        /// Only "_Color" is kept, as color, and any other property name is ignored, where Unity
        /// sets whichever named color property is given.
        /// </summary>
        public void SetColor(string property, Color value) { if (property == "_Color") color = value; }
    }

    public static class Resources
    {
        /// <summary>Where the Resources folder lies: Assets/Resources beside the game assembly.</summary>
        public static string Root { get { return Path.Combine(Application.dataPath, "Resources"); } }
        private static readonly Dictionary<string, Object> _cache = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type type)
        {
            string key = path + "|" + type.Name;
            Object o;
            if (_cache.TryGetValue(key, out o) && o) return o;
            // A missing sprite, clip, material or texture, and most untyped paths, yield a blank
            // placeholder from Placeholder, where Unity returns null for an asset it cannot find.
            o = LoadFile(path, type) ?? Placeholder(path, type);
            if (o != null) _cache[key] = o;
            return o;
        }

        private static Object LoadFile(string path, Type type)
        {
            string baseName = Path.Combine(Root, path);
            string name = Path.GetFileName(path);
            if ((type == typeof(Object) || type == typeof(GameObject)) && File.Exists(baseName + ".prefab"))
            {
                return ViewLoader.Load(File.ReadAllText(baseName + ".prefab"), name);
            }
            if (type == typeof(Object) || type == typeof(TextAsset))
            {
                foreach (string ext in new[] { ".xml", ".txt", ".bytes", ".json" })
                {
                    if (File.Exists(baseName + ext)) return new TextAsset(name, File.ReadAllBytes(baseName + ext));
                }
            }
            return null;
        }

        /// <summary>Art is not in the tree: a blank placeholder named after the asset.</summary>
        private static Object Placeholder(string path, Type type)
        {
            string name = Path.GetFileName(path);
            if (type == typeof(Sprite)) return new Sprite { name = name };
            if (type == typeof(AudioClip)) return new AudioClip { name = name };
            if (type == typeof(Material)) return new Material { name = name };
            if (type == typeof(Texture2D) || type == typeof(Texture)) return new Texture2D { name = name };
            // Every view names its clips under Sounds/: an untyped load there is a clip, as in the engine.
            if (type == typeof(Object) && path.StartsWith("Sounds/")) return new AudioClip { name = name };
            if (type == typeof(Object) && !path.StartsWith("Prefabs/") && !path.StartsWith("Config/"))
            {
                return new Texture2D { name = name };
            }
            return null;
        }
    }

    public class AssetBundle : Object
    {
        private readonly Dictionary<string, byte[]> _entries = new Dictionary<string, byte[]>();

        internal static AssetBundle FromBytes(byte[] data)
        {
            AssetBundle b = new AssetBundle();
            using (ZipArchive zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry e in zip.Entries)
                {
                    using (Stream s = e.Open())
                    {
                        MemoryStream m = new MemoryStream();
                        s.CopyTo(m);
                        b._entries[e.FullName] = m.ToArray();
                    }
                }
            }
            return b;
        }

        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            return FromBytes(File.ReadAllBytes(path));
        }

        public Object LoadAsset(string name, Type type)
        {
            byte[] data;
            if (!_entries.TryGetValue(name, out data)) return null;
            if (type == typeof(GameObject)) return ViewLoader.Load(Encoding.UTF8.GetString(data), name);
            return new TextAsset(name, data);
        }
        public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }
        /// <summary>
        /// Does nothing, where Unity frees the bundle and, when the argument is true, also the
        /// objects loaded from it.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { }
    }
}
