/*
 * Renders a three-seat ball game in which each seat's drawn ball values are summed and a total of
 * 28 or more busts. InitUI binds the widgets from VM and the button handlers, and RefreshUI resets
 * the screen and subscribes once to the Lucky28 events. A round flows Prepare (5 s start
 * countdown), then Start, then ShotRole, then ShotResult, then End. The first ShotRole slides the
 * covered balls to the seats and re-dispatches itself after 1 s; later ShotRole calls start a 14 s
 * turn timer at the acting seat. ShotResult moves the new ball and updates points and stakes; End
 * draws money and win or coin animations and sends a settlement request after 7 s. State is shared
 * through the XingyunsaichangUIDB singleton, which this class reads and partly resets, plus local
 * fields such as qian, Lunshu and the one/two/three flags, and cleanup chains through delays
 * ending in Chongzhijiemian.
 */
using System;
using System.Collections.Generic;
using Assets.scripts.core.eventw;
using Assets.Scripts;
using Assets.Scripts.DB;
using Assets.Scripts.Manager;
using Assets.Scripts.Tools;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using Assets.Resources.Config;
using Assets.Script.SystemQ.Socket.worker;

//幸运赛场
public class XingyunsaichangUI : TBUI
{
    /// <summary>
    /// Key that UIManager uses to open and close this screen, including from DoQueding and
    /// Lucky28Gundan.
    /// </summary>
    public override UIKeys UIKey { get { return UIKeys.XingyunsaichangUI; } }

    private GameObject CloseBtn, Wenhao, GiveupBtn, PlusMoneyOne, PlusMoneyTwo, PlusMoneyThree, PlusMoneyFour, PlusMoneyFive;
    private Text PlusMoneyOneText, PlusMoneyTwoText, PlusMoneyThreeText, PlusMoneyFourText, PlusMoneyFiveText, NoBallMoney, Money;
    private GameObject GuanrenmoneyBtn;
    private GameObject Nomoney, MoneyYushe, TheballBtn, BuwantstheballBtn;
    /// <summary>
    /// Ball widgets are indexed by ball value: the values in PlayerBallList and ZongBallList are
    /// used directly as indices, and Chongzhijiemian never resets index 0 to the row.
    /// </summary>
    private List<GameObject> ZongBall;//all balls
    /// <summary>
    /// Coins spawned by GlodObj during the round; GoldRuKu flies up to 20 of them to the winner,
    /// and DestroyGlod destroys them all and clears the list.
    /// </summary>
    private List<GameObject> Goldobj = new List<GameObject>();
    private int WhoPlayer;//是哪位玩家射球
    public GameObject LeftIcon, MyIcon, RightIcon;
    private GameObject XiabianObj, NotBallEnd;//下面那个
    /// <summary>
    /// The stake sent with shoot and not-shoot requests. InterfaceRecover sets it to tier 1, the
    /// tier buttons raise it, and it is overwritten with PlayerShotGold when the local seat's turn
    /// begins.
    /// </summary>
    private int YesballMoney;//投放金额
    private Text LeftPlayerMoney, LeftPlayerChushou, LeftPlayerName, RightPlayerMoney, RightlayerChushou, RightPlayerName, MyPlayerMoney, MylayerChushou, MyPlayerName;
    private GameObject LeftGenqiu, RightGenqiu, MyGenqiu, DaojishiObj;//跟球图标
    private Text DaojishiText;
    private GameObject MyGiveupOrBlast, LeftGiveupOrBlast, RightGiveupOrBlast;
    private Text Mypoints, Leftpoints, Rightpoints;
    /// <summary>
    /// Set when a round ends or the screen is left; the next Lucky28Prepare then runs
    /// InterfaceRecover once and clears the flag.
    /// </summary>
    private bool YesorNorefresh = false;
    private List<GameObject> WenhaoBall;//左中右问号
    private Text TotalAmount, Bottomnote, Ceiling;
    private GameObject NoballDaodigou;
    private Text Roundnumber;//游戏轮数
    private GameObject LuckBallTaba, Luckdiban;
    private Text Zongballnumber;//总球数
    /// <summary>
    /// The round number for which FeiGoldFalse last spawned coins; coins only fly when the DB round
    /// differs from this value.
    /// </summary>
    private int Lunshu = 1;
    private int Jidang;//飞多少金额
    private GameObject LeftBall, LeftZhu, MyBall, MyZhu, RightBall, RightZhu, GoGOdaojishi;//转化成数的GameObject
    private GameObject LeftFangqiball, RightFangqiBall, Leftzhezhao, Myzhezhao, Rightzhezhao;
    private GameObject Buyaoqiuwenzi;//金色的不要求字
    private GameObject LeftaddGold, MyaddGoid, RightaddGoid;//加金框
    private Text LeftaddGoidText, MyaddGoidText, RightaddGoidText;//加金额的文本
    private List<GameObject> BaodianEffect;//爆点效果列表
    private GameObject VictoryEffect;//胜利效果
    public List<GameObject> XiazhuGold;//下注时玩家出黄金

    //总球数那三个
    private Text Leftzongnumber, Rightzongnumber;

    //退出UI
    private GameObject TuichuUI, Queding, Quxiao, Heidi;
    /// <summary>
    /// Sprite holder for the shoot label; Lucky28ShotRole swaps it between the all-in and normal
    /// sprites.
    /// </summary>
    public GameObject Yaoqiudezi;
    private bool _close = false;
    /// <summary>
    /// Name returned by DelayDo for the pending settlement call, so that InterfaceRecover can
    /// cancel it; it is empty until the first round ends.
    /// </summary>
    private string _settlementDelayName = string.Empty;

    private bool shangxingmei;
    /// <summary>
    /// Per-seat flags set when that seat shoots (in ShotResult) and consumed by FeiGoldFalse, which
    /// spawns that seat's coins on the next round change and then clears the flag.
    /// </summary>
    private bool one, two, three;
    /// <summary>
    /// False at round start; the first Lucky28ShotRole finds it false, runs the covered-ball slide
    /// instead of a turn, and sets it.
    /// </summary>
    private bool oneRoom;


