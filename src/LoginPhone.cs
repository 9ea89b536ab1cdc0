/*
 * Drives a phone login in three stages chained by EventManager events: an SDK login through the
 * Android bridge, an HTTP exchange run by a temporary HttpManager component, and then the game
 * login request. Each handler removes its own listener and registers the next one before the next
 * stage begins. The login button skips the first two stages and sends the game login request
 * directly.
 */
using Assets.Scripts;
using Assets.Scripts.Manager;
using Assets.scripts.core.eventw;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;


public class LoginPhone:TBUI
{
    public override void RefreshUI()
    {
        
    }

    public GameObject LoginBtn1;
    public Text _announceText;
    public string OpenID = string.Empty;
    public override void InitUI()
    {
        Debug.logger.logEnabled = true;

        // UI编辑器已经配置好变量名的都可以直接通过VM[变量名]来获得对应的物体
        LoginBtn1 = VM["loginBtn"];
        _announceText = VM["announceText"].GetComponent<Text>();

        if (LoginBtn1 != null)
        {
            EventListener.Get(LoginBtn1).onClick = DoLogin1;
        }



        // Registered before SDKLogin runs, so a listener is already attached when the SDK success
        // event is raised.
        EventManager.Ins.addEventListener(EventManager.SdkLoginSucceed,new ListenerW(SdkLoginSucceed));
        SDKLogin();
    }

    /// <summary>
    /// SDK的登陆
    /// </summary>
    private void SDKLogin()
    {
        GameLog.AddLog("Sdk登陆开始");
        Define.AndroidCall("Login", string.Empty);
    }

    private void SdkLoginSucceed(EventW evt)
    {
        GameLog.AddLog("SDK登录成功");
        Debug.Log("sdk登陆成功");
        EventManager.Ins.removeEventListener(EventManager.SdkLoginSucceed, new ListenerW(SdkLoginSucceed));
        // HttpSucceed is subscribed before HttpManager is attached to this object, the same order
        // LoginUI uses for its own HTTP step.
        EventManager.Ins.addEventListener(EventManager.HttpSucceed, new ListenerW(HttpSucceed));
        gameObject.AddComponent<HttpManager>();
    }
    private void HttpSucceed(EventW evt)
    {
        GameLog.AddLog("http响应成功");
        Destroy(gameObject.GetComponent<HttpManager>());
        Debug.Log("http响应成功");
        EventManager.Ins.removeEventListener(EventManager.HttpSucceed, new ListenerW(HttpSucceed));
        Assets.Script.SystemQ.Socket.worker.LoginMsgMgr.Ins.RequestLoginGame();
    }


    public override UIKeys UIKey
    {
        get { return UIKeys.LoginPhone; }
    }


    //登录
    public void DoLogin1(PointerEventData data)
    {
        Assets.Script.SystemQ.Socket.worker.LoginMsgMgr.Ins.RequestLoginGame();
    }

}
