/*
 * Tier-selection screen: four tier buttons and a shortcut button each send a room-login request
 * with a luck value from 5 to 8. After a request it waits on two events: XingyunFightingMatch
 * opens PickUI, and XingyunFightingSucceed closes PickUI, opens XingyunsaichangUI and closes this
 * screen. RefreshUI subscribes RefreshResult to XingyunSucceed and dispatches that event at once,
 * so the count labels and button handlers are set right away. InitUI must run before RefreshUI,
 * because both rely on the fields it fills.
 */
using UnityEngine; 
using UnityEngine.EventSystems; 
using UnityEngine.UI; 

public class XingyunnanduUI : TBUI
{
    public override UIKeys UIKey
    {
        get
        {
            return UIKeys.XingyunnanduUI;
        }        
    }

    private Text OrdinaryNumber;
    private Text SeniorNumber;
    private Text MasterNumber;
    private Text GrandMasterNumber;
    private GameObject CloseBtn;
    private GameObject OrdinaryNumberBtn;
    private GameObject SeniorNumberBtn;
    private GameObject MasterNumberBtn;
    private GameObject GrandMasterNumberBtn;
    private GameObject ShortcutBtn;
    private GameObject mainUI;

	public override void InitUI()
	{
        // Sets the shared OrdinaryNumber to 10 each time the screen initialises, before any label
        // shows it.
        Assets.Scripts.DB.XingyunnanduDB.Ins.OrdinaryNumber = 10;
		this.ShortcutBtn = VM ["kuaijie"];
		this.OrdinaryNumber = VM ["putongnumber"].GetComponent<Text> ();
		this.SeniorNumber = VM ["gaojinumber"].GetComponent<Text> ();
		this.MasterNumber = VM ["dashinumber"].GetComponent<Text> ();
		this.GrandMasterNumber = VM ["zongshinumber"].GetComponent<Text> ();
		this.OrdinaryNumberBtn = VM ["putong"];
		this.SeniorNumberBtn = VM ["gaoji"];
		this.MasterNumberBtn = VM ["dashi"];
		this.GrandMasterNumberBtn = VM ["zongshi"];
		this.CloseBtn = VM ["modeSelectBack"];
		// mainUI is the child named MainUI under this screen's parent; DoClose replays its
		// entrance animation.
		mainUI = this.transform.parent.gameObject.transform.FindChild ("MainUI").gameObject;
	}
    


	/// <summary>
	/// One click handler for all five buttons, told apart by the pressed object's name. A name that
	/// matches no case leaves luck at 0, which shows the low-gold tip.
	/// </summary>
	private void DoReadytofight(PointerEventData go)
	{
        int luck = 0;
        int i;
        Assets.Resources.Config.DBLucky28VO _db;
        switch (go.pointerPress.name)
        {
            case "putong":
                iTween.ScaleTo(this.OrdinaryNumberBtn, Vector3.one, 0.2f);
                Assets.Scripts.DB.XingyunsaichangUIDB.Ins.LuckType = 1;
                luck = 5;
                break;
            case "gaoji":
                iTween.ScaleTo(this.SeniorNumberBtn, Vector3.one, 0.2f);
                Assets.Scripts.DB.XingyunsaichangUIDB.Ins.LuckType = 2;
                luck = 6;
                break;
            case "dashi":
                iTween.ScaleTo(this.MasterNumberBtn, Vector3.one, 0.2f);
                Assets.Scripts.DB.XingyunsaichangUIDB.Ins.LuckType = 3;
                luck = 7;
                break;
            case "zongshi":
                iTween.ScaleTo(this.GrandMasterNumberBtn, Vector3.one, 0.2f);
                Assets.Scripts.DB.XingyunsaichangUIDB.Ins.LuckType = 4;
                luck = 8;
                break;
            // The shortcut button's click is matched by this name.
            case "UI_anluihuang":
                iTween.ScaleTo(this.ShortcutBtn, Vector3.one, 0.2f);
                // Checks tiers 1 to 4 in order and keeps the last one whose qbetgold1 the player's
                // gold reaches. Example: if gold covers tiers 1 and 2 only, LuckType ends at 2 and
                // luck at 6; if gold is below tier 1, luck stays 0.
                for (i = 1; i < 5; i++)
                {
                    _db = Assets.Resources.Config.DBTableMgr.Ins.GetDBLucky28VObyKey(i);
                    if (Assets.Scripts.DB.PlayerData.Ins.Gold >= _db.qbetgold1)
                    {
                        Assets.Scripts.DB.XingyunsaichangUIDB.Ins.LuckType = i;
                        luck = i+4;
                    }
                }
                break;

            default:
                break;
        }
      
        // luck stays 0 only when no tier was chosen.
        if (luck == 0)
        {
            UIManager.Ins.Open(UIKeys.TipsUI, "金币小于房间下限，无法开始游戏");
        }
        else
        {
            // Luckball is set before the request goes out; DoClose sets it back to false.
            Assets.Scripts.DB.XingyunnanduDB.Ins.Luckball = true;
            Assets.Scripts.Net.socket.worker.EightBallMsgMgr.Ins.OnCMsgLoginRoomRequest(luck);

            // Both listeners are removed before being added, so a second click re-registers them
            // instead of adding a second copy.
            EventManager.Ins.removeEventListener(EventManager.XingyunFightingSucceed, Begantofight);
            EventManager.Ins.removeEventListener(EventManager.XingyunFightingMatch, OpenPickUI);

            EventManager.Ins.addEventListener(EventManager.XingyunFightingSucceed, Begantofight);
            EventManager.Ins.addEventListener(EventManager.XingyunFightingMatch, OpenPickUI);
        }
	}