    /// <summary>
    /// Only resolves widgets by name and wires button handlers. Game-event subscriptions are added
    /// in RefreshUI and removed in Removeeventlisteners, so they can be undone on exit.
    /// </summary>
    public override void InitUI()
    {
        TuichuUI = VM["tuichuxuanze"]; Queding = VM["queding"]; Quxiao = VM["quxiao"]; Heidi = VM["guanbiUi"];


        LeftIcon = VM["Lefticon"]; MyIcon = VM["Myicon"]; RightIcon = VM["righticon"];
        Yaoqiudezi = VM["yaoqiudezi"];
        Wenhao = VM["wenhao"];

        //总数三个
        Leftzongnumber = VM["leftdianshuzong"].GetComponent<Text>();
        Rightzongnumber = VM["Rightdianshuzong"].GetComponent<Text>();
        VictoryEffect = VM["VictoryEffect"];
        LeftaddGoidText = VM["zuoaddgoldtext"].GetComponent<Text>(); MyaddGoidText = VM["myaddgoldtext"].GetComponent<Text>(); RightaddGoidText = VM["youaddgoldtext"].GetComponent<Text>();
        LeftaddGold = VM["zuoaddgold"]; MyaddGoid = VM["myaddgold"]; RightaddGoid = VM["youaddgold"];
        Buyaoqiuwenzi = VM["buyaodezi"];
        LeftFangqiball = VM["leftkuang"]; RightFangqiBall = VM["rightkuang"];
        Leftzhezhao = VM["leftheidi"]; Myzhezhao = VM["Myheidi"]; Rightzhezhao = VM["Rightheidi"];
        GoGOdaojishi = VM["daojishiTextzhong"];
        LeftBall = VM["leftoo"]; LeftZhu = VM["leftnicai"]; MyBall = VM["myoo"]; MyZhu = VM["mynicai"]; RightBall = VM["rightoo"]; RightZhu = VM["rightnicai"];
        Zongballnumber = VM["Mydianshuzong"].GetComponent<Text>();
        Luckdiban = VM["balldibian"];
        LuckBallTaba = VM["ballfuqin"];
        NotBallEnd = VM["buyaoqiugendaodi"]; NoballDaodigou = VM["ui-gou"];
        Bottomnote = VM["duzhushu"].GetComponent<Text>(); Ceiling = VM["shangxianshu"].GetComponent<Text>();
        MoneyYushe = VM["ui-zhujuetuxiang"]; GuanrenmoneyBtn = VM["UI_anluihuang"]; Money = VM["LvText"].GetComponent<Text>(); PlusMoneyOne = VM["UI_anluihuang300"]; PlusMoneyTwo = VM["UI_anluihuang600"]; PlusMoneyThree = VM["UI_anluihuang900"]; PlusMoneyFour = VM["UI_anluihuang1500"]; PlusMoneyFive = VM["UI_anluihuang3000"];
        PlusMoneyOneText = VM["yidang"].GetComponent<Text>(); PlusMoneyTwoText = VM["erdang"].GetComponent<Text>(); PlusMoneyThreeText = VM["sandang"].GetComponent<Text>(); PlusMoneyFourText = VM["sidang"].GetComponent<Text>(); PlusMoneyFiveText = VM["wudang"].GetComponent<Text>();
        NoBallMoney = VM["lanText"].GetComponent<Text>();
        TheballBtn = VM["ui-anniulv"]; CloseBtn = VM["ui_fanhui"]; GiveupBtn = VM["ui-anniuhong"]; XiabianObj = VM["anliuguadian"];
        TotalAmount = VM["Zongqianshu"].GetComponent<Text>();
        LeftPlayerMoney = VM["leftmoney"].GetComponent<Text>(); LeftPlayerChushou = VM["lefthuamoney"].GetComponent<Text>(); LeftPlayerName = VM["leftname"].GetComponent<Text>();
        RightPlayerMoney = VM["Rightmoney"].GetComponent<Text>(); RightlayerChushou = VM["rightchumoney"].GetComponent<Text>(); MylayerChushou = VM["myhuamoney"].GetComponent<Text>(); RightPlayerName = VM["rightname"].GetComponent<Text>();
        MyPlayerMoney = VM["Mymoney"].GetComponent<Text>(); MyPlayerName = VM["Myname"].GetComponent<Text>();
        LeftGenqiu = VM["Leftgenzhu"]; RightGenqiu = VM["Rightgenzhu"]; MyGenqiu = VM["Myyaoqiu"];
        DaojishiObj = VM["ui-daojishi"]; DaojishiText = VM["daojishiText"].GetComponent<Text>();
        MyGiveupOrBlast = VM["MyGiveupOrBlast"]; LeftGiveupOrBlast = VM["leftfangqi"]; RightGiveupOrBlast = VM["rightfangqi"];
        BuwantstheballBtn = VM["UI_anluilan"];
        Mypoints = VM["Mydianshu"].GetComponent<Text>(); Leftpoints = VM["leftdianshu"].GetComponent<Text>(); Rightpoints = VM["Rightdianshu"].GetComponent<Text>();
        // The order is left, local, right, matching the seat indices 0, 1, 2 that XingyunPlayer
        // and every seat switch use.
        WenhaoBall = new List<GameObject>() { VM["shangqiudongbaizuo"], VM["shangqiudongbaizhong"], VM["shangqiudongbaiyou"] };//底下三个白球
        // Sixteen entries, so any ball value used as an index here must lie within 0..15.
        ZongBall = new List<GameObject>() { VM["shangqiudong0"], VM["shangqiudong1"], VM["shangqiudong2"], VM["shangqiudong3"], VM["shangqiudong4"], VM["shangqiudong5"], VM["shangqiudong6"], VM["shangqiudong7"], VM["shangqiudong8"],
            VM["shangqiudong9"],VM["shangqiudong10"],VM["shangqiudong11"],VM["shangqiudong12"],VM["shangqiudong13"],VM["shangqiudong14"],VM["shangqiudong15"] };//16个球
        // Indexed by seat, like WenhaoBall; TotalpointsBall turns on the entry for a bust seat.
        BaodianEffect = new List<GameObject>() { VM["LeftEfect"], VM["MyEfect"], VM["RightEfect"] };
        // Indexed by seat; ShuiGOGOLuoji shows a seat's entry when it bets, and FeiGoldFalse hides
        // all of them once coins are spawned.
        XiazhuGold = new List<GameObject>() { VM["leftxiazhugold"], VM["myxiazhugold"], VM["rightxiazhugold"] };
        Roundnumber = VM["lunshu"].GetComponent<Text>();


        // The back button only opens the confirm dialog; the actual leaving happens in DoQueding.
        EventListener.Get(CloseBtn).onClick = DoClose;
        EventListener.Get(Queding).onClick = DoQueding;
        EventListener.Get(Quxiao).onClick = DoQuxiao;
        EventListener.Get(Heidi).onClick = DoHeidi;
        EventListener.Get(Wenhao).onClick = DoWenhao;
        EventListener.Get(NotBallEnd).onClick = DoNoballDaodi;
        EventListener.Get(PlusMoneyOne).onClick = DoPlusMoneyOne;
        EventListener.Get(PlusMoneyTwo).onClick = DoPlusMoneyTwo;
        EventListener.Get(PlusMoneyThree).onClick = DoPlusMoneyThree;
        EventListener.Get(PlusMoneyFour).onClick = DoPlusMoneyFour;
        EventListener.Get(PlusMoneyFive).onClick = DoPlusMoneyFive;
        EventListener.Get(GuanrenmoneyBtn).onClick = DoGuanrenmoney;
        EventListener.Get(TheballBtn).onClick = DoonClockTheballBtn;
        EventListener.Get(GiveupBtn).onClick = DoonclickGiveupBtn;
        EventListener.Get(BuwantstheballBtn).onClick = DoonclickBuwantstheballBtn;
    }

    //退出后的选择界面
    private void DoHeidi(PointerEventData go)
    {
        // Tapping the dark backdrop dismisses the exit dialog the same way the cancel button does.
        TuichuUI.SetActive(false);
    }

    private void DoQuxiao(PointerEventData go)
    {
        TuichuUI.SetActive(false);
    }

    /// <summary>
    /// Confirmed exit. Listeners are removed first so that no game event reaches the closing
    /// screen. The pot is cleared and YesorNorefresh is set so that a reopened screen resets on the
    /// next Prepare. The screen then closes, the leave-room request is sent and XingyunnanduUI
    /// opens.
    /// </summary>
    private void DoQueding(PointerEventData go)
    {
        Removeeventlisteners();
        //界面恢复
        TotalAmount.text = "0";
        XingyunsaichangUIDB.Ins.Betgold = 0;
        XingyunsaichangUIDB.Ins.FangqiOrbaodian = false;

        YesorNorefresh = true;
        _close = true;
        // DestroyGlod also schedules Chongzhijiemian 5 s later, so the balls go back to the row
        // even after this screen has closed.
        DestroyGlod();
        UIManager.Ins.Close(UIKeys.XingyunsaichangUI);
        LoginMsgMgr.Ins.GetCMsgLeaveRoomRequest();
        UIManager.Ins.Open(UIKeys.XingyunnanduUI);
    }

    private void DoWenhao(PointerEventData go)
    {
        // Opens the tips screen with a fixed message; the help button has no other effect.
        UIManager.Ins.Open(UIKeys.TipsUI, "玩命开发中，敬请期待");
    }

    private void DoNoballDaodi(PointerEventData go)
    {
        // Toggles auto-decline. While YesOrNoZidong is set, the local turn in Lucky28ShotRole
        // sends a not-shoot request after 1 s instead of showing the buttons, and the checkmark
        // mirrors the flag.
        if (XingyunsaichangUIDB.Ins.YesOrNoZidong == false)
        {
            XingyunsaichangUIDB.Ins.YesOrNoZidong = true;
        }
        else
        {
            XingyunsaichangUIDB.Ins.YesOrNoZidong = false;
        }
        NoballDaodigou.SetActive(XingyunsaichangUIDB.Ins.YesOrNoZidong);
    }

