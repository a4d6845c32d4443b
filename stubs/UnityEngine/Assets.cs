// Stand-in for the Unity engine, which does not run here: assets read from files. Resources is
// the folder "Resources" beside the program; an asset bundle is a folder. An asset is a file
// named after it: a ".prefab" file names the components of a GameObject, one a line, by full
// type name; any other file is a texture.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath => Path.Combine(AppContext.BaseDirectory, "PersistentData");
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        /// <summary>The loaded asset is shared: every call for a path gives the same object.</summary>
        public static Object Load(string path) => Load(path, typeof(Object));

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (!s_Loaded.TryGetValue(path, out Object asset))
            {
                asset = Asset.Read(Path.Combine(AppContext.BaseDirectory, "Resources"), path);
                if (asset != null)
                    s_Loaded[path] = asset;
            }
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }
    }

    public class AssetBundle : Object
    {
        string m_strFolder;

        AssetBundle(string folder) => m_strFolder = folder;

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            return new AssetBundleCreateRequest(Directory.Exists(path) ? new AssetBundle(path) : null);
        }

        public T LoadAsset<T>(string name) where T : Object => m_strFolder == null ? null : Asset.Read(m_strFolder, name) as T;

        public void Unload(bool unloadAllLoadedObjects) => m_strFolder = null;
    }

    /// <summary>Done on the frame after the load was asked for.</summary>
    public class AssetBundleCreateRequest
    {
        readonly int m_iFrame = Time.frameCount;

        internal AssetBundleCreateRequest(AssetBundle bundle) => assetBundle = bundle;

        public AssetBundle assetBundle { get; }
        public bool isDone => Time.frameCount > m_iFrame;
    }

    public class Texture : Object
    {
    }

    public class AudioSource : Component
    {
    }

    public class MeshRenderer : Component
    {
    }

    public class MeshFilter : Component
    {
    }

    static class Asset
    {
        internal static Object Read(string folder, string path)
        {
            string dir = Path.Combine(folder, Path.GetDirectoryName(path));
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null)
                return null;
            string name = Path.GetFileName(path);
            if (Path.GetExtension(file) != ".prefab")
                return new Texture { name = name };
            var go = new GameObject(name);
            foreach (string line in File.ReadAllLines(file).Where(l => l.Trim().Length > 0))
                go.AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(line.Trim())).First(t => t != null));
            return go;
        }
    }
}
