/*
 * A singleton that opens and closes screens by UIKeys. AddUI registers each key's prefab path and
 * optional TBUI script name. Open either reactivates the cached panel or loads the prefab through
 * LoadManager and instantiates it under UIRoot. Close deactivates the panel, after its out
 * animation when it has one. OpeningDepthList holds the sort order of every open screen, so each
 * new one is placed two above the highest other. UIRoot must be set before the first load, and
 * AddUI must run before Open for a key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Tools;
using UnityEngine;
using DelayDo = Assets.Scripts.Tools.DelayDo;
public class UIManager
{
    public const string AnimationStateInNameTril = "_in";
    public const string AnimationStateOutNameTril = "_out";

    public Transform UIRoot;

    private Dictionary<UIKeys, UIParams> UIList = new Dictionary<UIKeys, UIParams>();
    public Dictionary<UIKeys, GameObject> PanelList = new Dictionary<UIKeys, GameObject>();
    public Dictionary<UIKeys, int> OpeningDepthList = new Dictionary<UIKeys, int>();

    public const int PopLayer = 100;
    static UIManager _ins;
    public static UIManager Ins
    {
        get
        {
            if (_ins == null)
            {
                _ins = new UIManager();
            }
            return _ins;
        }
    }


    public void AddUI(UIKeys key, UIParams param)
    {
        if (UIList.ContainsKey(key))
        {
            Debug.LogError("UIManager.AddUI Failed , the same key = " + key + " exists");
        }
        else
        {
            UIList.Add(key, param);
        }
    }
    public GameObject Open(UIKeys uiKey, object param = null)
    {
       // With no other screen open, a new one gets 102; with another at 104, it gets 106. A screen
       // already open above all others keeps its order. For example, its own 108 against another
       // at 104 stays 108.
       Action<GameObject> doDepth =delegate(GameObject ui)
        {
            //是弹出层的时候，在所有弹出中排个序
            int mLayer = PopLayer;
            bool foundSame = false;
            foreach (KeyValuePair<UIKeys, int> kvp in OpeningDepthList)
            {
                if (mLayer < kvp.Value && uiKey != kvp.Key)
                {
                    mLayer = kvp.Value;
                }
            }
            if (OpeningDepthList.ContainsKey(uiKey) &&
                mLayer < OpeningDepthList[uiKey])
            {
                mLayer = OpeningDepthList[uiKey];
                foundSame = true;
            }

            UIDepth ud = ui.GetComponent<UIDepth>();
            if (ud == null)
            {
                ud = ui.AddComponent<UIDepth>();
            }
            ud.order = foundSame ? mLayer : mLayer + 2;
            Debug.Log("UIName" + uiKey +"Layer:"+ud.order);
            ud.isUI = true;
            ud.RefreshLayout();

            if (OpeningDepthList.ContainsKey(uiKey))
            {
                OpeningDepthList[uiKey] = ud.order;
            }
            else
            {
                OpeningDepthList.Add(uiKey, ud.order);
            }
        };
        // A cached panel is reused. TipsUI is deactivated first so the SetActive(true) below fires
        // OnEnable again and refreshes it.
        if (PanelList.ContainsKey(uiKey))
        {
            if (uiKey==UIKeys.TipsUI)
            {
                PanelList[uiKey].SetActive(false);
            }
            string scriptName = UIList[uiKey].ScriptName;
            if (!string.IsNullOrEmpty(scriptName))
            {
                TBUI tc = PanelList[uiKey].GetComponent<TBUI>();
                tc.Show(param);
            }
            doDepth(PanelList[uiKey]);
            PanelList[uiKey].SetActive(true);

        }
        else
        {
            // The code after this branch reads PanelList[uiKey], so it relies on Load having run
            // this callback before returning.
            LoadManager.LoadFinishCallBack back = delegate(UnityEngine.Object prefab)
            {
                GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;

                go.transform.parent = UIRoot;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = Vector3.one;

                string scriptName = UIList[uiKey].ScriptName;
                if (!string.IsNullOrEmpty(scriptName))
                {
                    // The script is added by name and cast to TBUI. Show runs before the
                    // component's Start, so Param is already set when InitUI runs.
                    TBUI tc = go.AddTBComponent(scriptName) as TBUI;
                    tc.Show(param);
                }
                PanelList.Add(uiKey, go);
                doDepth(PanelList[uiKey]);
                go.SetActive(true);
            };
            if (UIList.ContainsKey(uiKey))
            {
                LoadManager.Ins.Load(UIList[uiKey].Path, UIList[uiKey].PrefabName, back);
            }
            else
            {
                Debug.LogError("UIManager.Open Failed , Can`t find key in UIList , uikey = " + uiKey);
                return null;
            }
        }

        //播放动画

        Animation a = PanelList[uiKey].GetComponent<Animation>();
        if (a != null)
        {
            string stateName = string.Empty;
            foreach (AnimationState state in a)
            {
                if (state.clip.name.Contains(AnimationStateInNameTril))
                {
                    stateName = state.clip.name;
                    break;
                }
            }
            Debug.Log(stateName);
            a.Play(stateName);
        }
        return PanelList[uiKey];
    }
    public void Close(UIKeys uiKey)
    {
        if (PanelList.ContainsKey(uiKey))
        {
            //播放动画
            AnimationClip clip = null;
            Animation a = PanelList[uiKey].GetComponent<Animation>();
            if (a != null)
            {
                foreach (AnimationState state in a)
                {
                    if (state.clip.name.Contains(AnimationStateOutNameTril))
                    {
                        clip = state.clip;
                        break;
                    }
                }
                if (clip != null)
                {
                    Debug.Log(clip.name);
                    PanelList[uiKey].GetComponent<Animation>().Play(clip.name);
                    // A screen opened again before the clip ends is left shown.
                    DelayDo.DelayDoWithTime("CloseUI",() => { if (!OpeningDepthList.ContainsKey(uiKey)) PanelList[uiKey].SetActive(false); }, clip.length);
                }
                else
                {
                    PanelList[uiKey].SetActive(false);
                }
            }
            else
            {
                PanelList[uiKey].SetActive(false);
            }
            // The key leaves OpeningDepthList at once, before any out animation ends. It then no
            // longer counts toward the next Open's order, and the delayed deactivation can tell
            // whether the screen was reopened.
            if (OpeningDepthList.ContainsKey(uiKey))
            {
                Debug.Log("UIName" + uiKey + "Layer:" + OpeningDepthList[uiKey]);
                OpeningDepthList.Remove(uiKey);
            }
        }
        else
        {
            Debug.LogError("UIManager.Close Failed ,Can not find key in PanelList , uiKey = " + uiKey);
        }
    }

    /// <summary>
    /// Only the panel objects are forgotten; UIList and OpeningDepthList keep their entries. The
    /// next Open for a key instantiates a new panel.
    /// </summary>
    public void Clear()
    {
        PanelList.Clear();
    }
}

/// <summary>
/// Registration data for one screen: the load path and prefab name passed to LoadManager, and the
/// optional TBUI script name added to the instance.
/// </summary>
public class UIParams
{
    public string Path;
    public string PrefabName;
    public string ScriptName;
    public UIParams(string path, string prefabName, string scripteName)
    {
        Path = path;
        PrefabName = prefabName;
        ScriptName = scripteName;
    }
}