    private void RoundnumberJisuan()
    {
        // Builds the "round x/max" label from the DB round and the table's qmaxround for the
        // current LuckType. Chongzhijiemian sets the round to 0 before calling this, so the label
        // reads 0/max between games.
        var DBLucky28VO = DBTableMgr.Ins.GetDBLucky28VObyKey(XingyunsaichangUIDB.Ins.LuckType);
        int zongNumber = DBLucky28VO.qmaxround;
        Roundnumber.text = "第" + XingyunsaichangUIDB.Ins.Roundnumber + "/" + zongNumber + "轮";
    }
    //不要球的方法
    private void DoonclickBuwantstheballBtn(PointerEventData go)
    {
        // Declining is refused in round 1; Lucky28ShotRole also greys the decline controls in that
        // round.
        if (XingyunsaichangUIDB.Ins.Roundnumber == 1)
        {
            return;
        }
        else
        {
            Sendmessageball(XingyunConstUI.PlayerChooseGunOrNot_NotExeGun, YesballMoney);
        }
    }
    //放弃球 or 爆球的方法
    private void DoonclickGiveupBtn(PointerEventData go)
    {
        MyGiveupOrBlast.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/XingyunsaichangUI/ui-fangqi");
        MyGiveupOrBlast.SetActive(true);
        XiabianObj.SetActive(false);
        // Setting FangqiOrbaodian keeps the action bar hidden on later local turns, because
        // Lucky28ShotRole shows it only while this flag is false.
        XingyunsaichangUIDB.Ins.FangqiOrbaodian = true;
        Sendmessageball(XingyunConstUI.PlayerChooseGunOrNot_GiveUp, 0);
    }
    //射击button
    private void DoonClockTheballBtn(PointerEventData go)
    {
        // Shoots at the stake chosen with the tier buttons, or at the one copied from
        // PlayerShotGold when the turn began.
        Sendmessageball(XingyunConstUI.PlayerChooseGunOrNot_ExeGun, YesballMoney);
        XiabianObj.SetActive(false);
    }
    //发送射球消息
    private void Sendmessageball(int shotType, int money = 0)
    {
        // Every choice hides the action bar and the stake panel before the request is sent. For a
        // not-shoot while the player is still in the round, the "decline to the end" option is
        // shown so the player can switch to auto.
        XiabianObj.SetActive(false);
        if (XingyunsaichangUIDB.Ins.FangqiOrbaodian == false)
        {
            if (shotType == XingyunConstUI.PlayerChooseGunOrNot_NotExeGun)
            {
                NotBallEnd.SetActive(true);
            }
        }
        MoneyYushe.SetActive(false);
        LoginMsgMgr.Ins.GetCMsgLucky28ShotRequest(shotType, money);
    }
    //球数是否大于28
    private void TotalpointsBall(List<int> zongBall, Text points, GameObject giveupOrBlast, int type)
    {
        // sum counts every ball, while shuai is the value compared with 28, and for the local seat
        // (type 1) shuai leaves out the first ball, so that list must be non-empty. Example for
        // type 1 with [5, 10, 14]: sum 29, shuai 24, so no bust; points shows 24点 and the total
        // label shows 29点. The same list on type 0 busts and shows 29点.
        int sum = 0; int shuai = 0;
        for (int i = 0; i < zongBall.Count; i++)
        {
            sum += zongBall[i];
        }
        shuai = sum;
        if (type == 1)
        {
            shuai -= zongBall[0];
        }
        if (shuai >= 28)//点数是否大于等于28方法
        {
            giveupOrBlast.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/XingyunsaichangUI/ui-baodian");
            giveupOrBlast.SetActive(true);
            giveupOrBlast.GetComponent<Image>().SetNativeSize();
            points.text = sum + "点";
            BaodianEffect[type].SetActive(true);
            if (type == 0)//暂时看为止有报点就会播放盖住效果
            {
                Leftzhezhao.SetActive(true);
                // A bust seat's mask covers the full 308x222 area lowered to y 74; a give-up in
                // ShuiGOGOLuoji uses a shorter 130-high mask at y 120 instead.
                Leftzhezhao.transform.localPosition = new Vector3(Leftzhezhao.transform.localPosition.x, 74);
                Leftzhezhao.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(308, 222);
            }
            else if (type == 1)
            {
                Myzhezhao.SetActive(true);
                // Marks the local player as out for the rest of the round, which keeps the action
                // bar hidden on the following turns.
                XingyunsaichangUIDB.Ins.FangqiOrbaodian = true;
                points.text = shuai + "点";
                Zongballnumber.text = "总点数：" + sum + "点";
            }
            else if (type == 2)
            {
                Rightzhezhao.SetActive(true);
                Rightzhezhao.transform.localPosition = new Vector3(Rightzhezhao.transform.localPosition.x, 74);
                Rightzhezhao.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(308, 222);
            }
        }
        else
        {
            points.text = sum + "点";
            if (type == 1)
            {
                points.text = shuai + "点";
                Zongballnumber.text = "总点数：" + sum + "点";
            }
        }
    }
    //刷新一个球的方法
    private void ReRefresherBall()
    {
        // Only the newest ball of the acting seat is tweened. Its slot x is a per-seat base plus a
        // step times (last index − 1). Example for the left seat with three balls: index 2 gives x
        // = −1022 + 40·1 = −982.
        switch (XingyunsaichangUIDB.Ins.WhoPlayer)
        {
            case 0:
                var zuoball = XingyunsaichangUIDB.Ins.XingyunPlayer[0].PlayerBallList.Count - 1;
                var leftball = XingyunsaichangUIDB.Ins.XingyunPlayer[0].PlayerBallList[zuoball];
                // For the side seats a ball value of 0 counts as no ball, and nothing moves.
                if (leftball == 0)
                {
                    return;
                }
                // The tween added here stays on the ball until Chongzhijiemian removes it when the
                // row is reset.
                var leftbalTween = ZongBall[leftball].AddComponent<ChaoTween>();//赋值对应球球的chaotween
                leftbalTween.ChaoFps = 30;
                int lefti = -1022 + (40 * (zuoball - 1));
                leftbalTween.ChaoPostation = new Vector3(lefti, -110f);
                leftbalTween.Starta();
                break;
            case 1:
                // For the local seat, a one-entry list holds only the first ball, which the
                // question-ball widget shows, so nothing moves.
                if (XingyunsaichangUIDB.Ins.XingyunPlayer[1].PlayerBallList.Count == 1)
                {
                    return;
                }
                var zhongball = XingyunsaichangUIDB.Ins.XingyunPlayer[1].PlayerBallList.Count - 1;
                var mycurBall = XingyunsaichangUIDB.Ins.XingyunPlayer[1].PlayerBallList[zhongball];
                var myBalTween = ZongBall[mycurBall].AddComponent<ChaoTween>();//赋值对应球球的chaotween
                myBalTween.ChaoFps = 30;
                // Same rule as the left seat with a 45 step and base −560. Example: four balls
                // give index 3 and x = −560 + 90 = −470.
                int myi = -560 + (45 * (zhongball - 1));
                myBalTween.ChaoPostation = new Vector3(myi, -320);
                myBalTween.Starta();
                break;
            case 2:
                var youball = XingyunsaichangUIDB.Ins.XingyunPlayer[2].PlayerBallList.Count - 1;
                var rightball = XingyunsaichangUIDB.Ins.XingyunPlayer[2].PlayerBallList[youball];
                if (rightball == 0)
                {
                    return;
                }
                var rightBallTween = ZongBall[rightball].AddComponent<ChaoTween>();//赋值对应球球的chaotween
                rightBallTween.ChaoFps = 30;
                int rigtth = -87 + (40 * (youball - 1));
                rightBallTween.ChaoPostation = new Vector3(rigtth, -110f);
                rightBallTween.Starta();
                break;
        }
    }

    //钱相关
    private void DoGuanrenmoney(PointerEventData go)
    {
        // Only opens the stake tier panel; a tier handler closes it once a tier is accepted.
        MoneyYushe.SetActive(true);
    }

    private void DoPlusMoneyFive(PointerEventData go)
    {
        var DBLucky28V0 = DBTableMgr.Ins.GetDBLucky28VObyKey(XingyunsaichangUIDB.Ins.LuckType);
        var money = DBLucky28V0.qbetgold5;
        // When the current stake is above this tier, the stake, the labels and the panel are left
        // unchanged.
        if (XingyunsaichangUIDB.Ins.PlayerShotGold > money)
        {
            return;
        }
        YesballMoney = money;
        Money.text = money.ToString();
        NoBallMoney.text = money.ToString();
        MoneyYushe.SetActive(false);
    }

    private void DoPlusMoneyFour(PointerEventData go)
    {
        // Tier 4 reads qbetgold4; Jisuandangwei maps this stake back to four coins per seat.
        var DBLucky28V0 = DBTableMgr.Ins.GetDBLucky28VObyKey(XingyunsaichangUIDB.Ins.LuckType);
        var money = DBLucky28V0.qbetgold4;
        if (XingyunsaichangUIDB.Ins.PlayerShotGold > money)
        {
            return;
        }
        YesballMoney = money;
        Money.text = money.ToString();
        NoBallMoney.text = money.ToString();
        MoneyYushe.SetActive(false);
    }

