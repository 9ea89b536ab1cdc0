/*
 * Account-based login screen. A click copies the space-stripped account name, a fixed version and
 * a fixed session value into ServerConnectDb, attaches an HttpManager and waits for the
 * HttpSucceed event. That event's handler removes the component and the listener, then sends the
 * game login request. Both bound buttons lead to the same DoLogin path.
 */
using Assets.Scripts;
using Assets.Scripts.DB;
using Assets.Scripts.Manager;
using Assets.scripts.core.eventw;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

#pragma warning disable 168
#pragma warning disable 219

/**
* 代码由框架自动生成
* 此处仅支持简单的事件绑定行为
* 复杂的UI操作请绑定Controller进行处理
*/

public class LoginUI : TBUI
{
	private GameObject LoginBtn;

    private GameObject LoginBtn1;
	 public InputField Account;
	 public Text Log;
	
	//刷新界面
	public override void RefreshUI()
    {

    }

	//初始化UI
    public override void InitUI()
    {
        LoginBtn = VM["loginbtn"];
        LoginBtn1 = VM["loginbtn1"];
	     Account = VM["account"].GetComponent<InputField>();


        if (LoginBtn != null)
        {
            EventListener.Get(LoginBtn).onClick = DoLogin;
        }
	    if (LoginBtn1 != null) {
		    EventListener.Get (LoginBtn1).onClick = DoLogin; 
	    }
	    Log = VM["log"].GetComponent<Text>();
	
    }
	public override UIKeys UIKey
    {
        get { return UIKeys.LoginUI; }
    }

    private void  DoLogin(PointerEventData data) {
        Debug.Log("Click btn to DoLogin");
        // Every space is removed, not just the ends, so " a b " becomes "ab" before it is stored
        // as the uid.
        Account.text = Account.text.Replace(" ", string.Empty);
        httpRequest();
    }
    public void DoLogin1(PointerEventData data) {
                
                        httpRequest();
    }

    private void httpRequest()
    {
		GameLog.AddLog("点击登陆");
        // One listener at a time, however many clicks (or refused replies) came before.
        EventManager.Ins.removeEventListener(EventManager.HttpSucceed, new ListenerW(HttpSucceed));
        EventManager.Ins.addEventListener(EventManager.HttpSucceed, new ListenerW(HttpSucceed));
        ServerConnectDb.Uid = Account.text;
        ServerConnectDb.Version = "10000";
        ServerConnectDb.Session = "111";

        // The component is looked up by type name, and the add is skipped when one already exists,
        // so repeated clicks do not stack several HttpManager components.
        if (this.gameObject.GetComponent("HttpManager") == null) {
            gameObject.AddComponent<HttpManager>();
        }
    }

	private void HttpSucceed(EventW evt)
    {
        // Removing the component lets the next login attempt attach a fresh one through
        // httpRequest.
        Destroy (gameObject.GetComponent<HttpManager> ());
        Debug.Log("http响应成功");
        EventManager.Ins.removeEventListener(EventManager.HttpSucceed, new ListenerW(HttpSucceed));
		Assets.Script.SystemQ.Socket.worker.LoginMsgMgr.Ins.RequestLoginGame();
    }

}
