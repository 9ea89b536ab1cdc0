/*
 * Runs the hall screen. InitUI looks up widgets in VM, wires pointer handlers to the buttons and
 * subscribes to EventManager messages, and OnDestroy removes those subscriptions again. Money,
 * purchase and recharge events all lead to RefreshData, which copies name, head, gold and diamond
 * from PlayerData into the labels. An eight-ball mode choice arrives as Click8Ball or Lucky28Start
 * and goes through Picking8Ball to Test8Ball, which sends a room request and starts a 40-second
 * countdown that Update polls. A MatchingSucceed event then loads the 8Ball scene after a short
 * delay, unless DoCloseMatch cancels first from the close button or on timeout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Assets.Scripts.DB;
using Assets.Script.SystemQ.Socket.worker;
using Assets.scripts.core.eventw;
using Assets.Scripts;
using Assets.Scripts.Net.socket.worker;

public class MainUI : TBUI
{

    List<GameObject> Players = new List<GameObject>();
    GameObject mainUI;
    GameObject Btn8ball;
    GameObject LianXiBtn;
    GameObject BtnTestUI;
    GameObject Grid;
    GameObject ContentBtn;
    GameObject Btns;
    GameObject Pick;
    GameObject RollEffect;
    GameObject CloseMatch;
    /// <summary>
    /// Set up in InitUI and advanced from Update while IsPicking is non-zero.
    /// </summary>
    Trimming Roll;
    UnityEngine.UI.Image EnemyHead;
    /// <summary>
    /// Backing store of IsPicking: 0 when no search runs, 1 for a search against a player
    /// (Test8Ball, ReadyPlayer), and 2 after ReadAI.
    /// </summary>
    int _isPicking = 0;
    GameObject Bg;
    UnityEngine.UI.Text Gold;
    UnityEngine.UI.Text Diamond;
    GameObject LightEffect;
    /// <summary>
    /// Period in seconds after which Update restarts StartLightTime.
    /// </summary>
    float LightEffectTime = 2f;
    int LightEffectIndex = 1;
    float BtnEffectTime = 4f;
    int BtnEffectIndex = 1;
    GameObject MyHeadImg;
    UnityEngine.UI.Text CountDown;
    bool IsOpenRank;
    UnityEngine.UI.Image CurrentHead;
    UnityEngine.UI.Text CurrentName;

    /// <summary>
    /// 刷新数据  = true
    /// </summary>
    public static bool NeedRefreshData;

    public override void InitUI()
    {
        // Cleared here. ReadyRobot sets it to true just before loading the 8Ball scene.
        PlayerData.Ins.IsSelf = false;
        mainUI = GameObject.Find("MainUI");
        MyHeadImg = VM["myhead"];
        CurrentHead = VM["headimage"].GetComponent<UnityEngine.UI.Image>();
        Btn8ball = VM["8ballbtn"];
        Gold = VM["gold"].GetComponent<UnityEngine.UI.Text>();
        Diamond = VM["diamond"].GetComponent<UnityEngine.UI.Text>();
        Bg = VM["bg"];
        LianXiBtn = VM["lianxibtn"];
        CloseMatch = VM["closematch"];
        RollEffect = VM["rolleffect"];
        EnemyHead = VM["enemyhead"].GetComponent<UnityEngine.UI.Image>();
        // Stays hidden until a match is shown; DoCloseMatch hides it again.
        EnemyHead.gameObject.SetActive(false);

        // Roll gets a height and maximum of 104 and three head images: head 0 on the first and
        // third, head 1 on the middle one.
        Roll = RollEffect.AddTBComponent("Trimming") as Trimming;
        Roll.Height = 104;
        Roll.MaxH = 104;
        Roll.Trim = VM["roll1"].GetComponent<UnityEngine.UI.Image>();
        Roll.Trim.GetComponent<UnityEngine.UI.Image>().sprite = LoadManager.Ins.LoadHead(0);
        Roll.Trim2 = VM["roll2"].GetComponent<UnityEngine.UI.Image>();
        Roll.Trim2.GetComponent<UnityEngine.UI.Image>().sprite = LoadManager.Ins.LoadHead(1);
        Roll.Trim3 = VM["roll3"].GetComponent<UnityEngine.UI.Image>();
        Roll.Trim3.GetComponent<UnityEngine.UI.Image>().sprite = LoadManager.Ins.LoadHead(0);

        Btns = VM["btns"];
        Pick = VM["PickUI"];
        Pick.SetActive(false);
        CountDown = VM["countdown"].GetComponent<UnityEngine.UI.Text>();
        CurrentName = VM["playerNameInMainUI"].GetComponent<UnityEngine.UI.Text>();

        // The three click effects start inactive, so the onDown handlers can restart them by
        // toggling.
        VM["ui_mainui8qiubuttondianji_eff"].SetActive(false);
        VM["ui_mainuisinuokebuttondianji_eff"].SetActive(false);
        VM["ui_mainuidajiangsaibuttondianji_eff"].SetActive(false);

        // Each of these buttons has onDown for the press effect and onClick for the release
        // action. Several buttons share OpenTestUI, which only shows a tip.
        EventListener.Get(Btn8ball).onDown=Open8BallEffect;
        EventListener.Get(VM["sinuokebtn"]).onDown = OpenSnookerEffect;
        EventListener.Get(VM["dajiangsaiBtn"]).onDown = OpenPrixEffect;

        EventListener.Get(Btn8ball).onClick = Open8BallSubmenu;
        EventListener.Get(VM["sinuokebtn"]).onClick = OpenSnookerSubmenu;
        EventListener.Get(VM["dajiangsaiBtn"]).onClick = OpenPrixSubmenu;
        EventListener.Get(LianXiBtn).onDown = OpenReadyRobotEffect;
        EventListener.Get(LianXiBtn).onClick = ReadyRobot;
        EventListener.Get(VM["rankbtn"]).onClick = OpenRankUI;
        EventListener.Get(VM["taskbtn"]).onClick = OpenTestUI;
        EventListener.Get(VM["shopbtn"]).onClick = OpenShopUI;
        EventListener.Get(VM["chengjiubtn"]).onClick = OpenTestUI;
        EventListener.Get(VM["bagbtn"]).onClick = OpenBagUI;
        EventListener.Get(VM["addgoldbtn"]).onClick = OpenRechargeUIOnGole;
        EventListener.Get(VM["adddiamondbtn"]).onClick = OpenRechargeUIOnDiamond;
        EventListener.Get(MyHeadImg).onClick = OpenUserSetting;
        EventListener.Get(VM["huodongtubiao"]).onClick = OpenTestUI;
        EventListener.Get(VM["youjian"]).onClick = OpenTestUI;
        EventListener.Get(VM["haoyou"]).onClick = OpenTestUI;
        EventListener.Get(VM["haoyouyuezhan"]).onDown = OpenFriBattleEffect;
        EventListener.Get(VM["haoyouyuezhan"]).onClick = OpenFriBattleUI;
        EventListener.Get(VM["luck28Btn"]).onClick = OpenLuckUI;
        EventListener.Get(VM["luck6Btn"]).onClick = OpenLuckySixUI;
        EventListener.Get(VM["shakeBtn"]).onClick = OpenTestUI;
        EventListener.Get(VM["scratchCardBtn"]).onClick = OpenTestUI;

        VM["taskbtn"].GetComponent<UnityEngine.UI.Image>().enabled = true;
        EventListener.Get(CloseMatch).onClick = DoCloseMatch;
        // Every listener added in this block has a matching removal in OnDestroy; keep both lists
        // in step when adding one.
        EventManager.Ins.addEventListener("CMsgPlayerListResponse", PlayerList);
        EventManager.Ins.addEventListener("CMsgPlayerMoneyResponse", RefreshMoney);
        EventManager.Ins.addEventListener("Forced_QuitGame", OpenQuitUI);
        EventManager.Ins.addEventListener(EventManager.OnRechargeResponse, RefreshGold);
        EventManager.Ins.addEventListener("CMsgShopBuyResponse", RefreshGold);
        EventManager.Ins.addEventListener(EventManager.UpdateResource, RefreshGold);

        // Fills the labels at once instead of waiting for the first money event.
        PlayerList(null);
        RefreshData();
        VM["rankbtn"].GetComponent<Animation>().Play();
        // Both events carry a mode name in Obj, and both lead to Test8Ball.
        EventManager.Ins.addEventListener(EventManager.Click8Ball, Picking8Ball);
        EventManager.Ins.addEventListener(EventManager.Lucky28Start, Picking8Ball);
        // The same request is sent again each time RefreshUI runs.
        LoginMsgMgr.Ins.GetCMsgBackHallOKRequest();
    }

    void OpenLuckUI(PointerEventData go)
    {
        // PlayQueued waits for any clip already playing on MainUI instead of cutting it off.
        mainUI.GetComponent<Animation>().PlayQueued("nanduUI");
        UIManager.Ins.Open(UIKeys.XingyunnanduUI);
    }

    public int CountDownSeconds;
    /// <summary>
    /// 播放特效延时器
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    IEnumerator PlayEffectDelay(int index)
    {
        // Runs PlayEffect, waits 1.6 seconds of scaled game time, then undoes it with ResetEffect;
        // it must be started with StartCoroutine.
        PlayEffect(index);
        yield return new WaitForSeconds(1.6f);
        ResetEffect(index);
    }
    /// <summary>
    /// Index 1 plays the rankbtn animation and index 3 hides the taskbtn image; 2, 4 and any other
    /// value do nothing. ResetEffect undoes each case.
    /// </summary>
    void PlayEffect(int index)
    {
        switch (index)
        {
            case 1:
                VM["rankbtn"].GetComponent<Animation>().Play();
                break;
            case 2:
                break;
            case 4:
                break;
            case 3:
                VM["taskbtn"].GetComponent<UnityEngine.UI.Image>().enabled = false;
                break;
        }
    }
    void ResetEffect(int index)
    {
        switch (index)
        {
            case 1:
                VM["rankbtn"].GetComponent<Animation>().Stop();
                break;
            case 2:
                break;
            case 4:
                break;
            case 3:
                VM["taskbtn"].GetComponent<UnityEngine.UI.Image>().enabled = true;
                break;
        }

    }

    void OpenUserSetting(PointerEventData data)
    {
        UIManager.Ins.Open(UIKeys.UserSettingUI);
    }

    /// <summary>
    /// Handler for CMsgPlayerMoneyResponse; the event payload is not read.
    /// </summary>
    void RefreshMoney(EventW e)
    {
        RefreshData();
    }
    /// <summary>
    /// Mirrors the subscriptions made in InitUI and Test8Ball, so EventManager keeps no handler of
    /// the destroyed object. It also clears IsPicking.
    /// </summary>
    public void OnDestroy()
    {
        EventManager.Ins.removeEventListener("CMsgPlayerListResponse", PlayerList);
        EventManager.Ins.removeEventListener("CMsgPlayerMoneyResponse", RefreshMoney);
        EventManager.Ins.removeEventListener("Forced_QuitGame", OpenQuitUI);
        EventManager.Ins.removeEventListener("CMsgShopBuyResponse", RefreshGold);
        EventManager.Ins.removeEventListener(EventManager.OnRechargeResponse, RefreshGold);
        EventManager.Ins.removeEventListener(EventManager.UpdateResource, RefreshGold);
        EventManager.Ins.removeEventListener(EventManager.Click8Ball, Picking8Ball);
        EventManager.Ins.removeEventListener(EventManager.Lucky28Start, Picking8Ball);
        EventManager.Ins.removeEventListener(EventManager.MatchingSucceed, MatchSucceed);
        IsPicking = 0;
    }



    /// <summary>
    /// Setting a non-zero value plays the Matching sound, shows Pick and hides Btns. Setting 0 only
    /// stores the value, so callers such as DoCloseMatch switch the panels and stop the sound
    /// themselves.
    /// </summary>
    public int IsPicking
    {
        get { return _isPicking; }
        set
        {
            _isPicking = value;
            if(_isPicking != 0)
            {
                AudioManager.Ins.Play("Matching");
                Pick.SetActive(_isPicking != 0);
                Btns.SetActive(_isPicking == 0);
            }
        }
    }


    void OpenQuitUI(EventW e)
    {
        UIManager.Ins.Open(UIKeys.QuitUI);
    }

    void PlayerList(EventW e)
    {


    }

    #region 拖拽之后松手播放

    public void Open8BallEffect(PointerEventData data)
    {
        // Deactivating first restarts the effect object even if an earlier press left it active.
        VM["ui_mainui8qiubuttondianji_eff"].SetActive(false);
        VM["ui_mainui8qiubuttondianji_eff"].SetActive(true);
        iTween.ScaleTo(Btn8ball, new Vector3(0.9f, 0.9f, 0.9f), 0.1f);
        // Replaced on every press, so the button returns to full size when the pointer leaves it
        // without a click.
        EventListener.Get(Btn8ball).onExit = delegate (PointerEventData p) { iTween.ScaleTo(Btn8ball, Vector3.one, 0.1f); };
    }
    public void OpenSnookerEffect(PointerEventData data)
    {
        VM["ui_mainuisinuokebuttondianji_eff"].SetActive(false);
        VM["ui_mainuisinuokebuttondianji_eff"].SetActive(true);
        iTween.ScaleTo(VM["sinuokebtn"], new Vector3(0.9f, 0.9f, 0.9f), 0.1f);
        EventListener.Get(VM["sinuokebtn"]).onExit = delegate (PointerEventData p) { iTween.ScaleTo(VM["sinuokebtn"], Vector3.one, 0.1f); };
    }
    public void OpenPrixEffect(PointerEventData data)
    {
        VM["ui_mainuidajiangsaibuttondianji_eff"].SetActive(false);
        VM["ui_mainuidajiangsaibuttondianji_eff"].SetActive(true);
        iTween.ScaleTo(VM["dajiangsaiBtn"], new Vector3(0.9f, 0.9f, 0.9f), 0.1f);
        EventListener.Get(VM["dajiangsaiBtn"]).onExit = delegate (PointerEventData p) { iTween.ScaleTo(VM["dajiangsaiBtn"], Vector3.one, 0.1f); };
    }
    public void OpenFriBattleEffect(PointerEventData data)
    {
        iTween.ScaleTo(VM["haoyouyuezhan"], new Vector3(0.9f, 0.9f, 0.9f), 0.1f);
        EventListener.Get(VM["haoyouyuezhan"]).onExit = delegate (PointerEventData p) { iTween.ScaleTo(VM["haoyouyuezhan"], Vector3.one, 0.1f); };
    }
    public void OpenFriBattleUI(PointerEventData data)
    {
        // Returns the button to full size, since the click follows the 0.9 press scale.
        iTween.ScaleTo(VM["haoyouyuezhan"], Vector3.one, 0.1f);
        UIManager.Ins.Open(UIKeys.TipsUI, "玩命开发中，敬请期待！");
    }
    public void OpenReadyRobotEffect(PointerEventData data)
    {
        iTween.ScaleTo(LianXiBtn, new Vector3(0.9f, 0.9f, 0.9f), 0.1f);
        EventListener.Get(LianXiBtn).onExit = delegate (PointerEventData p) { iTween.ScaleTo(LianXiBtn, Vector3.one, 0.1f); };
    }
    public void OpenLuckySixUI(PointerEventData data)
    {
        UIManager.Ins.Open(UIKeys.LuckySixUI);
    }
    #endregion

    #region 松手展开界面
    /// <summary>
    /// 松手展开选择ui
    /// </summary>
    /// <param name="data"></param>
    public void Open8BallSubmenu(PointerEventData data)
    {
        iTween.ScaleTo(Btn8ball, Vector3.one, 0.1f);
        var aniBtns = mainUI.GetComponent<Animation>();
        // Translate uses local space by default, so Btns shifts 100 units along its own x while
        // the mode menu opens.
        Btns.transform.Translate(new Vector3(100, 0, 0));
        UIManager.Ins.Open(UIKeys.ModelSelectMenuUI);
        aniBtns.Play("MainUI_8qiu1v1_in");
    }

    /// <summary>
    /// 松手展开斯诺克选择ui
    /// </summary>
    /// <param name="data"></param>
    public void OpenSnookerSubmenu(PointerEventData data)
    {
        // Release restores full size over 0.2 seconds, twice as long as the press shrink.
        iTween.ScaleTo(VM["sinuokebtn"], Vector3.one, 0.2f);
        UIManager.Ins.Open(UIKeys.TipsUI, "玩命开发中，敬请期待！");
    }

    /// <summary>
    /// 松手展开大奖赛选择ui
    /// </summary>
    /// <param name="data"></param>
    public void OpenPrixSubmenu(PointerEventData data)
    {
        iTween.ScaleTo(VM["dajiangsaiBtn"], Vector3.one, 0.2f);
        UIManager.Ins.Open(UIKeys.TipsUI, "玩命开发中，敬请期待！");
    }
    #endregion

    /// <summary>
    /// Countdown and timeout start before the gold check; with under 1000 gold the timeout is
    /// turned off again, since no matching starts.
    /// </summary>
    public void ReadyPlayer(PointerEventData data)
    {
        PlayerData.Ins.IsShowAnnounce = false;
        PlayerData.Ins.Type = PlayerData.FightType.Player;
        CountDown.gameObject.SetActive(true);
        // Update counts this down once per second, and the 40-second timeout is measured from
        // PlayerMatchingTime.
        CountDownSeconds = 40;
        CountDown.text = CountDownSeconds.ToString();
        UpdateTime = Time.realtimeSinceStartup;
        PlayerMatching = true;
        PlayerMatchingTime = Time.realtimeSinceStartup;
        Debug.Log("Click btn to ReadyPlayer");

        if (PlayerData.Ins.Gold < 1000)
        {
            UIManager.Ins.Open(UIKeys.TipsUI, "金币不足1000");
            PlayerMatching = false;
            return;
        }
        // Reached only with at least 1000 gold.
        LoginMsgMgr.Ins.PlayerRead(0);
        IsPicking = 1;
    }

    /// <summary>
    /// Sends PlayerRead(2) and sets IsPicking to 2 with no countdown or timeout; no MatchingSucceed
    /// listener is added here.
    /// </summary>
    public void ReadAI(PointerEventData data)
    {
        PlayerData.Ins.IsShowAnnounce = false;
        PlayerData.Ins.Type = PlayerData.FightType.AI;
        CountDown.gameObject.SetActive(false);
        Debug.Log("Click btn to ReadAI");
        LoginMsgMgr.Ins.PlayerRead(2);
        IsPicking = 2;
    }

    /// <summary>
    /// Starts a game without matching. It fixes the enemy name and head, fills 15 random x and y
    /// values and loads the 8Ball scene directly.
    /// </summary>
    public void ReadyRobot(PointerEventData data)
    {
        iTween.ScaleTo(LianXiBtn, Vector3.one, 0.1f);
        PlayerData.Ins.IsShowAnnounce = false;
        PlayerData.Ins.Type = PlayerData.FightType.Self;
        Debug.Log("Click btn to ReadyRobot");

        PlayerData.Ins.EnemyName = "Carina";
        PlayerData.Ins.EnemyHead = 1;
        PlayerData.Ins.IsShot = true;
        PlayerData.Ins.ShotRandomX = new List<int>();
        PlayerData.Ins.ShotRandomY = new List<int>();

        // Random.Range with int arguments excludes the upper bound, so each value lies from -5000
        // to 4999.
        for (int i = 0; i < 15; i++)
        {
            int x = UnityEngine.Random.Range(-5000, 5000);
            int y = UnityEngine.Random.Range(-5000, 5000);
            PlayerData.Ins.ShotRandomX.Add(x);
            PlayerData.Ins.ShotRandomY.Add(y);
        }
        PlayerData.Ins.IsSelf = true;
        TBSceneManager.LoadScene("8Ball");

    }

    void OpenRankUI(PointerEventData data)
    {
        // IsOpenRank is set before the rank request goes out.
        IsOpenRank = true;
        LoginMsgMgr.Ins.RankRequest();
        UIManager.Ins.Open(UIKeys.RankUI);
    }

    void OpenShopUI(PointerEventData data)
    {
        UIManager.Ins.Open(UIKeys.ShopAndBagUI, "shop");
        LoginMsgMgr.Ins.GetCMsgItemDataRequest();
    }

    void OpenRechargeUIOnGole(PointerEventData data)
    {
        // true opens the recharge screen for gold; the diamond handler below passes false.
        UIManager.Ins.Open(UIKeys.RechargeUI, true);
    }

    void OpenRechargeUIOnDiamond(PointerEventData data)
    {
        UIManager.Ins.Open(UIKeys.RechargeUI, false);
    }

    void OpenBagUI(PointerEventData data)
    {
        UIManager.Ins.Open(UIKeys.ShopAndBagUI, "bag");
        LoginMsgMgr.Ins.GetCMsgItemDataRequest();
    }

    /// <summary>
    /// Plays the pressed object's Animation only when its default clip is named anjian_01; objects
    /// without an Animation are ignored.
    /// </summary>
    public static void BtnEffect(PointerEventData data)
    {
        var ani = data.pointerPress.GetComponent<Animation>();
        if (ani != null && ani.clip.name == "anjian_01")
        {
            ani.Play();
        }
    }
    void OpenTestUI(PointerEventData data)
    {
        UIManager.Ins.Open(UIKeys.TipsUI, "玩命开发中，敬请期待！");
    }
    /// <summary>
    /// Time of the last countdown tick, reset whenever a countdown starts.
    /// </summary>
    float UpdateTime;
    float RestTime;
    /// <summary>
    /// Update calls this with null on timeout, and then no PlayerRead(3) or leave request is sent.
    /// The close button passes non-null data, so both requests go to the server.
    /// </summary>
    void DoCloseMatch(PointerEventData data)
    {
        PlayerMatching = false;
        // A later match no longer answers this attempt.
        EventManager.Ins.removeEventListener(EventManager.MatchingSucceed, MatchSucceed);
        Btns.SetActive(true);
        Pick.SetActive(false);
        Bg.SetActive(true);
        // Returns to the level menu so that a new level can be picked.
        UIManager.Ins.Open(UIKeys.LevelSelectMenuUI);
        EnemyHead.gameObject.SetActive(false);
        IsPicking = 0;
        AudioManager.Ins.Stop("Matching");
        if (data != null)
        {
            LoginMsgMgr.Ins.PlayerRead(3);
            EightBallMsgMgr.Ins.OnCMsg8BallLeaveMatchRequest();
        }

    }

    /// <summary>
    /// True while the 40-second matching timeout is armed.
    /// </summary>
    bool PlayerMatching;
    float PlayerMatchingTime;
    void Update()
    {
        // Ticks once per real second, independent of timeScale, and the count stops at zero. For
        // example, 40 at start reads 39 after one second and 0 from 40 seconds on.
        if (Time.realtimeSinceStartup - UpdateTime >= 1)
        {
            UpdateTime = Time.realtimeSinceStartup;
            CountDownSeconds--;
            if (CountDownSeconds <= 0)
            {
                CountDownSeconds = 0;
            }
            CountDown.text = CountDownSeconds.ToString();
        }
        // If matching started at t=100, the tip and the cancel fire on the first frame after
        // t=140.
        if (PlayerMatching && Time.realtimeSinceStartup - PlayerMatchingTime > 40)
        {
            UIManager.Ins.Open(UIKeys.TipsUI, "暂时找不到对手，请稍后进行匹配！");
            DoCloseMatch(null);
        }
        // StartLightTime restarts every LightEffectTime (2) seconds.
        if (Time.realtimeSinceStartup - StartLightTime > LightEffectTime)
        {
            StartLightTime = Time.realtimeSinceStartup;
        }
        if (IsPicking != 0)
        {
            // The argument 12f is passed every frame and is not scaled by frame time.
            Roll.Move(12f);
        }
        // Waits until MainUIStart has set UIRoot before opening the rename dialog, and clears the
        // flag so the dialog opens once.
        if (UIManager.Ins.UIRoot != null && PlayerData.Ins.IsNeedRename)
        {
            PlayerData.Ins.IsNeedRename = false;
            UserInfoUI.OpenRename();
        }
        // Consumes the static flag set through SetNeedRefreshData, so other code can request a
        // refresh without a reference to this object.
        if (NeedRefreshData)
        {
            NeedRefreshData = false;
            RefreshData();
        }

    }
    float StartLightTime;
    float StartBtnTime;
    public float GameStartTime;
    void LightBtn()
    {

    }
    /// <summary>
    /// Sends the hall request again and refreshes only the head sprite; the other labels update
    /// through RefreshData.
    /// </summary>
    public override void RefreshUI()
    {
        LoginMsgMgr.Ins.GetCMsgBackHallOKRequest();
        CurrentHead.sprite = PlayerData.Ins.MyCurrentHeadUrl;
    }

    void RefreshGold(EventW e)
    {
        RefreshData();
    }
    void RefreshData()
    {
        CurrentName.text = PlayerData.Ins.PlayerName;
        CurrentHead.sprite = PlayerData.Ins.MyCurrentHeadUrl;
        Gold.text = PlayerData.Ins.Gold.ToString();
        Diamond.text = PlayerData.Ins.Diamond.ToString();
    }

    /// <summary>
    /// 设置需要刷新数据
    /// </summary>
    public static void SetNeedRefreshData()
    {
        NeedRefreshData = true;
    }

    void BeginGame(EventW ev)
    {
    }

    public override UIKeys UIKey
    {
        get { return UIKeys.MainUI; }
    }

    /// <summary>
    /// Maps mode names to room types 1 to 4. A null, non-string or unknown Obj starts nothing.
    /// </summary>
    void Picking8Ball(EventW e)
    {
        if (e.Obj != null)
        {
            switch (e.Obj as string)
            {
                case "EightBallCommonMode":
                    Test8Ball(1);
                    break;
                case "EightBallSeniorMode":
                    Test8Ball(2);
                    break;
                case "EightBallAllInMode":
                    Test8Ball(3);
                    break;
                case "EightBallMasterMode":
                    Test8Ball(4);
                    break;
                default:
                    break;
            }
            
        }
    }
    /// <summary>
    /// Starts a search with room type 1.
    /// </summary>
    public void Test8BallForEx()
    {
        Test8Ball(1);
    }
    /// <summary>
    /// Closes both menus, starts the countdown and timeout, and asks the server to enter room
    /// roomType. It then sets IsPicking to 1 and waits for MatchingSucceed.
    /// </summary>
    void Test8Ball(int roomType)
    {
        UIManager.Ins.Close(UIKeys.ModelSelectMenuUI);
        UIManager.Ins.Close(UIKeys.LevelSelectMenuUI);

        PlayerData.Ins.IsShowAnnounce = false;
        PlayerData.Ins.Type = PlayerData.FightType.Player;
        GameLog.AddLog("PlayerData.Ins.Type" + PlayerData.Ins.Type);
        CountDown.gameObject.SetActive(true);
        CountDownSeconds = 40;
        CountDown.text = CountDownSeconds.ToString();
        UpdateTime = Time.realtimeSinceStartup;
        PlayerMatching = true;
        PlayerMatchingTime = Time.realtimeSinceStartup;
        EightBallMsgMgr.Ins.OnCMsgLoginRoomRequest(roomType);
        IsPicking = 1;
        // Added per attempt and removed in MatchSucceed, DoCloseMatch (a timeout or cancel) and
        // OnDestroy.
        EventManager.Ins.addEventListener(EventManager.MatchingSucceed, MatchSucceed);
    }

    void MatchSucceed(EventW e)
    {
        // Removed first, so a repeated MatchingSucceed cannot start the coroutines again.
        EventManager.Ins.removeEventListener(EventManager.MatchingSucceed, MatchSucceed);
        // A match found ends the 40-second timeout, so it cannot cancel the scene load.
        PlayerMatching = false;
        StartCoroutine(ShowPlayer(1));
        StartCoroutine(LoadScene8Ball(1));
    }

    /// <summary>
    /// After 0.8 seconds it swaps the matching sound for the success sound, but only if IsPicking
    /// still equals result. A cancel during the wait sets IsPicking to 0 and suppresses the swap.
    /// </summary>
    IEnumerator ShowPlayer(int result)
    {
        yield return new WaitForSeconds(0.8f);
        if (IsPicking != result)
            yield break;
        AudioManager.Ins.Play("MatchSuccess");
        AudioManager.Ins.Stop("Matching");
    }
    /// <summary>
    /// At 1.5 seconds, after ShowPlayer, loads the 8Ball scene under the same IsPicking check,
    /// clearing IsPicking first.
    /// </summary>
    IEnumerator LoadScene8Ball(int result)
    {
        yield return new WaitForSeconds(1.5f);
        if (IsPicking != result)
            yield break;
        AudioManager.Ins.Stop("Matching");
        IsPicking = 0;
        TBSceneManager.LoadScene("8Ball");
    }
}
