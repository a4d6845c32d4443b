using UnityEngine;

/// <summary>
/// 아틀라스 관리. An atlas is the UIAtlas of the prefab "Atlas/" + its type in Resources.
/// </summary>
public class AssetbundleManager
{
    public static readonly AssetbundleManager instance = new AssetbundleManager();

    public UIAtlas GetAtlas(ATLAS_TYPE _type)
    {
        return ((GameObject)Resources.Load("Atlas/" + _type, typeof(GameObject))).GetComponent<UIAtlas>();
    }
}