    private void DoPlusMoneyThree(PointerEventData go)
    {
        // Tier 3 reads qbetgold3; Jisuandangwei maps this stake back to three coins per seat.
        var DBLucky28V0 = DBTableMgr.Ins.GetDBLucky28VObyKey(XingyunsaichangUIDB.Ins.LuckType);
        var money = DBLucky28V0.qbetgold3;
        if (XingyunsaichangUIDB.Ins.PlayerShotGold > money)
        {
            return;
        }
        YesballMoney = money;
        Money.text = money.ToString();
        NoBallMoney.text = money.ToString();
        MoneyYushe.SetActive(false);
    }

    private void DoPlusMoneyTwo(PointerEventData go)
    {
        // Tier 2 reads qbetgold2; Jisuandangwei maps this stake back to two coins per seat.
        var DBLucky28V0 = DBTableMgr.Ins.GetDBLucky28VObyKey(XingyunsaichangUIDB.Ins.LuckType);
        var money = DBLucky28V0.qbetgold2;
        if (XingyunsaichangUIDB.Ins.PlayerShotGold > money)
        {
            return;
        }
        YesballMoney = money;
        Money.text = money.ToString();
        NoBallMoney.text = money.ToString();
        MoneyYushe.SetActive(false);
    }

    private void DoPlusMoneyOne(PointerEventData go)
    {
        // Tier 1 is also the default stake set by InterfaceRecover, so picking it only matters
        // after another tier was chosen. It is refused once PlayerShotGold exceeds it.
        var DBLucky28V0 = DBTableMgr.Ins.GetDBLucky28VObyKey(XingyunsaichangUIDB.Ins.LuckType);
        var money = DBLucky28V0.qbetgold1;
        if (XingyunsaichangUIDB.Ins.PlayerShotGold > money)
        {
            return;
        }
        YesballMoney = money;
        Money.text = money.ToString();
        NoBallMoney.text = money.ToString();
        MoneyYushe.SetActive(false);
    }
    private void Removeeventlisteners()
    {

        // Clearing YesOrNoAddEventManager lets the next RefreshUI add the six listeners again; a
        // set flag would stop that.
        XingyunsaichangUIDB.Ins.YesOrNoAddEventManager = false;
        EventManager.Ins.removeEventListener(EventManager.Lucky28Prepare, Lucky28Prepare);
        EventManager.Ins.removeEventListener(EventManager.Lucky28Start, Lucky28Start);
        EventManager.Ins.removeEventListener(EventManager.Lucky28ShotRole, Lucky28ShotRole);
        EventManager.Ins.removeEventListener(EventManager.Lucky28ShotResult, Lucky28ShotResult);
        EventManager.Ins.removeEventListener(EventManager.Lucky28End, Lucky28End);
        EventManager.Ins.removeEventListener(EventManager.LuckGunchufangjian, Lucky28Gundan);
      
    }

    private void DoClose(PointerEventData data)
    {
        // Opens the exit confirmation and queues its opening animation; nothing is reset until the
        // confirm button is pressed.
        TuichuUI.SetActive(true);
        TuichuUI.GetComponent<Animation>().PlayQueued("tongyongani_in");
    }

