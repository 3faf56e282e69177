// Stand-in for the Unity engine (not Unity's code): asset types (audio clip, textures, material,
// sprite, text asset, scriptable object) and Resources.Load over text files and the host's loader.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class Texture : Object
    {
        internal int w, h;

        internal Texture()
        {
        }

        public virtual int width { get { return w; } }

        public virtual int height { get { return h; } }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            w = width;
            h = height;
        }
    }

    public class Material : Object
    {
        internal readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Color color { get; set; } = Color.white;

        public void SetTextureOffset(string name, Vector2 value)
        {
            offsets[name] = value;
        }
    }

    public class Sprite : Object
    {
        internal Texture2D texture;
        internal Rect rect;
        internal Vector2 pivot;

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, pivot = pivot };
        }
    }

    public class TextAsset : Object
    {
        readonly string content;

        public TextAsset(string text)
        {
            content = text;
        }

        public string text { get { return content; } }
    }

    public class ScriptableObject : Object
    {
    }

    public static class Resources
    {
        /// <summary>
        /// This stub finds only cached entries, text files named path plus .txt, or what the host
        /// loader returns, whereas Unity loads any asset type from its Resources folders.
        /// </summary>
        public static Object Load(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            Object found;
            if (Engine.resources.TryGetValue(path, out found)) return found;
            string file = Path.Combine(Engine.ResourcesFolder ?? "", path + ".txt");
            if (File.Exists(file))
            {
                found = new TextAsset(File.ReadAllText(file));
                found.name = path.Substring(path.LastIndexOf('/') + 1);
            }
            else if (Engine.AssetLoader != null)
            {
                Engine.makingAssets++;
                try { found = Engine.AssetLoader(path); }
                finally { Engine.makingAssets--; }
                var go = found as GameObject;
                if ((object)go != null) Engine.MakeAsset(go);
            }
            if ((object)found != null) Engine.resources[path] = found;
            return found;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // This stub frees nothing and returns an operation that is already done, whereas Unity
            // unloads unreferenced assets over later frames.
            return new AsyncOperation { isDone = true, progress = 1f };
        }
    }
}
