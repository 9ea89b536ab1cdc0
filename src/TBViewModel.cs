/*
 * Holds a name-to-GameObject registry for one view. ViewGameObject children fill it, and the
 * indexer reads it by key.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 视图模块
/// </summary>
public class TBViewModel : MonoBehaviour
{
    /// <summary>
    /// 注册的视图gameObject列表
    /// </summary>
    Dictionary<string, GameObject> _RegisterGameObjDict = new Dictionary<string, GameObject>();
    /// <summary>
    /// Exposes the dictionary itself, so callers can check or change entries directly.
    /// </summary>
    public Dictionary<string, GameObject> RegisterGameObjDict
    {
        get
        {
            return _RegisterGameObjDict;
        }
        set
        {
            _RegisterGameObjDict = value;
        }
    }
    /// <summary>
    /// 获得某个视图对象
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public GameObject this[string key]
    {
        // A missing key logs an error naming this object and returns null rather than throwing.
        get
        {
            if (_RegisterGameObjDict.ContainsKey(key))
            {
                return _RegisterGameObjDict[key];
            }
            else
            {
                Debug.LogError(" ViewModel: register key[" + key + "] is null in _RegisterGameObjDict, please check it."
                              + "And gameObject's name is " + gameObject.name);
            }
            return null;
        }
        // Setting adds a new key or overwrites an existing one, so a duplicate key never throws
        // here.
        set
        {
            if (_RegisterGameObjDict.ContainsKey(key))
            {
                _RegisterGameObjDict[key] = value;
            }
            else
            {
                _RegisterGameObjDict.Add(key, value);
            }
        }
    }
}
