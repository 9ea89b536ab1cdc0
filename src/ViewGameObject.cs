/*
 * During Awake, registers its GameObject in a TBViewModel under RegisterKey. It uses the assigned
 * Container, or else the nearest ancestor that carries a TBViewModel.
 */
using UnityEngine;
/// <summary>
/// 视图模型中的game object对象添加此脚本 将生成的gameObject传入到ViewModel对的_RegisterGameObject中
/// 通过定义的Key来访问
/// </summary>
public class ViewGameObject : MonoBehaviour {
    public TBViewModel Container;
    public string RegisterKey;
    // Use this for initialization
    void Awake()
    {
        if (Container == null)
        {
            for (Transform tran = this.transform.parent; tran != null; tran = tran.transform.parent)
            {
                Container = tran.GetComponent<TBViewModel>();
                if (Container != null)
                {
                    break;
                }
            }
        }
        // An empty key registers nothing. A key already present logs an error and keeps the first
        // object. Because this runs in Awake, entries exist before the view's TBUI.Start calls
        // InitUI.
        if (!string.IsNullOrEmpty(RegisterKey))
        {
            if (!Container.RegisterGameObjDict.ContainsKey(RegisterKey))
            {
                Container[RegisterKey] = this.gameObject;

            }
            else
            {
                Debug.LogError("已包含该Key的对象:" + RegisterKey + ", 对象名称:" + gameObject.name);
            }
        }

    }
}
