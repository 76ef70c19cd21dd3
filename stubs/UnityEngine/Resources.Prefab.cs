// Stand-in for Unity's assets read from Assets/Resources: prefab views, shaders, materials, atlases, audio clips, asset bundles, async loads.
/*
 Prefab text format: Assets/Resources/<path>.prefab; Resources.Load("<path>") gives the template, Object.Instantiate copies it.
   # comment; blank lines are skipped
   <node path>[: <Component> <Component> ...]
 - Line "." is the root (it takes the file's name) with the root's components. Other lines are paths below the root,
   parts separated by '/', e.g. "BG/OkBtn: Image Button". A parent that has no line of its own is a plain node.
   Children are in line order.
 - A component is a type name: UnityEngine, UnityEngine.UI, UnityEngine.EventSystems types by short name (Image, Text,
   Button, RectTransform ...), others by full name (SDK.Lib.AuxLevelUserData). RectTransform replaces the node's
   Transform. An unknown name throws, naming the file and line.
 - "!" before a path makes that node inactive in the view, e.g. "!ErrorTips: Text".
 Other files under Assets/Resources (missing art is a blank placeholder file): .mat Material; .shader Shader (first
 line: Shader "Name"); .shadervariants ShaderVariantCollection (one shader name per line); .asset SpriteAtlas (one
 sprite name per line); .ogg/.wav/.mp3 AudioClip; .bytes/.txt/... TextAsset; a folder an AssetBundle.
*/
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    internal static class PrefabText
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void addReaders()
        {
            Resources.addReader(".prefab", (file, type) => type.IsAssignableFrom(typeof(GameObject)) ? build(file) : null);
            // This stub ignores the .mat file's contents and gives an empty Material, where Unity
            // loads the material's shader and properties.
            Resources.addReader(".mat", (file, type) => type.IsAssignableFrom(typeof(Material)) ? new Material() : null);
            Resources.addReader(".shader", (file, type) => type.IsAssignableFrom(typeof(Shader)) ? Shader.read(file) : null);
            Resources.addReader(".shadervariants", (file, type) => type.IsAssignableFrom(typeof(ShaderVariantCollection)) ? new ShaderVariantCollection(lines(file)) : null);
            Resources.addReader(".asset", (file, type) => type.IsAssignableFrom(typeof(U2D.SpriteAtlas)) ? new U2D.SpriteAtlas(lines(file)) : null);
            foreach (string ext in new string[] { ".ogg", ".wav", ".mp3" })
            {
                // Each clip is empty and the file is never read, where Unity decodes the audio
                // into a clip with samples and a length.
                Resources.addReader(ext, (file, type) => type.IsAssignableFrom(typeof(AudioClip)) ? new AudioClip() : null);
            }
        }

        internal static string[] lines(string file)
        {
            return File.ReadAllLines(file).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")).ToArray();
        }

        // 按行建出节点树（资源对象，不进帧循环）
        internal static GameObject build(string file)
        {
            string[] text = File.ReadAllLines(file);
            GameObject root = new GameObject(Path.GetFileNameWithoutExtension(file));
            for (int i = 0; i < text.Length; ++i)
            {
                string line = text[i].Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                bool active = !line.StartsWith("!");
                line = line.TrimStart('!');
                int colon = line.IndexOf(':');
                string path = (colon < 0 ? line : line.Substring(0, colon)).Trim().Trim('/');
                GameObject go = root;
                if (path != "." && path.Length > 0)
                {
                    foreach (string part in path.Split('/'))
                    {
                        Transform child = go.transform.Find(part);
                        if (child == null)
                        {
                            child = new GameObject(part).transform;
                            child.SetParent(go.transform, false);
                        }
                        go = child.gameObject;
                    }
                }
                string[] coms = colon < 0 ? new string[0] : line.Substring(colon + 1).Split(new char[] { ' ', ',', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string com in coms)
                {
                    Type t = findType(com);
                    if (t == null)
                    {
                        throw new FormatException(string.Format("{0}:{1}: unknown component {2}", file, i + 1, com));
                    }
                    go.AddComponent(t);
                }
                go.SetActive(active);
            }
            return root;
        }

        private static Type findType(string name)
        {
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (string ns in new string[] { "", "UnityEngine.", "UnityEngine.UI.", "UnityEngine.EventSystems." })
                {
                    Type t = a.GetType(ns + name);
                    if (t != null && typeof(Component).IsAssignableFrom(t))
                    {
                        return t;
                    }
                }
            }
            return null;
        }
    }

    public partial class Shader : Object
    {
        private static Dictionary<string, Shader> sShaders;
        private static string sShadersRoot;

        internal static Shader read(string file)
        {
            string first = File.ReadAllLines(file).FirstOrDefault(l => l.Trim().StartsWith("Shader")) ?? "";
            int q = first.IndexOf('"');
            Shader shader = new Shader();
            shader.name = q < 0 ? Path.GetFileNameWithoutExtension(file) : first.Substring(q + 1, first.LastIndexOf('"') - q - 1);
            return shader;
        }

        // 在 Assets/Resources 下所有 .shader 文件里按名字找
        public static Shader Find(string name)
        {
            if (sShaders == null || sShadersRoot != Resources.rootPath)
            {
                sShaders = new Dictionary<string, Shader>();
                sShadersRoot = Resources.rootPath;
                if (Resources.rootPath != null)
                {
                    foreach (string file in Directory.GetFiles(Resources.rootPath, "*.shader", SearchOption.AllDirectories))
                    {
                        Shader s = read(file);
                        sShaders[s.name] = s;
                    }
                }
            }
            Shader shader;
            return sShaders.TryGetValue(name, out shader) ? shader : null;
        }
    }

    public sealed partial class ShaderVariantCollection : Object
    {
        private readonly string[] mShaderNames;

        internal ShaderVariantCollection(string[] shaderNames) { mShaderNames = shaderNames; }

        public bool isWarmedUp { get; private set; }

        // 找出所列的每个 Shader，找不到的报错
        public void WarmUp()
        {
            foreach (string name in mShaderNames)
            {
                if (Shader.Find(name) == null)
                {
                    Debug.LogError("ShaderVariantCollection.WarmUp: shader not found: " + name);
                }
            }
            isWarmedUp = true;
        }
    }

    public partial class Sprite : Object { }

    public partial class AudioClip : Object { }

    public partial class AsyncOperation : YieldInstruction
    {
        private readonly int mStartFrame = Time.frameCount;

        // 帧循环里至少过一帧才完成
        public virtual bool isDone { get { return Time.frameCount > mStartFrame; } }
        public override bool keepWaiting { get { return !isDone; } }
    }

    public partial class ResourceRequest : AsyncOperation
    {
        internal string mPath;
        internal Type mType;
        private Object mAsset;

        /// <summary>
        /// Before isDone this stub gives null and loads only on the first read after it, where
        /// Unity's asset, read early, stalls until the load ends and then gives it.
        /// </summary>
        public Object asset { get { return isDone ? (mAsset ??= Resources.Load(mPath, mType)) : null; } }
    }

    public static partial class Resources
    {
        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest { mPath = path, mType = type }; }
    }

    // Assets/Resources 下的一个文件夹；包里资源名为小写的 "assets/resources/<包>/<文件>"
    public partial class AssetBundle : Object
    {
        private string mFolder;

        /// <summary>
        /// The path is taken as a folder under Assets/Resources, not as a bundle file on disk as in
        /// Unity.
        /// </summary>
        public static AssetBundle LoadFromFile(string path)
        {
            string folder = Path.Combine(Resources.rootPath ?? "", path);
            return Directory.Exists(folder) ? new AssetBundle { mFolder = folder, name = Path.GetFileName(path) } : null;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return new AssetBundleCreateRequest { mPath = path }; }

        private string[] files()
        {
            return mFolder == null ? new string[0] : Directory.GetFiles(mFolder, "*", SearchOption.AllDirectories);
        }

        private static string assetName(string file)
        {
            return Path.Combine("Assets", Path.GetRelativePath(Path.GetDirectoryName(Resources.rootPath), file)).Replace('\\', '/').ToLowerInvariant();
        }

        public string[] GetAllAssetNames() { return files().Select(assetName).ToArray(); }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }

        // 按资源名、文件名或不带扩展名的文件名找
        public Object LoadAsset(string name, Type type)
        {
            string key = name.ToLowerInvariant();
            foreach (string file in files())
            {
                string asset = assetName(file);
                string fileName = asset.Substring(asset.LastIndexOf('/') + 1);
                if (asset == key || fileName == key || Path.GetFileNameWithoutExtension(fileName) == key)
                {
                    return Resources.Load(Path.ChangeExtension(Path.GetRelativePath(Resources.rootPath, file), null).Replace('\\', '/'), type);
                }
            }
            return null;
        }

        /// <summary>
        /// This stub only forgets the folder and ignores the argument, where Unity given true also
        /// destroys the objects loaded from the bundle.
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects) { mFolder = null; }
    }

    public partial class AssetBundleCreateRequest : AsyncOperation
    {
        internal string mPath;
        private AssetBundle mBundle;

        /// <summary>
        /// As with ResourceRequest.asset, this gives null before isDone, where Unity stalls until
        /// the bundle is loaded.
        /// </summary>
        public AssetBundle assetBundle { get { return isDone ? (mBundle ??= AssetBundle.LoadFromFile(mPath)) : null; } }
    }
}

namespace UnityEngine.U2D
{
    public partial class SpriteAtlas : Object
    {
        private readonly string[] mSpriteNames;

        internal SpriteAtlas(string[] spriteNames) { mSpriteNames = spriteNames; }

        public Sprite GetSprite(string name)
        {
            return Array.IndexOf(mSpriteNames, name) < 0 ? null : new Sprite { name = name };
        }
    }
}
