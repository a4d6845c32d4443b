using System;
using System.Globalization;
using Newtonsoft.Json;
using UnityEngine;

public static class STUtil
{
    /// <summary>
    /// Clones _obj under _parent with the given local pose.
    /// </summary>
    public static GameObject Instantiate(UnityEngine.Object _obj, Vector3 _pos, Quaternion _rot, Vector3 _scale, Transform _parent)
    {
        UnityEngine.Object clone = UnityEngine.Object.Instantiate(_obj);
        GameObject go = clone as GameObject ?? ((Component)clone).gameObject;
        SetPose(go.transform, _pos, _rot, _scale, _parent);
        return go;
    }

    /// <summary>
    /// Loads _path + _name from Resources as ResourceHandler.GetObject does, a clone named _name
    /// when _bIsInstantiate is set, places it under _parent and hands it to _cb; null when missing.
    /// </summary>
    public static void Instantiate(string _path, string _name, bool _bIsInstantiate, Vector3 _pos, Quaternion _rot, Vector3 _scale, Transform _parent, Action<GameObject> _cb)
    {
        GameObject go = Resources.Load(_path + _name, typeof(GameObject)) as GameObject;
        if (go == null)
        {
            Debug.LogError("[STUtil | Instantiate] Path : " + _path + " Name : " + _name);
        }
        else
        {
            if (_bIsInstantiate)
            {
                go = UnityEngine.Object.Instantiate(go);
                go.name = _name;
            }
            SetPose(go.transform, _pos, _rot, _scale, _parent);
        }
        _cb(go);
    }

    static void SetPose(Transform _tr, Vector3 _pos, Quaternion _rot, Vector3 _scale, Transform _parent)
    {
        _tr.SetParent(_parent);
        _tr.localPosition = _pos;
        _tr.localRotation = _rot;
        _tr.localScale = _scale;
    }

    public static T ToObject<T>(string _json)
    {
        return JsonConvert.DeserializeObject<T>(_json);
    }

    // 천 단위 구분 기호. "1234567" -> "1,234,567"
    public static string ConvertToPriceMark(string _value)
    {
        return long.Parse(_value).ToString("#,0", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The first transform named _name below _tr, depth first; null when there is none.
    /// </summary>
    public static Transform FindChildRecursively(Transform _tr, string _name)
    {
        for (int i = 0; i < _tr.childCount; ++i)
        {
            Transform child = _tr.GetChild(i);
            if (child.name == _name)
                return child;
            Transform found = FindChildRecursively(child, _name);
            if (found != null)
                return found;
        }
        return null;
    }
}
