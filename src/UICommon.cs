/*
 * Shows a single confirmation dialog, opened through UIManager under UIKeys.ComfirmUI, and fills
 * in its Info text. It wires the cancel, background and yes buttons. The static _Comfirm field is
 * the guard: while it is set, another call only logs and returns. Each button clears it after
 * closing the dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// UI方法
/// </summary>
public class UICommon
{
    private const string _ComfirmUIPath = "Prefabs/MainUI/ComfirmUI";
    /// <summary>
    /// "取消"按钮.
    /// </summary>
    private const string _CancelBtn = "CancelBtn";

    /// <summary>
    /// "确定"按钮.
    /// </summary>
    private const string _YesBtn = "YesBtn";

    /// <summary>
    /// 提醒信息.
    /// </summary>
    private const string _Info = "Info";
    private const string _BlackBg = "BlackBgImg";

    public const string UIRootName = "UIRoot";

    /// <summary>
    /// Looks the object up by name once and caches it until it is destroyed, since a destroyed
    /// UnityEngine.Object compares equal to null.
    /// </summary>
    private static GameObject _UIRoot;
    public static GameObject UIRoot
    {
        get
        {
            if (_UIRoot == null)
            {
                _UIRoot = GameObject.Find(UIRootName);
            }
            return _UIRoot;
        }
    }
    static GameObject _Comfirm;
    static UnityEngine.Events.UnityAction dz;
    static UnityEngine.Events.UnityAction dzBlack;

    public static void ShowComfirm(string text, Action action)
    {
        if (_Comfirm != null)
        {
            Debug.Log("实例已存在不再创建.");
            return;
        }

        try
        {
            //初始化界面
            _Comfirm =UIManager.Ins.Open(UIKeys.ComfirmUI);
            //给cancel按钮添加点击回掉事件
            Button.ButtonClickedEvent bCancelEvent= _Comfirm.transform.Find(_CancelBtn).GetComponent<Button>().onClick;
            // The cancel and background delegates are created once and cached in static fields,
            // and they close the dialog without running any action.
            if (dz == null)
                dz = delegate() { UIManager.Ins.Close(UIKeys.ComfirmUI); _Comfirm = null; };
            bCancelEvent.AddListener(dz);
            //黑色背景点击事件
            Button.ButtonClickedEvent bBlackEvent = _Comfirm.transform.FindChild(_BlackBg).GetComponent<Button>().onClick;
            if (dzBlack == null)
                dzBlack = delegate() { UIManager.Ins.Close(UIKeys.ComfirmUI); _Comfirm = null; };
            bBlackEvent.AddListener(dzBlack);
            //给OK按钮添加点击回掉事件
            _Comfirm.transform.Find(_YesBtn).GetComponent<Button>().onClick.RemoveAllListeners();
            _Comfirm.transform.Find(_YesBtn)
                .GetComponent<Button>().onClick.AddListener(delegate()
                {
                    if (action != null)
                        action();
                    UIManager.Ins.Close(UIKeys.ComfirmUI);
                    _Comfirm = null;
                });
            _Comfirm.transform.Find(_Info).GetComponent<Text>().text = text;
            
        }
        catch (Exception e)
        {
            // Any failure, such as a missing child named by the constants above, is only logged.
            Debug.LogError("ComfirmUI创建失败." + e);
        }
    }
}