    //界面恢复
    public void InterfaceRecover()
    {
        // Cancels a settlement still pending from the last round, so that it cannot fire after
        // this reset.
        DelayDo.DeleteDelayDo(_settlementDelayName);
        XingyunsaichangUIDB.Ins.Allinguomei = false;
        var DBLucky28V0 = DBTableMgr.Ins.GetDBLucky28VObyKey(XingyunsaichangUIDB.Ins.LuckType);
        XiabianObj.SetActive(false); MoneyYushe.SetActive(false); NotBallEnd.SetActive(false); LeftGenqiu.SetActive(false); RightGenqiu.SetActive(false); MyGenqiu.SetActive(false);
        DaojishiObj.SetActive(false); MyGiveupOrBlast.SetActive(false); LeftGiveupOrBlast.SetActive(false); RightGiveupOrBlast.SetActive(false);
        XingyunsaichangUIDB.Ins.YesOrNoZidong = false; Leftzongnumber.gameObject.SetActive(false); Rightzongnumber.gameObject.SetActive(false);
        _close = false;
        // With Lunshu back at 1, FeiGoldFalse spawns coins for the first time when the DB round
        // differs from 1.
        Lunshu = 1;
        LuckBallTaba.SetActive(false); Luckdiban.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/XingyunsaichangUI/ui-qiudi2"); Luckdiban.GetComponent<Image>().SetNativeSize();
        NoballDaodigou.SetActive(XingyunsaichangUIDB.Ins.YesOrNoZidong);
        // Clearing FangqiOrbaodian lets the action bar show again on the local seat's first turn.
        XingyunsaichangUIDB.Ins.PlayerShotGold = 0; XingyunsaichangUIDB.Ins.FangqiOrbaodian = false;

        //赋值本游戏的一些信息 如轮数  总金额  点  上限等
        Bottomnote.text = "底注" + DBLucky28V0.qbetgold1; Ceiling.text = "上限" + DBLucky28V0.qbetgold5; YesballMoney = DBLucky28V0.qbetgold1;
        Money.text = YesballMoney.ToString();//第一件 用户没开始射之前 放置在固定位置上的球 个数跟钱
        cishu = 0; qian = 0;
        TotalAmount.text = "0"; XingyunsaichangUIDB.Ins.Betgold = 0;
        LeftFangqiball.SetActive(true); RightFangqiBall.SetActive(true); Leftzhezhao.SetActive(false); Myzhezhao.SetActive(false); Rightzhezhao.SetActive(false);//第二件 玩家的遮罩显示情况
        GoGOdaojishi.SetActive(false);
        NoBallMoney.text = YesballMoney.ToString(); PlusMoneyOneText.text = DBLucky28V0.qbetgold1.ToString(); PlusMoneyTwoText.text = DBLucky28V0.qbetgold2.ToString(); PlusMoneyThreeText.text = DBLucky28V0.qbetgold3.ToString();//第三件 各玩家的投放情况
        PlusMoneyFourText.text = DBLucky28V0.qbetgold4.ToString(); PlusMoneyFiveText.text = DBLucky28V0.qbetgold5.ToString();

        // The loop checks i below Count together with ContainsKey, so only seats keyed 0..Count−1
        // are drawn; a seat that is skipped keeps its previous icon and texts.
        for (int i = 0; i < XingyunsaichangUIDB.Ins.XingyunPlayer.Count; i++)
        {
            if (XingyunsaichangUIDB.Ins.XingyunPlayer.ContainsKey(i))
            {
                switch (i)
                {
                    case 0:
                        LeftIcon.GetComponent<Image>().sprite = LoadManager.Ins.LoadHead(XingyunsaichangUIDB.Ins.XingyunPlayer[i].HeadID);
                        LeftPlayerName.text = XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerName;
                        LeftPlayerMoney.text = XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerGold.ToString();
                        break;
                    case 1:
                        MyIcon.GetComponent<Image>().sprite = LoadManager.Ins.LoadHead(XingyunsaichangUIDB.Ins.XingyunPlayer[i].HeadID);
                        MyPlayerName.text = XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerName;
                        MyPlayerMoney.text = XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerGold.ToString();
                        break;
                    case 2:
                        {
                            RightIcon.GetComponent<Image>().sprite = LoadManager.Ins.LoadHead(XingyunsaichangUIDB.Ins.XingyunPlayer[i].HeadID);
                            RightPlayerName.text = XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerName;
                            RightPlayerMoney.text = XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerGold.ToString();
                        }
                        break;
                }
            }
        }
    }

    
    //一局结束时的刷新
    private void Lucky28End(EventW ev)
    {
        // Endrefresh draws the final money and the win or coin animations; the resets that follow
        // zero the pot, the stake and the auto flag for the next round.
        Endrefresh();
        XingyunsaichangUIDB.Ins.YesOrNoZidong = false; TotalAmount.text = "0"; XingyunsaichangUIDB.Ins.Betgold = 0; XingyunsaichangUIDB.Ins.PlayerShotGold = 0; NoballDaodigou.SetActive(XingyunsaichangUIDB.Ins.YesOrNoZidong); XingyunsaichangUIDB.Ins.FangqiOrbaodian = false;
        YesorNorefresh = true; NotBallEnd.SetActive(false);
        // Reveals every seat's first ball now that the round is over.
        WenhaoBallTrue();
        // Only the side seats get totals here; the local seat's total label is kept current by
        // TotalpointsBall on each shot.
        if (XingyunsaichangUIDB.Ins.XingyunPlayer[0].PlayerBallList != null)
        {
            Jiesushuaqiu(XingyunsaichangUIDB.Ins.XingyunPlayer[0].PlayerBallList, Leftzongnumber);
        }
        if (XingyunsaichangUIDB.Ins.XingyunPlayer[2].PlayerBallList != null)
        {
            Jiesushuaqiu(XingyunsaichangUIDB.Ins.XingyunPlayer[2].PlayerBallList, Rightzongnumber);
        }
        // Settlement is sent 7 seconds after the round ends so the coin and win animations can
        // play. InterfaceRecover cancels this by the name DelayDoWithTime returns.
        _settlementDelayName = DelayDo.DelayDoWithTime("xingyunchangUiDestroyGlodLucky28End", Shangxing28SettlementEnd, 7);
    }
    //结束时的刷球
    private void Jiesushuaqiu(List<int> zongBall, Text points)
    {
        // Sums every ball, the first included. Example: [3, 9, 12] shows 总点数：24点 and makes the
        // label visible.
        int sum = 0;
        for (int i = 0; i < zongBall.Count; i++)
        {
            sum += zongBall[i];
        }
        points.gameObject.SetActive(true);
        points.text = "总点数：" + sum + "点";
    }
    //游戏结束结算的消息明文  放这边是为了防止多发结算消息
    private void Shangxing28SettlementEnd()
    {
        // YesOrNoEnd is cleared only in Lucky28Start, so at most one settlement request goes out
        // between one start and the next.
        if (XingyunsaichangUIDB.Ins.YesOrNoEnd == false)
        {
            XingyunsaichangUIDB.Ins.YesOrNoEnd = true;
            LoginMsgMgr.Ins.GetCMsgLucky28SettlementEndRequest();
        }
    }
    //白色问号盖住白球
    private void WenhaoBallTrue()
    {
        // Reads XingyunPlayer[0..2], so all three seats must exist. A first-ball value of 0 leaves
        // the question-mark sprite; any other value loads the ball sprite whose file name is that
        // number.
        for (int i = 0; i < WenhaoBall.Count; i++)
        {
            if (XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerBallList[0] != 0)
            {
                WenhaoBall[i].GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/8ball/player/" + XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerBallList[0]);
            }
        }
    }
    //金个飞的方法
    private void FeiGoldFalse()
    {
        // Runs once per change of round number. Coins fly only for seats whose flag a shot has set
        // since the last change, and each such seat spawns Jidang coins. Example: if
        // PlayerShotGold equals tier 3 and the left and right seats shot, each of them spawns 3
        // coins and the local seat spawns none.
        if (Lunshu != XingyunsaichangUIDB.Ins.Roundnumber)
        {
            Jisuandangwei();
            if (one)
            {
                for (int i = 0; i < Jidang; i++)
                {
                    GlodObj(0);
                }
                one = false;
            }
            if (two)
            {
                for (int i = 0; i < Jidang; i++)
                {
                    GlodObj(1);
                }
                two = false;
            }
            if (three)
            {
                for (int i = 0; i < Jidang; i++)
                {
                    GlodObj(2);
                }
                three = false;
            }
            // The bet icons that ShuiGOGOLuoji showed are hidden once their coins are spawned.
            for (int i = 0; i < XiazhuGold.Count; i++)
            {
                XiazhuGold[i].SetActive(false);
            }
            // Recording the round here stops a second ShotRole in the same round from spawning
            // coins again.
            Lunshu = XingyunsaichangUIDB.Ins.Roundnumber;
        }
    }
    //计算钱的方法 黄色飞几个
    private void Jisuandangwei()
    {
        // Maps the current stake to a coin count by exact match against the five table tiers. If
        // no tier matches, Jidang keeps its previous value, which is 0 before any match.
        var db = DBTableMgr.Ins.GetDBLucky28VObyKey(XingyunsaichangUIDB.Ins.LuckType);
        if (XingyunsaichangUIDB.Ins.PlayerShotGold == db.qbetgold1)
        {
            Jidang = 1;
        }
        else if (XingyunsaichangUIDB.Ins.PlayerShotGold == db.qbetgold2)
        {
            Jidang = 2;
        }
        else if (XingyunsaichangUIDB.Ins.PlayerShotGold == db.qbetgold3)
        {
            Jidang = 3;
        }
        else if (XingyunsaichangUIDB.Ins.PlayerShotGold == db.qbetgold4)
        {
            Jidang = 4;
        }
        else if (XingyunsaichangUIDB.Ins.PlayerShotGold == db.qbetgold5)
        {
            Jidang = 5;
        }
    }
    //一局结束时刷新各玩家金额
    private void Endrefresh()
    {
        // Indexes XingyunPlayer by 0..Count−1 without a key check. When Gamevictory is set, each
        // winning seat gets the win sprite, the VictoryEffect at its seat and all pot coins flown
        // to it, while losing seats with a nonzero AddGold get the add-gold animation. Without a
        // victory, every seat with a nonzero AddGold gets that animation.
        for (int i = 0; i < XingyunsaichangUIDB.Ins.XingyunPlayer.Count; i++)
        {
            switch (i)
            {
                case 0:
                    LeftPlayerMoney.text = XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerGold.ToString();
                    break;
                case 1:
                    MyPlayerMoney.text = XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerGold.ToString();
                    break;
                case 2:
                    RightPlayerMoney.text = XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerGold.ToString();
                    break;

            }
            if (XingyunsaichangUIDB.Ins.Gamevictory)
            {
                if (XingyunsaichangUIDB.Ins.XingyunPlayer[i].Victoryfailure)
                {
                    switch (i)
                    {
                        case 0:
                            LeftGiveupOrBlast.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/XingyunsaichangUI/ui-shengliwenzi");
                            LeftGiveupOrBlast.SetActive(true);
                            LeftGiveupOrBlast.GetComponent<Image>().SetNativeSize();
                            // VictoryEffect is a single object, so with more than one winner it
                            // ends at the last winner's position.
                            VictoryEffect.transform.localPosition = new Vector3(-471, 210);
                            VictoryEffect.SetActive(true);
                            break;
                        case 1:
                            MyGiveupOrBlast.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/XingyunsaichangUI/ui-shengliwenzi");
                            MyGiveupOrBlast.SetActive(true);
                            MyGiveupOrBlast.GetComponent<Image>().SetNativeSize();
                            VictoryEffect.transform.localPosition = new Vector3(-494, -198);
                            VictoryEffect.SetActive(true);
                            break;
                        case 2:
                            RightGiveupOrBlast.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/XingyunsaichangUI/ui-shengliwenzi");
                            RightGiveupOrBlast.SetActive(true);
                            RightGiveupOrBlast.GetComponent<Image>().SetNativeSize();
                            VictoryEffect.transform.localPosition = new Vector3(465, 212);
                            VictoryEffect.SetActive(true);
                            break;
                    }
                    GoldRuKu(i);
                }
                else if (XingyunsaichangUIDB.Ins.XingyunPlayer[i].AddGold != 0)
                {
                    GoldBuying goldwer = new GoldBuying();
                    goldwer.Goldobjtype(i, VM["wangjiaoxingxi"]);
                    PlayerGoldAnimation(i);
                }
            }
            else
            {
                if (XingyunsaichangUIDB.Ins.XingyunPlayer[i].AddGold != 0)
                {
                    GoldBuying goldwer = new GoldBuying();
                    goldwer.Goldobjtype(i, VM["wangjiaoxingxi"]);
                    PlayerGoldAnimation(i);
                }
            }
        }
        // With a victory, GoldRuKu schedules DestroyGlod itself after the coins land; otherwise
        // the coins are removed here at once.
        if (XingyunsaichangUIDB.Ins.Gamevictory == false)
        {
            DestroyGlod();
        }
    }
    //加钱动画
    private void PlayerGoldAnimation(int type)
    {
        // Shows +AddGold on the seat's add-gold box and queues its animation behind any that is
        // already playing.
        var piao = XingyunsaichangUIDB.Ins.XingyunPlayer[type];
        switch (type)
        {
            case 0:
                LeftaddGold.GetComponent<Animation>().PlayQueued("XingyunsaichangUI_addmoney");
                LeftaddGoidText.text = "+" + piao.AddGold;
                break;
            case 1:
                MyaddGoid.GetComponent<Animation>().PlayQueued("XingyunsaichangUI_addmoney");
                MyaddGoidText.text = "+" + piao.AddGold;
                break;
            case 2:
                RightaddGoid.GetComponent<Animation>().PlayQueued("XingyunsaichangUI_addmoney");
                RightaddGoidText.text = "+" + piao.AddGold;
                break;

        }
    }
    //金豆入库
    private void GoldRuKu(int type)
    {
        // Removes the pot tween that GlodObj added to each coin before a new tween toward the
        // winner is attached.
        for (int i = 0; i < Goldobj.Count; i++)
        {
            if (Goldobj[i].GetComponent<ChaoTween>() != null)
            {
                GameObject.Destroy(Goldobj[i].GetComponent<ChaoTween>());
            }
        }
        for (int i = 0; i < Goldobj.Count; i++)
        {
            // Only the first 20 coins fly to the winner, at fps 90; any extra coins are destroyed
            // at once. Example: 28 coins means 20 fly and 8 are destroyed.
            if (i < 20)
            {
                var goldtween = Goldobj[i].AddComponent<ChaoTween>();
                goldtween.ChaoFps = 90;
                switch (type)
                {
                    case 0:
                        goldtween.ChaoPostation = new Vector3(-474, 99);

                        break;
                    case 1:
                        goldtween.ChaoPostation = new Vector3(-456, -297);
                        break;
                    case 2:
                        goldtween.ChaoPostation = new Vector3(379, 109);
                        break;
                }
                goldtween.Starta();
            }
            else
            {
                GameObject.Destroy(Goldobj[i]);
            }
        }
        PlayerGoldAnimation(type);
        // After 1 s, DestroyGlod removes the landed coins and starts the 5 s board reset.
        DelayDo.DelayDoWithTime("xingyunchangUiGoldRuKu", DestroyGlod, 1);
    }

