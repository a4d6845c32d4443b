/*
 * Loads an asset bundle from under the persistent data path and hands it to a callback after the
 * load request completes, through a lazily created singleton component whose coroutine does the
 * waiting.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 에셋 번들 로드. A bundle's path is taken under Application.persistentDataPath.
/// </summary>
public class PersistentStore : MonoBehaviour
{
    static PersistentStore s_Instance;

    public static PersistentStore instance
    {
        get
        {
            // The first access creates a GameObject carrying the component.
            if (s_Instance == null)
                s_Instance = new GameObject("PersistentStore").AddComponent<PersistentStore>();
            return s_Instance;
        }
    }

    // 로드가 끝난 프레임에 _cb, 없는 번들은 null.
    public void LoadAssetBundle(string _path, Action<AssetBundle> _cb)
    {
        StartCoroutine(IE_LoadAssetBundle(_path, _cb));
    }

    IEnumerator IE_LoadAssetBundle(string _path, Action<AssetBundle> _cb)
    {
        AssetBundleCreateRequest request = LoadAssetBundleAsync(_path);
        yield return request;
        _cb(request.assetBundle);
    }

    public AssetBundleCreateRequest LoadAssetBundleAsync(string _path)
    {
        // The path is joined by plain concatenation, so _path needs its own leading separator.
        return AssetBundle.LoadFromFileAsync(Application.persistentDataPath + _path);
    }
}