    /// <summary>
    /// Runs when the match succeeds: closes the pick screen, opens XingyunsaichangUI, then removes
    /// listeners and closes this screen.
    /// </summary>
    private void Begantofight(Assets.scripts.core.eventw.EventW ev)
    {
        UIManager.Ins.Close(UIKeys.PickUI);
        UIManager.Ins.Open(UIKeys.XingyunsaichangUI);
        XingyunnanduUIClose();
    }

    private void OpenPickUI(Assets.scripts.core.eventw.EventW ev)
    {
        UIManager.Ins.Open(UIKeys.PickUI);
    }

    /// <summary>
    /// Runs on XingyunSucceed. It writes the four counts from XingyunnanduDB and binds every
    /// button's down and click handlers, so the buttons do nothing until this event has fired once.
    /// </summary>
    public void RefreshResult(Assets.scripts.core.eventw.EventW ev)
    {
       # region 刷新数据
        this.OrdinaryNumber.text = Assets.Scripts.DB.XingyunnanduDB.Ins.OrdinaryNumber.ToString();
        this.SeniorNumber.text = Assets.Scripts.DB.XingyunnanduDB.Ins.SeniorNumber.ToString();
        this.MasterNumber.text = Assets.Scripts.DB.XingyunnanduDB.Ins.MasterNumber.ToString();
        this.GrandMasterNumber.text = Assets.Scripts.DB.XingyunnanduDB.Ins.GrandMasterNumber.ToString();
        #endregion
        // The down handlers enlarge a button; DoReadytofight scales it back to 1 on click.
        EventListener.Get(this.OrdinaryNumberBtn).onDown = this.DoiTweenOrdinary;
        EventListener.Get(this.SeniorNumberBtn).onDown = this.DoiTweenSenior;
        EventListener.Get(this.MasterNumberBtn).onDown = this.DoiTweenMaster;
        EventListener.Get(this.GrandMasterNumberBtn).onDown = this.DoiTweenGrandMaster;

        EventListener.Get(this.OrdinaryNumberBtn).onClick = this.DoReadytofight;
        EventListener.Get(this.SeniorNumberBtn).onClick = this.DoReadytofight;
        EventListener.Get(this.MasterNumberBtn).onClick = this.DoReadytofight;
        EventListener.Get(this.GrandMasterNumberBtn).onClick = this.DoReadytofight;
        EventListener.Get(this.ShortcutBtn).onClick = this.DoReadytofight;
    }