    //销毁金豆
    public void DestroyGlod()
    {
        for (int i = 0; i < Goldobj.Count; i++)
        {
            // Coins already destroyed in GoldRuKu compare equal to null through Unity's object
            // equality, so they are skipped here.
            if (Goldobj[i] != null)
            {
                GameObject.Destroy(Goldobj[i]);
            }
        }
        Goldobj.Clear();
        // Every call schedules the board reset, including on the exit paths; Chongzhijiemian runs
        // 5 s later.
        DelayDo.DelayDoWithTime("xingyunchangUiDestroyGlod", Chongzhijiemian, 5);
    }

    public void Chongzhijiemian()
    {
        //将剩余的球归位
        for (int i = 1; i < ZongBall.Count; i++)
        {
            if (ZongBall[i].GetComponent<ChaoTween>() != null)
            {
                Destroy(ZongBall[i].GetComponent<ChaoTween>());
            }
            // Balls 1..15 return to a single row 38 apart: ball 1 at x −735, ball 15 at −735 + 532
            // = −203. Ball 0 is left where it is.
            ZongBall[i].transform.localPosition = new Vector3(-735 + (38 * (i - 1)), 121);
            ZongBall[i].SetActive(true);
        }
        for (int i = 0; i < WenhaoBall.Count; i++)
        {
            // Each covered ball returns to the question-mark sprite and the shared start point,
            // ready for the next opening slide.
            WenhaoBall[i].GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/XingyunsaichangUI/ui-wenhaoqiu");
            WenhaoBall[i].transform.localPosition = new Vector3(-473, 121);
            WenhaoBall[i].SetActive(true);
        }
        LeftaddGoidText.gameObject.SetActive(false); MyaddGoidText.gameObject.SetActive(false); RightaddGoidText.gameObject.SetActive(false);
        VictoryEffect.SetActive(false);
        for (int i = 0; i < BaodianEffect.Count; i++)
        {
            BaodianEffect[i].SetActive(false);
        }
        LuckBallTaba.SetActive(false); Luckdiban.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/XingyunsaichangUI/ui-qiudi2"); Luckdiban.GetComponent<Image>().SetNativeSize();
        LeftGenqiu.SetActive(false); MyGenqiu.SetActive(false); RightGenqiu.SetActive(false);
        // Gamevictory is cleared here and not in Lucky28End, so it stays set while the win
        // animation and the coin flight run.
        XingyunsaichangUIDB.Ins.Gamevictory = false;
        Leftpoints.text = "0点"; Mypoints.text = "0点"; Rightpoints.text = "0点"; Zongballnumber.text = "总点数：0点";
        LeftFangqiball.SetActive(true); RightFangqiBall.SetActive(true); Leftzhezhao.SetActive(false); Myzhezhao.SetActive(false); Rightzhezhao.SetActive(false);
        // Round 0 makes the label read 0/max until the next round arrives.
        XingyunsaichangUIDB.Ins.Roundnumber = 0;
        RoundnumberJisuan();
    }

    private void ZongballShuaxin()
    {
        // Centres the remaining row: each ball missing below 15 shifts the row right by half a
        // slot (19). Example: with 13 balls left, shu is 2, so the first ball sits at −735 + 38 =
        // −697 and the rest follow 38 apart.
        List<int> BallList = XingyunsaichangUIDB.Ins.ZongBallList;
        int shu = 15 - BallList.Count;
        for (int i = 0; i < BallList.Count; i++)
        {
            ZongBall[BallList[i]].transform.localPosition = new Vector3(-735 + (19 * shu) + (i * 38), 121);
        }
    }


