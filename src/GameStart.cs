/*
 * Bootstraps the client. The first instance adds a LoadManager component, registers every UI
 * prefab with UIManager and persists across scene loads. Each frame it then drives the socket
 * manager, the timer manager, a ping to the server every 10 seconds and the delayed-call queue, in
 * that order.
 */
using Assets.Script.SystemQ.Socket.regMsg;
using Assets.Script.SystemQ.Socket.worker;
using Assets.Scripts.Tools;
using UnityEngine;

public class GameStart : MonoBehaviour
{
    /// <summary>
    /// Folder prefix passed as the first argument of every UIParams below.
    /// </summary>
    public const string PrefabsPath = "Prefabs/MainUI/";

    /// <summary>
    /// Static, so the UI table is registered once per run even if AddUI is called again on another
    /// instance.
    /// </summary>
    private static bool _IsLoaded = false;

    /// <summary>
    /// The bootstrap instance kept across scene loads.
    /// </summary>
    private static GameStart _ins;

    // Use this for initialization
    void Start()
    {
        // A second bootstrap instance, such as one in a reloaded scene, removes itself, so the
        // socket, timers, delayed calls and pings are driven once a frame.
        if (_ins != null)
        {
            Destroy(gameObject);
            return;
        }
        _ins = this;
        // LoadManager.Start claims its static instance only while none exists, so this component
        // becomes LoadManager.Ins unless Ins was read earlier.
        gameObject.AddTBComponent("LoadManager");
        AddUI();
        DontDestroyOnLoad(gameObject);
    }

    public void AddUI()
    {
        if (_IsLoaded) return;
        // The second and third UIParams arguments do not always match. ShopAndBagUI uses the
        // ShopUI prefab, Luck28PointUI uses 28PointLevelUI with XingyunnanduUI as its third
        // argument, and ComfirmUI passes string.Empty.
        UIManager.Ins.AddUI(UIKeys.MainUI, new UIParams(PrefabsPath, "MainUI", "MainUI"));
        UIManager.Ins.AddUI(UIKeys.TestUI, new UIParams(PrefabsPath, "TestUI", "TestUI"));
        UIManager.Ins.AddUI(UIKeys.RankUI, new UIParams(PrefabsPath, "RankUI", "RankUI"));
        UIManager.Ins.AddUI(UIKeys.UserInfoUI, new UIParams(PrefabsPath, "UserInfoUI", "UserInfoUI"));
        UIManager.Ins.AddUI(UIKeys.TipsUI, new UIParams(PrefabsPath, "TipsUI", "TipsUI"));
        UIManager.Ins.AddUI(UIKeys.ShopAndBagUI, new UIParams(PrefabsPath, "ShopUI", "ShopAndBagUI"));
        UIManager.Ins.AddUI(UIKeys.XingyunsaichangUI, new UIParams(PrefabsPath, "XingyunsaichangUI", "XingyunsaichangUI"));
        UIManager.Ins.AddUI(UIKeys.XingyunnanduUI, new UIParams(PrefabsPath, "XingyunnanduUI", "XingyunnanduUI"));
        UIManager.Ins.AddUI(UIKeys.UserSettingUI, new UIParams(PrefabsPath, "UserSettingUI", "UserSettingUI"));
        UIManager.Ins.AddUI(UIKeys.SystemSettingUI, new UIParams(PrefabsPath, "SystemSettingUI", "SystemSettingUI"));
        UIManager.Ins.AddUI(UIKeys.HeadSettingUI, new UIParams(PrefabsPath, "HeadSettingUI", "HeadSettingUI"));
        UIManager.Ins.AddUI(UIKeys.RechargeUI, new UIParams(PrefabsPath, "RechargeUI", "RechargeUI"));
        UIManager.Ins.AddUI(UIKeys.PreviewQiuzhuoUI, new UIParams(PrefabsPath, "PreviewQiuzhuoUI", "PreviewQiuzhuoUI"));
        UIManager.Ins.AddUI(UIKeys.BuyUI, new UIParams(PrefabsPath, "BuyUI", "BuyUI"));
        UIManager.Ins.AddUI(UIKeys.ComfirmUI, new UIParams(PrefabsPath, "ComfirmUI", string.Empty));
        UIManager.Ins.AddUI(UIKeys.ModelSelectMenuUI, new UIParams(PrefabsPath, "ModelSelectMenuUI", "ModelSelectMenuUI"));
        UIManager.Ins.AddUI(UIKeys.LevelSelectMenuUI, new UIParams(PrefabsPath, "LevelSelectMenuUI", "LevelSelectMenuUI"));
        UIManager.Ins.AddUI(UIKeys.QuitUI, new UIParams(PrefabsPath, "QuitUI", "QuitUI"));
        UIManager.Ins.AddUI(UIKeys.FightResultUI, new UIParams(PrefabsPath, "FightResultUI", "FightResultUI"));
        UIManager.Ins.AddUI(UIKeys.Luck28PointUI, new UIParams(PrefabsPath, "28PointLevelUI", "XingyunnanduUI"));
        UIManager.Ins.AddUI(UIKeys.LuckySixUI, new UIParams(PrefabsPath, "LuckySixUI", "LuckySixUI"));
        UIManager.Ins.AddUI(UIKeys.PickUI, new UIParams(PrefabsPath, "PickUI", "PickUI"));
        _IsLoaded = true;
    }

    /// <summary>
    /// Starting at 0 means the first ping goes out once real time since startup passes 10 seconds.
    /// </summary>
    private float LastPingTime = 0f;
    private float PingTime = 10f;
    // Update is called once per frame
    void Update()
    {
        SocketMgr.GetInstance().Updata();
        TimerMgr.Ins.Updata();

        // 定时向服务器发送PING协议
        if (Time.realtimeSinceStartup - LastPingTime > PingTime)
        {
            LastPingTime = Time.realtimeSinceStartup;
            LoginMsgMgr.Ins.ClientPingServer();
        }

        // 延迟调用类的UPDATE
        DelayDo.DoDelayDo();
    }
}