    public override void RefreshUI()
    {

        EventListener.Get(this.CloseBtn).onClick = this.DoClose;

        // Subscribing and then dispatching straight away makes RefreshResult run now as well as on
        // later XingyunSucceed events.
        EventManager.Ins.addEventListener(EventManager.XingyunSucceed, new ListenerW(RefreshResult));
        EventManager.Ins.dispatchEvent(new Assets.scripts.core.eventw.EventW(EventManager.XingyunSucceed));
        // Writes the OrdinaryNumber label again from the same DB value, after the dispatched
        // refresh.
        this.OrdinaryNumber.text = Assets.Scripts.DB.XingyunnanduDB.Ins.OrdinaryNumber.ToString();
    }


    private void DoClose(PointerEventData data)
    {
        // Only the match listener is removed here; XingyunnanduUIClose then removes all three
        // listeners and closes the screen.
        EventManager.Ins.removeEventListener(EventManager.XingyunFightingMatch, OpenPickUI);
        mainUI.GetComponent<Animation>().PlayQueued("MainUI_in");
        // Moves the main UI's btns child back to its parent's origin when returning to the main
        // screen.
        mainUI.transform.FindChild("btns").transform.localPosition = Vector3.zero;
        Assets.Scripts.DB.XingyunnanduDB.Ins.Luckball = false;

        XingyunnanduUIClose();
    }

    /// <summary>
    /// Shared by DoClose and Begantofight, so every exit path unsubscribes the same three events
    /// before closing.
    /// </summary>
    private void XingyunnanduUIClose()
    {
        EventManager.Ins.removeEventListener(EventManager.XingyunSucceed, new ListenerW(RefreshResult));
        EventManager.Ins.removeEventListener(EventManager.XingyunFightingSucceed, Begantofight);
        EventManager.Ins.removeEventListener(EventManager.XingyunFightingMatch, OpenPickUI);
        UIManager.Ins.Close(UIKeys.XingyunnanduUI);
    }

    /// <summary>
    /// 玩家点击8key
    /// </summary>
    private void ClickHandler(string index)
    {       
        // The index travels as the event's Obj payload, so listeners read it from there.
        Assets.scripts.core.eventw.EventW _eventw = new Assets.scripts.core.eventw.EventW(EventManager.Click8Ball);
        _eventw.Obj = index;
        EventManager.Ins.dispatchEvent(EventManager.Click8Ball, _eventw);
    }

    private void DoiTweenOrdinary(PointerEventData data)
    {
        // Grows the button to 1.1 over 0.1 s on press. onExit then shrinks it back to 1, so moving
        // the pointer off the button undoes the press effect.
        iTween.ScaleTo(this.OrdinaryNumberBtn,new Vector3(1.1f,1.1f,1.1f),0.1f);
        EventListener.Get(this.OrdinaryNumberBtn).onExit = (PointerEventData p) =>
        {
            iTween.ScaleTo(this.OrdinaryNumberBtn, Vector3.one, 0.1f);
        };
    }

    private void DoiTweenSenior(PointerEventData data)
    {
        // Same press and exit scaling as DoiTweenOrdinary, for the senior button.
        iTween.ScaleTo(this.SeniorNumberBtn,new Vector3(1.1f,1.1f,1.1f),0.1f);
        EventListener.Get(this.SeniorNumberBtn).onExit = (PointerEventData p) =>
        {
            iTween.ScaleTo(this.SeniorNumberBtn, Vector3.one, 0.1f);
        };
    }

    private void DoiTweenMaster(PointerEventData data)
    {
        // Same press and exit scaling, for the master button.
        iTween.ScaleTo(this.MasterNumberBtn,new Vector3(1.1f,1.1f,1.1f),0.1f);
        EventListener.Get(this.MasterNumberBtn).onExit = (PointerEventData p) =>
        {
            iTween.ScaleTo(this.MasterNumberBtn, Vector3.one, 0.1f);
        };
    }

    private void DoiTweenGrandMaster(PointerEventData data)
    {
        // Same press and exit scaling, for the grand-master button. onExit is replaced on each
        // press, so only one exit handler is ever attached.
        iTween.ScaleTo(this.GrandMasterNumberBtn,new Vector3(1.1f,1.1f,1.1f),0.1f);
        EventListener.Get(this.GrandMasterNumberBtn).onExit = (PointerEventData p) =>
        {
            iTween.ScaleTo(this.GrandMasterNumberBtn, Vector3.one, 0.1f);
        };
    }
}