    //射球结果
    int cishu;//射球的次数
    long qian;//上一局射了多少金额
    private void Lucky28ShotResult(EventW ev)
    {
        // Stops the turn countdown as soon as a shot result arrives.
        shijian = false;
        // The normal path updates only the acting seat. After a reconnect (BallDisconnect), every
        // seat is redrawn and all balls are snapped into place, and then the flag is cleared.
        if (XingyunsaichangUIDB.Ins.BallDisconnect == false)
        {
            ReRefresherBall();
            ShuiGOGOLuoji(XingyunsaichangUIDB.Ins.WhoPlayer);
        }
        else
        {
            for (int i = 0; i < XingyunsaichangUIDB.Ins.XingyunPlayer.Count; i++)
            {
                ShuiGOGOLuoji(i);
                Strongbrushtheball(i);
            }
            XingyunsaichangUIDB.Ins.BallDisconnect = false;
        }
        //当前总的球数
        ZongballShuaxin();
        qian = XingyunsaichangUIDB.Ins.PlayerShotGold;
        cishu++;
        // The pot label shows the DB bet total after each shot; Lucky28End puts it back to 0.
        TotalAmount.text = XingyunsaichangUIDB.Ins.Betgold.ToString();
    }
    //谁射球的逻辑
    private void ShuiGOGOLuoji(int type)
    {
        var piao = XingyunsaichangUIDB.Ins.XingyunPlayer[type];
        switch (type)
        {
            case 0:
                // A give-up draws the seat's short mask and hides its bet box. Any other choice
                // marks the seat for coin spawning, shows its bet icon and stake, and rescores the
                // seat through TotalpointsBall.
                if (GenzhuXiazhu(LeftGiveupOrBlast, LeftBall, LeftZhu, piao.Lucky28ShotType, piao.PlayerBallList, 0))
                {//0  放弃 
                    LeftFangqiball.SetActive(false);
                    Leftzhezhao.SetActive(true); LeftGenqiu.SetActive(false);
                    Leftzhezhao.transform.localPosition = new Vector3(Leftzhezhao.transform.localPosition.x, 120);
                    Leftzhezhao.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(308, 130);
                    break;
                }
                else
                {
                    one = true; DaojishiObj.SetActive(false); LeftGenqiu.SetActive(true); XiazhuGold[0].SetActive(true);
                    LeftPlayerChushou.text = piao.PlayerShotGold.ToString(); LeftPlayerMoney.text = piao.PlayerGold.ToString(); TotalpointsBall(piao.PlayerBallList, Leftpoints, LeftGiveupOrBlast, 0);
                }
                break;
            case 1:
                // The local seat's give-up only masks its panel and hides the follow icon; its
                // balls stay visible, unlike the side seats.
                if (GenzhuXiazhu(MyGiveupOrBlast, MyBall, MyZhu, piao.Lucky28ShotType, piao.PlayerBallList, 1))
                {//0  放弃 
                    Myzhezhao.SetActive(true); MyGenqiu.SetActive(false);
                    break;
                }
                else
                {
                    two = true; DaojishiObj.SetActive(false); MyGenqiu.SetActive(true); XiazhuGold[1].SetActive(true);
                    MylayerChushou.text = piao.PlayerShotGold.ToString(); MyPlayerMoney.text = piao.PlayerGold.ToString(); TotalpointsBall(piao.PlayerBallList, Mypoints, MyGiveupOrBlast, 1);
                }
                break;
            case 2:
                if (GenzhuXiazhu(RightGiveupOrBlast, RightBall, RightZhu, piao.Lucky28ShotType, piao.PlayerBallList, 2))
                {//0  放弃 
                    RightFangqiBall.SetActive(false);
                    Rightzhezhao.SetActive(true); RightGenqiu.SetActive(false);
                    Rightzhezhao.transform.localPosition = new Vector3(Rightzhezhao.transform.localPosition.x, 120);
                    Rightzhezhao.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(308, 130);
                    break;
                }
                else
                {
                    three = true; DaojishiObj.SetActive(false); RightGenqiu.SetActive(true); XiazhuGold[2].SetActive(true);
                    RightlayerChushou.text = piao.PlayerShotGold.ToString(); RightPlayerMoney.text = piao.PlayerGold.ToString(); TotalpointsBall(piao.PlayerBallList, Rightpoints, RightGiveupOrBlast, 2);
                }
                break;
        }
    }
    private bool GenzhuXiazhu(GameObject fangqi, GameObject yaoqiu, GameObject zhu, int type, List<int> playerball, int shui = 1)
    {//这个是射球后该玩家再次射球(跟球)真正的逻辑判读 true 该射球状态为跟球
        // Returns true only for a give-up; the callers then skip the stake and points updates for
        // that seat.
        if (type == XingyunConstUI.PlayerChooseGunOrNot_GiveUp)//1，放弃
        {
            fangqi.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/XingyunsaichangUI/ui-fangqi");
            fangqi.SetActive(true);
            fangqi.GetComponent<Image>().SetNativeSize();
            // For the side seats, a give-up hides every drawn ball and the seat's covered ball;
            // the local seat (shui 1) keeps them.
            if (shui != 1)
            {
                for (int j = 0; j < playerball.Count; j++)
                {
                    ZongBall[playerball[j]].SetActive(false);
                }
                WenhaoBall[shui].SetActive(false);
            }
            return true;
        }
        else if (type == XingyunConstUI.PlayerChooseGunOrNot_ExeGun)//2. 要求
        {
            yaoqiu.GetComponent<Image>().color = new Color(255, 255, 255, 255);
            yaoqiu.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/XingyunsaichangUI/ui-yaoqiu");
            yaoqiu.GetComponent<Image>().enabled = true;
        }
        else if (type == XingyunConstUI.PlayerChooseGunOrNot_NotExeGun)//3.不要求
        {
            // A not-shoot hides the shoot marker but still falls through to the raise or follow
            // label below.
            yaoqiu.GetComponent<Image>().enabled = false;
        }
        // The jiazhu or genzhu label depends on qian, which Lucky28ShotResult sets after each
        // shot to the stake before this one: a stake in the DB above it is a raise.
        if (XingyunsaichangUIDB.Ins.PlayerShotGold > qian)
        {
            zhu.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/XingyunsaichangUI/ui-jiazhu");
        }
        else
        {
            zhu.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/XingyunsaichangUI/ui-genzhu");
        }
        return false;
    }
    //强制刷球的方法
    private void Strongbrushtheball(int type)
    {
        // Places every ball of a seat at once, without tweening: index i goes to base + step·i.
        // Example: the left seat's third ball lands at −1022 + 80 = −942. It is used only on the
        // reconnect path of Lucky28ShotResult.
        switch (type)
        {
            case 0:
                var zuoBall = XingyunsaichangUIDB.Ins.XingyunPlayer[0].PlayerBallList;
                for (int i = 0; i < zuoBall.Count; i++)
                {
                    var zuoOO = zuoBall[i];
                    ZongBall[zuoOO].transform.localPosition = new Vector3(-1022 + (40 * i), -107);
                }
                break;
            case 1:
                var zhongBall = XingyunsaichangUIDB.Ins.XingyunPlayer[1].PlayerBallList;
                for (int i = 0; i < zhongBall.Count; i++)
                {
                    var zhongOO = zhongBall[i];
                    ZongBall[zhongOO].transform.localPosition = new Vector3(-560 + (45 * i), -316);
                }
                break;
            case 2:
                var youBall = XingyunsaichangUIDB.Ins.XingyunPlayer[2].PlayerBallList;
                for (int i = 0; i < youBall.Count; i++)
                {
                    var youOO = youBall[i];
                    ZongBall[youOO].transform.localPosition = new Vector3(-87 + (40 * i), -103);
                }
                break;
        }
    }
    //开始前的状态
    private void Lucky28Prepare(EventW ev)
    {
        // Rebuilds the screen only when a previous round or an exit set YesorNorefresh, so a first
        // Prepare after RefreshUI does not reset twice.
        if (YesorNorefresh)
        {
            InterfaceRecover();
            YesorNorefresh = false;
        }
        // Starts the 5 s start countdown that Update ticks; the start label never shows more than
        // 4 seconds.
        time = 5;
        GoGOdaojishi.SetActive(true);
        UpdateTime = Time.realtimeSinceStartup;
        shijian = true;
    }
    //开始状态
    private void Lucky28Start(EventW ev)
    {
        // Clears YesOrNoEnd so this round's settlement can be sent, and oneRoom so the first
        // ShotRole runs the opening slide.
        XingyunsaichangUIDB.Ins.YesOrNoEnd = false;
        GoGOdaojishi.SetActive(false);
        shangxingmei = false; oneRoom = false;
        DaojishiObj.SetActive(true);
    }
    private void WenhaoBallChuli(bool chuli)
    {
        // Slides the three covered balls to their seats, then re-dispatches Lucky28ShotRole after
        // 1 s. By then oneRoom is set, so the second call starts the first turn.
        for (int i = 0; i < WenhaoBall.Count; i++)
        {
            var wenhoballtween = WenhaoBall[i].AddComponent<ChaoTween>();
            wenhoballtween.ChaoFps = 30;
            Vector3 postat = new Vector3();
            switch (i)
            {
                case 0:
                    postat = new Vector3(-1060, -110);
                    break;
                case 1:
                    postat = new Vector3(-599, -320);
                    break;
                case 2:
                    postat = new Vector3(-127, -110);
                    break;
            }
            wenhoballtween.ChaoPostation = postat;
            wenhoballtween.Starta();
        }
        DelayDo.DelayDoWithTime("xingyunchangUiWenhaoBallChuli", OneLucky28ShotRole, 1);
    }
    private void OneLucky28ShotRole()
    {
        EventManager.Ins.dispatchEvent(new EventW(EventManager.Lucky28ShotRole));
    }
    //球发射出来的逻辑
    private void Lucky28ShotRole(EventW ev)
    {
        if (oneRoom == false)//第一个球出来盖住放大 重复方法
        {
            WenhaoBallChuli(false);
            oneRoom = true;
            return;
        }
        // Every turn re-reveals the first balls and swaps in the coin tray background, which
        // Chongzhijiemian and InterfaceRecover later put back.
        WenhaoBallTrue();
        LuckBallTaba.SetActive(true); Luckdiban.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/XingyunsaichangUI/ui-jinbidi"); Luckdiban.GetComponent<Image>().rectTransform.sizeDelta = new Vector2(600, 41);
        switch (XingyunsaichangUIDB.Ins.WhoPlayer)
        {
            case 0:
                LeftGenqiu.SetActive(false); XiabianObj.SetActive(false);
                LuckyShotRolePlayer(new Vector3(-247, 135));
                break;
            case 1:
                // On the local turn, a nonzero PlayerShotGold becomes the displayed and sent
                // stake, so the player starts from the current table stake rather than their last
                // chosen tier.
                if (XingyunsaichangUIDB.Ins.PlayerShotGold != 0)
                {
                    Money.text = XingyunsaichangUIDB.Ins.PlayerShotGold.ToString(); NoBallMoney.text = XingyunsaichangUIDB.Ins.PlayerShotGold.ToString();
                    YesballMoney = (int)XingyunsaichangUIDB.Ins.PlayerShotGold;
                }
                Money.gameObject.SetActive(true); NoBallMoney.gameObject.SetActive(true);
                // Auto-decline sends a not-shoot after 1 s and returns early, skipping the round
                // label and coin updates at the end for this call.
                if (XingyunsaichangUIDB.Ins.YesOrNoZidong)
                {
                    DelayDo.DelayDoWithTime("xingyunchangUiNoball", TimeNoBallSetXiaoxi, 1);
                    return;
                }
                else
                {
                    // With zero gold the stake labels are hidden. Allinguomei shows the all-in
                    // sprites on the first such turn and the normal sprites on later ones, until
                    // InterfaceRecover clears it.
                    if (XingyunsaichangUIDB.Ins.XingyunPlayer[1].PlayerGold==0)
                    {
                        Money.gameObject.SetActive(false); NoBallMoney.gameObject.SetActive(false);
                        if (XingyunsaichangUIDB.Ins.Allinguomei==false)
                        {
                            XingyunsaichangUIDB.Ins.Allinguomei = true;
                            Yaoqiudezi.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/XingyunsaichangUI/ui_allyaoqiu");
                            Buyaoqiuwenzi.GetComponent<Image>().sprite =LoadManager.Ins.LoadSprite("Textures/ui/XingyunsaichangUI/ui_allbuyaoqiu");
                        }
                        else
                        {
                            Yaoqiudezi.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/XingyunsaichangUI/ui-ziyaoqiu");
                            Buyaoqiuwenzi.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/XingyunsaichangUI/ui-buyaoqiu");
                        }            
                    }
                    // Round 1 greys the decline controls to match DoonclickBuwantstheballBtn,
                    // which ignores taps in that round.
                    if(XingyunsaichangUIDB.Ins.Roundnumber==1)
                    {
                        BuwantstheballBtn.GetComponent<Image>().color=Color.gray;
                        NoBallMoney.gameObject.GetComponent<Text>().color=Color.gray;
                        Buyaoqiuwenzi.gameObject.GetComponent<Image>().color=Color.gray;
                    }
                    else
                    {
                        BuwantstheballBtn.GetComponent<Image>().color = new Color(255, 255, 255, 255);
                        NoBallMoney.gameObject.GetComponent<Text>().color = new Color(255, 255, 255, 255);
                        Buyaoqiuwenzi.gameObject.GetComponent<Image>().color = new Color(255, 255, 255, 255);
                    }
                    // The buttons and the turn timer appear only for a player still in the round
                    // and not on auto.
                    if (XingyunsaichangUIDB.Ins.FangqiOrbaodian == false && XingyunsaichangUIDB.Ins.YesOrNoZidong == false)
                    {
                        MyGenqiu.SetActive(false); NotBallEnd.SetActive(false); XiabianObj.SetActive(true);
                        LuckyShotRolePlayer(new Vector3(-129, -86));
                    }
                }
                break;
            case 2:
                RightGenqiu.SetActive(false); XiabianObj.SetActive(false);
                LuckyShotRolePlayer(new Vector3(254, 135));
                break;
        }
       // The round label and coin flight update after every turn except the early auto-decline
       // return above.
       RoundnumberJisuan();
        FeiGoldFalse();
    }
    //自动射球的方法
    private void TimeNoBallSetXiaoxi()
    {
        // Sends YesballMoney as it was set when the turn began, since auto-decline skips the tier
        // panel.
        Sendmessageball(XingyunConstUI.PlayerChooseGunOrNot_NotExeGun, YesballMoney);
    }

    //球射中的玩家
    private void LuckyShotRolePlayer(Vector3 objtransform)
    {
        // Starts a 14 s turn timer, counted down by Update and drawn at the given seat position.
        time = 14;
        DaojishiText.text = time.ToString();
        UpdateTime = Time.realtimeSinceStartup;
        shijian = true;
        DaojishiObj.transform.localPosition = objtransform;
        DaojishiObj.SetActive(true);
    }

    public override void RefreshUI()
    {
        // InterfaceRecover runs first so the seat data is redrawn before any event arrives.
        InterfaceRecover();
        LeftaddGoidText.gameObject.SetActive(false); MyaddGoidText.gameObject.SetActive(false); RightaddGoidText.gameObject.SetActive(false);
        VictoryEffect.SetActive(false);
        TuichuUI.SetActive(false);
        for (int i = 0; i < BaodianEffect.Count; i++)
        {
            BaodianEffect[i].SetActive(false);
        }
        // The guard flag in the shared DB makes sure the six listeners are added once, even if
        // RefreshUI runs again while the screen is open.
        if (XingyunsaichangUIDB.Ins.YesOrNoAddEventManager == false)
        {
            XingyunsaichangUIDB.Ins.YesOrNoAddEventManager = true;
            EventManager.Ins.addEventListener(EventManager.Lucky28Prepare, Lucky28Prepare);
            EventManager.Ins.addEventListener(EventManager.Lucky28Start, Lucky28Start);
            EventManager.Ins.addEventListener(EventManager.Lucky28ShotRole, Lucky28ShotRole);
            EventManager.Ins.addEventListener(EventManager.Lucky28ShotResult, Lucky28ShotResult);
            EventManager.Ins.addEventListener(EventManager.Lucky28End, Lucky28End);
            EventManager.Ins.addEventListener(EventManager.LuckGunchufangjian, Lucky28Gundan);
        }

    }
    //Vip枪出去关闭本界面
    private void Lucky28Gundan(EventW ev)
    {
        // Forced exit with the same cleanup as DoQueding but without the leave-room request. It
        // then opens a tip whose text is looked up by the DB code Cuowuma.
        Removeeventlisteners();
        TotalAmount.text = "0";
        XingyunsaichangUIDB.Ins.Betgold = 0;
        XingyunsaichangUIDB.Ins.FangqiOrbaodian = false;
        YesorNorefresh = true;
        _close = true;
        DestroyGlod();
        UIManager.Ins.Close(UIKeys.XingyunsaichangUI);
        UIManager.Ins.Open(UIKeys.XingyunnanduUI);
        DBNotifyVO DBNotify = DBTableMgr.Ins.GetDBNotifyVObyKey(XingyunsaichangUIDB.Ins.Cuowuma);
        UIManager.Ins.Open(UIKeys.TipsUI, DBNotify.qcontent);
    }

  
    private static readonly System.Random rom = new System.Random();
    //飞金币的方法集
    private void GlodObj(int type)
    {
        // The coin starts at the seat's fixed point and tweens at fps 15 to a random point in the
        // pot. It is added to Goldobj so that later steps can fly or destroy it.
        var obj = Utils.GetPreByUrl("Prefabs/MainUI/Goldfei", Vector3.zero, Quaternion.identity);
        // One shared generator, so coins made in the same tick still get different targets. The
        // upper bound of System.Random.Next is exclusive, so coins land within x -103..113 and
        // y -22..156.
        int posX = rom.Next(-103, 114);
        int posY = rom.Next(-22, 157);
        // Parenting to the pot container makes the local start and target positions relative to
        // it.
        obj.transform.parent = VM["wangjiaoxingxi"].transform;
        switch (type)
        {
            case 0:
                obj.transform.localPosition = new Vector3(-279, 76);
                obj.transform.localScale = new Vector3(1, 1, 1);
                var goldobjtween = obj.AddComponent<ChaoTween>();
                goldobjtween.ChaoFps = 15;
                goldobjtween.ChaoPostation = new Vector3(posX, posY);
                goldobjtween.Starta();
                break;
            case 1:
                obj.transform.localPosition = new Vector3(-32, -111);
                obj.transform.localScale = new Vector3(1, 1, 1);
                var myobjtween = obj.AddComponent<ChaoTween>();
                myobjtween.ChaoFps = 15;
                myobjtween.ChaoPostation = new Vector3(posX, posY);
                myobjtween.Starta();
                break;
            case 2:
                obj.transform.localPosition = new Vector3(280, 81);
                obj.transform.localScale = new Vector3(1, 1, 1);
                var rightobjtween = obj.AddComponent<ChaoTween>();
                rightobjtween.ChaoFps = 15;
                rightobjtween.ChaoPostation = new Vector3(posX, posY);
                rightobjtween.Starta();
                break;
        }
        Goldobj.Add(obj);
    }
    //倒计时Update方法
    public int time;//倒计时的秒数。
    float PlayerMatchingTime, UpdateTime;
    /// <summary>
    /// Length of one countdown tick in real seconds.
    /// </summary>
    const float JianGeTime = 1.0f;//间隔时间
    float StartLightTime;//倒计时客户端开灯时间
    /// <summary>
    /// Turns the countdown on or off: Prepare and each turn start set it, and a shot result clears
    /// it.
    /// </summary>
    public bool shijian = false;

    /// <summary>
    /// Ticks once per real second regardless of time scale and stops at 0. Both countdown labels
    /// get the same value, but the start label is capped at 4 seconds. Example: after Prepare sets
    /// 5, the first tick gives 4 and both labels show 4.
    /// </summary>
    private void Update()
    {
        if (shijian)
        {
            if (Time.realtimeSinceStartup - UpdateTime >= JianGeTime)
            {
                UpdateTime = Time.realtimeSinceStartup;//更新时间
                time--;
                if (time <= 0)
                {
                    time = 0;
                }
                if (time > 4)
                {
                    GoGOdaojishi.GetComponent<Text>().text = "游戏即将开始..4秒";
                }
                else
                {
                    GoGOdaojishi.GetComponent<Text>().text = "游戏即将开始.." + time + "秒";
                }
                DaojishiText.text = time.ToString();

            }
        }
    }
}
