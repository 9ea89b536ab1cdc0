/*
 * Runs the in-match screen of an eight-ball game. InitUI looks up the widgets by key from VM,
 * hides the overlays, applies the table and cue skins, binds pointer handlers through
 * EventListener, and fills names, heads and the opening turn notice from PlayerData. For each
 * turn, RefreshBorder resets the state that FixedUpdate uses to drain the shooter's border bar and
 * move an effect around its edge, and the state that Update uses to count down once per real
 * second. The nine panel writes englishX/englishY into PlayerData. The ball-placement handlers
 * drag a marker, check it against the other balls with MoveBallCanEnd, and send the truncated
 * position through LoginMsgMgr.GameAction. Match end goes through Quit or SetYouWinHide and
 * returns to MainUI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets;
using Assets.Scripts.DB;
using Assets.Scripts.Manager;
using Assets.Scripts.Net.socket.worker;
using Assets.Script.SystemQ.Socket.worker;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class EightMainUI : TBUI
{
	#region 物体变量

	// 主控制脚本
	private MainUpdate Main;

	// 九宫界面
	public GameObject Nine;

	// 九宫白色小球
	private Image NineWhite;

	// 九宫红色小球
	private Image NineRed;

	// 九宫小窗口
	public Image NineSmall;

	// 连击
	public Image LianJi;

	// 右上角菜单
	private GameObject Menu;

	// 摆放白球位置控件
	public GameObject MoveBall;

	// 摆放白球位置控件
	public GameObject MoveBallWrong;

	// 摆放白球背景
	public GameObject MoveBallBg;

	// 摆放白球最后位置
	public Vector2 LastMoveBallPos;

	// 参数控制条
	public GameObject Slider;

	// 参数控制条
	public GameObject SliderBg;

	// 对位瞄准
	public GameObject TrimGo;

	// 我的名字
	public Text MyName;

	// 对手名字
	public Text OtherName;

	// 我的回合
	public GameObject TurnMy;

	// 对手回合
	public GameObject TurnYou;

	// 聊天按钮
	public GameObject ChatBtn;

	// 精灵王道具使用按钮
	public GameObject UseDaojuBtn;

	// 我的回合，错误提示
	public GameObject TurnMyTip;

	// 边框进度
	public Image Border1;

	// 边框进度
	public Image Border2;

	// 边框效果
	public GameObject BorderEffect;

	// 我方胜利
	public GameObject YouWin;

	// 我方失败
	public GameObject YouLose;

	// 结束按钮界面
	public GameObject OutUI;

	//结束的界面
	public GameObject FightResultUI;

	//左方赢金
	public Text LeftMoneyTxt;

	//左方名字
	public Text LeftNameTxt;

	//左方头像
	public Image MyHeadImg;

	//右方赢金
	public Text RightMoneyTxt;

	//右方名字
	public Text RightNameTxt;

	//右方头像
	public Image EnemyHeadImg;

	//轨迹图的winner
	public Image Winner;

	//轨迹图的关闭
	public GameObject CloseButton;

	//轨迹图的切换
	public GameObject ChangeButton;

	//轨迹图的再来一场
	public GameObject AgainButton;

	/// <summary>
	/// Static, so the value outlives this object and scene loads. SetYouWinHide sets it, and InitUI
	/// and CloseButtonHandler clear it.
	/// </summary>
	public static	bool isFightResult;

	//关闭
	public GameObject CloseEnd;

	// 充值确定或者返回登陆界面提示
	public Text EndText;

	// 确认按钮
	public GameObject EnterBtn;

	// 我的头像
	public GameObject MyHead;

	// 对手的头像
	public GameObject OtherHead;

	// 提示界面
	public GameObject RuleUI;

	// 知道了按钮
	public GameObject RuleEnterBtn;

	// 文本
	public Text RuleText;

	// 计时界面
	public GameObject TimeUI;

	// 计时文本
	public Text TimeText;

	// 桌布
	public MeshRenderer TableBg;

	// 球杆皮肤
	public GameObject Qiugan;
	// 推出选项
	public GameObject Tuichuxuanxiang;

	// 设置按钮
	public GameObject SetBtn;

	// 退出按钮
	public GameObject OutBtn;

	// 设置界面
	public GameObject SetUI;
	
	// 动画音效来源对象
	public GameObject Anim;

	// 8球提示界面
	public GameObject EightBallTipsUI;

	// 8球提示文本
	public Text TipsTxt;
	#endregion

	#region 变量

	// 是否断开
	private bool IsQuitGame = false;

	// 是否开始边框计时
	private bool BorderStart = false;

	#endregion

	public override void InitUI()
	{
		// Each lookup indexes VM by key name. Main is needed later by the ball-placement handlers,
		// Quit and DoEnter.
		Winner = VM["win"].GetComponent<Image>();
		MyHeadImg = VM["myresulthead"].GetComponent<Image>();
		LeftNameTxt = VM["myresultname"].GetComponent<Text>();
		LeftMoneyTxt = VM["goldnum"].GetComponent<Text>();
		EnemyHeadImg = VM["enemyresulthead"].GetComponent<Image>();
		RightNameTxt = VM["otherresultname"].GetComponent<Text>();
		RightMoneyTxt = VM["goldnum2"].GetComponent<Text>();
		TipsTxt = VM["tipsTxt"].GetComponent<Text>();
		CloseButton = VM["closeresult"];
		ChangeButton = VM["ChangeButton"];
		AgainButton = VM["AgainButton"];

		Main = VM["update"].GetComponent<MainUpdate>();

		// 初始化主界面body
		Nine = VM["nine"];
		Nine.SetActive(false);
		NineWhite = VM["nineWhite"].GetComponent<Image>();
		NineRed = VM["nineRed"].GetComponent<Image>();
		NineSmall = VM["nineSmall"].GetComponent<Image>();

		LianJi = VM["lianji"].GetComponent<Image>();
		LianJi.gameObject.SetActive(false);

		Menu = VM["menu"];
		MoveBall = VM["moveball"];
		MoveBall.SetActive(false);
		MoveBallWrong = VM["moveballWrong"];
		MoveBallWrong.SetActive(false);
		MoveBallBg = VM["moveballbg"];
		MoveBallBg.SetActive(false);
		Slider = VM["slider"];
		SliderBg = VM["sliderBg"];
		TrimGo = VM["trim"];
		MyName = VM["myName"].GetComponent<Text>();
		OtherName = VM["otherName"].GetComponent<Text>();
		TurnMy = VM["turnMy"];
		TurnMy.SetActive(false);
		TurnYou = VM["turnYou"];
		TurnYou.SetActive(false);
		ChatBtn = VM["chatBtn"];
		UseDaojuBtn = VM["UseDaojuBtn"];
		TurnMyTip = VM["turnMyTip"];
		TurnMyTip.SetActive(false);
		Border1 = VM["border1"].GetComponent<Image>();
		Border2 = VM["border2"].GetComponent<Image>();
		BorderEffect = VM["borderEffect"];
		YouWin = VM["youWin"];
		YouWin.SetActive(false);
		YouLose = VM["youLose"];
		YouLose.SetActive(false);

		OutUI = VM["outUI"];
		OutUI.SetActive(false);
		CloseEnd = VM["closeEnd"];
		EndText = VM["endText"].GetComponent<Text>();
		EnterBtn = VM["enterBtn"];

		MyHead = VM["myHead"];
		OtherHead = VM["otherHead"];

		RuleUI = VM["ruleUI"];
		RuleEnterBtn = VM["ruleEnterBtn"];
		RuleText = VM["ruleText"].GetComponent<Text>();

		TimeUI = VM["timeUI"];
		TimeUI.SetActive(false);
		TimeText = VM["timeText"].GetComponent<Text>();

		TableBg = VM["tablebg"].GetComponent<MeshRenderer>();
		Qiugan = VM["qiuganSkin"];
		Tuichuxuanxiang = VM["Tuichuxuanxiang"];

		SetBtn = VM["set"];
		OutBtn = VM["out"];
		SetUI = VM["ShezhiUIdi"];

		Anim = VM["AnimSource"];

		EightBallTipsUI = VM["EightBallTipsUI"];
		EightBallTipsUI.SetActive(false);

		FightResultUI = VM["FightResultUI"];
		FightResultUI.SetActive(false);

		// Skins are applied to the table mesh renderer and to the cue object once, at setup.
		SkinManager.Ins().SetTableCloth(TableBg);
		SkinManager.Ins().SetQiugan(Qiugan);

		Tuichuxuanxiang.SetActive(false);
		SetUI.SetActive(false);

		// 绑定按钮事件
		EventListener.Get(NineSmall.gameObject).onClick = ShowNine;
		EventListener.Get(NineRed.gameObject).onMove = MoveWhite;
		EventListener.Get(Nine).onClick = HideNine;
		EventListener.Get(NineWhite.gameObject).onDown = ClickWhite;
		EventListener.Get(NineWhite.gameObject).onMove = MoveWhite;
		EventListener.Get(Menu).onClick = ShowRestart;
		EventListener.Get(MoveBall).onMove = OnMoveBall;
		EventListener.Get(MoveBall).onUp = OnMoveBallEnd;
		EventListener.Get(MoveBall).onDown = OnMoveBallStart;
		EventListener.Get(ChatBtn).onClick = OnChat;
		// UseDaojuBtn shares OnChat, so pressing it only shows the placeholder tip.
		EventListener.Get(UseDaojuBtn).onClick = OnChat;
		EventListener.Get(CloseEnd).onClick = DoCloseEnd;
		EventListener.Get(EnterBtn).onClick = DoEnter;
		EventListener.Get(RuleEnterBtn).onClick = DoRuleEnterBtn;
		EventListener.Get(SetBtn).onClick = DoSetBtn;
		EventListener.Get(OutBtn).onClick = DoOutBtn;
		EventListener.Get(SetUI).onClick = DoCloseSetUI;
		EventListener.Get(OutUI).onClick = DoCloseOutUI;
		EventListener.Get(RuleUI).onClick = DoCloseRuleUI;
		EventListener.Get(Tuichuxuanxiang).onClick = DoCloseMenuUI;
		//轨迹图的按钮监听
		EventListener.Get(CloseButton).onClick=CloseButtonHandler;
		EventListener.Get(ChangeButton).onClick=ChangeButtonHandler;
		EventListener.Get(AgainButton).onClick=AgainButtonHandler;


		// 设置开始ui状态
		ShowSliderAndTrim(PlayerData.Ins.IsShot);

		// 设置名字
		MyName.text = PlayerData.Ins.PlayerName;
		OtherName.text = PlayerData.Ins.EnemyName;

		// 初始化隐藏界面
		Nine.SetActive(false);
		// Starts the first turn's border drain and its 29-second countdown at once.
		RefreshBorder();

		MyHead.GetComponent<Image>().sprite = LoadManager.Ins.LoadHead(PlayerData.Ins.HeadIndex);
		OtherHead.GetComponent<Image>().sprite = LoadManager.Ins.LoadHead(PlayerData.Ins.EnemyHead);

		// The opening notice appears only when IsSelf is set. IsShot picks whether it announces
		// the local player or the opponent as going first.
		if (PlayerData.Ins.IsSelf)
		{
			if (PlayerData.Ins.IsShot)
			{
				ShowTips(CommonURL.YouFirst);
			}
			else
			{
				ShowTips(CommonURL.OtherFirst);
			}
		}

		// Online (Player) and AI matches announce the game start to the server and drop the rule
		// panel. Only practice matches show it.
		if (PlayerData.Ins.Type == PlayerData.FightType.Player || PlayerData.Ins.Type ==PlayerData.FightType.AI)
		{
			EightBallMsgMgr.Ins.OnCMsg8BallStartGameRequest();
			Destroy(RuleUI);
		}
		else if (PlayerData.Ins.Type == PlayerData.FightType.Self)
		{
			RuleUI.SetActive(true);
		}

		// Cleared here because the static value from an earlier match would otherwise carry over.
		isFightResult = false;
	}

	private void DoCloseSetUI(PointerEventData go)
	{
		// This maps the mouse to a 1280x720 reference space centred on the screen. On a 1920x1080
		// screen, a tap at (1920, 1080) gives x = 640 and y = 360, whatever the device resolution.
		var x = (Input.mousePosition.x - Screen.width / 2) * 1280f / Screen.width;
		var y = (Input.mousePosition.y - Screen.height / 2) * 720f / Screen.height;
		// Screen.width / 2 is integer division, so on an odd width the centre is truncated. The
		// panel closes only for taps outside a central 460 by 500 region. Taps inside are ignored.
		if (Mathf.Abs(x) > 230 || Mathf.Abs(y) > 250)
		{
			PlayerData.IsQiuGanRotate = true;

			// The child is shrunk to 0.1 over 0.2 s, and CloseUI waits the same 0.2 s before
			// deactivating the panel, so it disappears as the tween ends.
			var danyu = SetUI.transform.FindChild("danyuange").gameObject;
			iTween.ScaleTo(danyu, new Vector3(0.1f, 0.1f, 0.1f), 0.2f);

			StartCoroutine(CloseUI(SetUI));

		}
	}

	private void DoCloseOutUI(PointerEventData go)
	{
		var x = (Input.mousePosition.x - Screen.width / 2) * 1280f / Screen.width;
		var y = (Input.mousePosition.y - Screen.height / 2) * 720f / Screen.height;
		// Same test as the settings panel, with a central 600 by 300 region.
		if (Mathf.Abs(x) > 300 || Mathf.Abs(y) > 150)
		{
			var danyu = OutUI.transform.FindChild("danyuange").gameObject;
			iTween.ScaleTo(danyu, new Vector3(0.1f, 0.1f, 0.1f), 0.2f);

			StartCoroutine(CloseUI(OutUI));

			PlayerData.IsQiuGanRotate = true;
		}
	}

	private void DoCloseRuleUI(PointerEventData go)
	{
		var x = (Input.mousePosition.x - Screen.width / 2) * 1280f / Screen.width;
		var y = (Input.mousePosition.y - Screen.height / 2) * 720f / Screen.height;
		if (Mathf.Abs(x) > 300 || Mathf.Abs(y) > 150)
		{
			// 隐藏动画
			Anim.GetComponent<Animation>().PlayQueued("ruleUI_out");

			// The rule panel is destroyed rather than hidden, after 0.3 s so the out animation can
			// play first. After that, RuleUI compares equal to null.
			StartCoroutine(DestoryUI(RuleUI));
		}
	}

	private IEnumerator DestoryUI(GameObject go = null)
	{
		yield return new WaitForSeconds(0.3f);
		Destroy(go);
	}

	private void DoCloseMenuUI(PointerEventData go)
	{
		var x = (Input.mousePosition.x - Screen.width / 2) * 1280f / Screen.width;
		var y = (Input.mousePosition.y - Screen.height / 2) * 720f / Screen.height;
		// Dismisses for any tap except in the top-left corner where x <= -460 and y >= 165. For
		// example, a tap at (-500, 200) keeps the menu open. Only the out animation plays; the
		// object stays active.
		if (x > -460 || y < 165)
		{
			// 隐藏动画
			Anim.GetComponent<Animation>().PlayQueued("Tuichuxuanxiang_out");

			PlayerData.IsQiuGanRotate = true;
		}
	}

	private void DoCloseEnd(PointerEventData go)
	{
		var danyu = OutUI.transform.FindChild("danyuange").gameObject;
		iTween.ScaleTo(danyu, new Vector3(0.1f, 0.1f, 0.1f), 0.2f);

		StartCoroutine(CloseUI(OutUI));

		PlayerData.IsQiuGanRotate = true;
	}

	private void DoRuleEnterBtn(PointerEventData go)
	{
		// 隐藏动画
		Anim.GetComponent<Animation>().PlayQueued("ruleUI_out");

		StartCoroutine(DestoryUI(RuleUI));
	}

	private void DoEnter(PointerEventData go)
	{
		// IsQuitGame is set only by ShowEndUI(true). In that case confirming quits the application
		// instead of returning to MainUI.
		if (IsQuitGame)
		{
			Application.Quit();
		}
		else
		{
			// Main is shut down before the scene changes; in online (Player) games the server is told
			// that the player is leaving the room.
			Main.OnDestory();

			if (PlayerData.Ins.Type == PlayerData.FightType.Player)
			{
				LoginMsgMgr.Ins.GetCMsgLeaveRoomRequest();
			}
			TBSceneManager.LoadScene("MainUI");
		}
	}

	private IEnumerator DoQuit()
	{
		// Leaves the win or lose banner that Quit turned on visible for one second before the
		// scene change.
		yield return new WaitForSeconds(1);
		YouWin.SetActive(false);
		YouLose.SetActive(false);
		TBSceneManager.LoadScene("MainUI");
	}

	private void FixedUpdate()
	{
		if (BorderStart)
		{
			// Equals 1/1500 per fixed step, so a full bar empties in 1500 fixed steps. At Unity's
			// default 0.02 s fixed step that is 30 seconds.
			float fillStep = 0.0006666667f;
			if (PlayerData.Ins.IsShot)
			{
				// The stop check runs before the decrement, so one last decrement still happens in
				// the step where the drain stops.
				if (Border1.fillAmount <= 0)
				{
					BorderStart = false;
					BorderEffect.SetActive(false);
				}
			}
			else
			{
				if (Border2.fillAmount <= 0)
				{
					BorderStart = false;
					BorderEffect.SetActive(false);
				}
			}
			// Only the current shooter's bar drains: Border1 when IsShot is true, Border2
			// otherwise.
			if (PlayerData.Ins.IsShot)
			{
				Border1.fillAmount -= fillStep;
			}
			else
			{
				Border2.fillAmount -= fillStep;
			}
			float add = 238;
			float piancha = 0.24528f;
			// Moves the effect counter-clockwise around the rectangle x -154..-65, y 258..350:
			// left along the top, down the left side, right along the bottom, up the right side.
			// Each check pins one coordinate to the edge and moves the other by piancha. From the
			// start (-125, 350), one step gives (-125.245, 350). The perimeter of 362 takes about
			// 1476 steps.
			if (PlayerData.Ins.IsShot)
			{
				if (BorderEffect.transform.localPosition.y >= 350)
				{
					BorderEffect.transform.localPosition = new Vector3(BorderEffect.transform.localPosition.x - piancha, 350, BorderEffect.transform.localPosition.z);
				}
				if (BorderEffect.transform.localPosition.y <= 258)
				{
					BorderEffect.transform.localPosition = new Vector3(BorderEffect.transform.localPosition.x + piancha, 258, BorderEffect.transform.localPosition.z);
				}
				if (BorderEffect.transform.localPosition.x <= -154)
				{
					BorderEffect.transform.localPosition = new Vector3(-154, BorderEffect.transform.localPosition.y - piancha, BorderEffect.transform.localPosition.z);
				}
				if (BorderEffect.transform.localPosition.x >= -65)
				{
					BorderEffect.transform.localPosition = new Vector3(-65, BorderEffect.transform.localPosition.y + piancha, BorderEffect.transform.localPosition.z);
				}
			}
			else
			{
				// Same walk for the opponent, shifted by add: x 56..143, y 262..350, starting at
				// (112, 350).
				if (BorderEffect.transform.localPosition.y >= 350)
				{
					BorderEffect.transform.localPosition = new Vector3(BorderEffect.transform.localPosition.x - piancha, 350, BorderEffect.transform.localPosition.z);
				}
				if (BorderEffect.transform.localPosition.y <= 262)
				{
					BorderEffect.transform.localPosition = new Vector3(BorderEffect.transform.localPosition.x + piancha, 262, BorderEffect.transform.localPosition.z);
				}
				if (BorderEffect.transform.localPosition.x <= -182 + add)
				{
					BorderEffect.transform.localPosition = new Vector3(-182 + add , BorderEffect.transform.localPosition.y - piancha, BorderEffect.transform.localPosition.z);
				}
				if (BorderEffect.transform.localPosition.x >= -95 + add)
				{
					BorderEffect.transform.localPosition = new Vector3(-95 + add, BorderEffect.transform.localPosition.y + piancha, BorderEffect.transform.localPosition.z);
				}
			}
		}
	}

	public void ShowSliderAndTrim(bool b)
	{
		// _isInit comes from TBUI. Until it is set, this call does nothing.
		if (_isInit)
		{
			TrimGo.SetActive(b);
			Slider.SetActive(b);
			SliderBg.SetActive(b);
		}
	}

	private void DoSetBtn(PointerEventData go)
	{
		// The settings, exit and menu panels clear IsQiuGanRotate while open, and their close
		// handlers set it again.
		PlayerData.IsQiuGanRotate = false;

		// 隐藏动画
		Anim.GetComponent<Animation>().PlayQueued("Tuichuxuanxiang_out");

		SetUI.SetActive(true);
		// SetUI is activated before its parent's animation is queued, so the panel is visible
		// while the in animation plays.
		SetUI.transform.parent.GetComponent<Animation>().PlayQueued("tongyongani_in");
	}

	private IEnumerator CloseUI(GameObject go = null)
	{
		yield return new WaitForSeconds(0.2f);
		// Unity's object truth test also skips an object that has already been destroyed.
		if (go)
		{
			go.SetActive(false);
		}
	}

	private void DoOutBtn(PointerEventData go)
	{
		PlayerData.IsQiuGanRotate = false;

		// 隐藏动画
		Anim.GetComponent<Animation>().PlayQueued("Tuichuxuanxiang_out");

		// 展示动画
		Anim.GetComponent<Animation>().PlayQueued("ExitgameUI_in");

		EndText.text = "是否要退出游戏？";
	}

	public void ShowEndUI(bool quit = false)
	{
		PlayerData.IsQiuGanRotate = false;

		IsQuitGame = quit;
		OutUI.SetActive(true);
		// Hiding CloseEnd leaves EnterBtn as the only way out, and EnterBtn goes through DoEnter.
		CloseEnd.SetActive(false);
		if (IsQuitGame)
		{
			EndText.text = "网络已断开，请重新登陆";
		}
		else
		{
			EnterBtn.transform.localPosition = new Vector3(0, -121, 0);
			EndText.text = "练习赛结束";
		}
	}

	public void Quit()
	{
		// Main is shut down first. ShowResult is set before DoQuit changes the scene one second
		// later.
		Main.OnDestory();

		PlayerData.Ins.ShowResult = true;

		if (PlayerData.Ins.Win)
		{
			YouWin.SetActive(true);
		}
		else
		{
			YouLose.SetActive(true);
		}
		StartCoroutine(DoQuit());
	}

	public override UIKeys UIKey
	{
		get { return UIKeys.EightMainUI; }
	}

	#region 其他函数

	/// <summary>
	/// 刷新边框进度和倒计时
	/// </summary>
	public void RefreshBorder(float time = 20)
	{
		// Both bars refill, even though FixedUpdate drains only the one for the current shooter.
		Border1.fillAmount = 1;
		Border2.fillAmount = 1;
		BorderStart = true;
		if (PlayerData.Ins.IsShot)
		{
			BorderEffect.transform.localPosition = new Vector3(-125, 350, BorderEffect.transform.localPosition.z);
			// Both branches reset nowTime, so the first countdown tick comes one real second after
			// this call.
			CountDownSeconds = 29;
			nowTime = Time.realtimeSinceStartup;
		}
		else
		{
			BorderEffect.transform.localPosition = new Vector3(112, 350, BorderEffect.transform.localPosition.z);
			nowTime = Time.realtimeSinceStartup;
			CountDownSeconds = 29;
		}
		BorderEffect.SetActive(true);

		// In practice (Self) matches the border stops at once and the countdown starts at 3000.
		// The timer label then stays hidden for a long time.
		if (PlayerData.Ins.Type == PlayerData.FightType.Self)
		{
			CountDownSeconds = 3000;
			BorderStart = false;
			BorderEffect.SetActive(false);
		}
	}

	/// <summary>
	/// Real-time timestamp of the last countdown tick.
	/// </summary>
	private float nowTime = 0;

	/// <summary>
	/// Whole seconds left. Update decrements it and never lets it go below 0.
	/// </summary>
	public int CountDownSeconds = 0;
	/// <summary>
	/// 倒计时
	/// </summary>
	void Update()
	{
		// Compares against realtimeSinceStartup, so Time.timeScale does not slow the countdown.
		if (Time.realtimeSinceStartup - nowTime >= 1)
		{
			nowTime = Time.realtimeSinceStartup;
			CountDownSeconds--;
			// Starting from 29, the label appears on the tick that reaches 5. It then shows 0 for
			// as long as the timer keeps running.
			if (CountDownSeconds < 6)
			{
				TimeUI.SetActive(true);
				if (CountDownSeconds <= 0)
				{
					CountDownSeconds = 0;
				}
			}
			else
			{
				TimeUI.SetActive(false);
			}
			TimeText.text = "倒计时："+CountDownSeconds.ToString();
		}
	}

	/// <summary>
	/// 显示开局第一杆玩家控制界面时提示框，用于操作引导
	/// </summary>
	public void ShowTurnMyTips(string tipsUrl)
	{
		// The tip sprite is loaded by URL and resized to its native size. CloseTurnMyTip hides it
		// after 2 seconds.
		TurnMyTip.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite(tipsUrl);
		TurnMyTip.GetComponent<Image>().SetNativeSize();
		TurnMyTip.SetActive(true);
		StartCoroutine(CloseTurnMyTip());
	}

	private IEnumerator CloseTurnMyTip()
	{
		yield return new WaitForSeconds(2f);
		TurnMyTip.SetActive(false);
	}

	/// <summary>
	/// 显示回合是我的回合还是对方的回合
	/// </summary>
	public void ShowTips(string tipsUrl)
	{
		// Unity's null test skips the notice if TurnYou has been destroyed. TurnYou shows both
		// players' turn notices, for 2 seconds each.
		if (TurnYou)
		{
			TurnYou.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite(tipsUrl);
			TurnYou.GetComponent<Image>().SetNativeSize();
			TurnYou.SetActive(true);
			StartCoroutine(CloseTurnYou(TurnYou));
		}
		else return;
	}
	private IEnumerator CloseTurnYou(GameObject go)
	{
		yield return new WaitForSeconds(2f);
		go.SetActive(false);
	}

	/// <summary>
	/// 0.7-second auto-hide, used for the placeholder tip in OnChat.
	/// </summary>
	private IEnumerator CloseTurn(GameObject go)
	{
		yield return new WaitForSeconds(0.7f);
		go.SetActive(false);
	}

	/// <summary>
	/// 展示九宫界面
	/// </summary>
	void ShowNine(PointerEventData go)
	{
		// The pad cannot be opened while MainUpdate.IsMoving is set.
		if (MainUpdate.IsMoving)
		{
			return;
		}
		// The stored offsets are relative to the pad centre at y = -58, so 58 is subtracted back
		// out. Stored (10, 10) puts the marker at (10, -48).
		NineRed.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(PlayerData.Ins.englishX, PlayerData.Ins.englishY - 58);
		PlayerData.IsShowNine = true;
		Nine.SetActive(true);
	}

	/// <summary>
	/// 隐藏九宫界面
	/// </summary>
	void HideNine(PointerEventData go)
	{
		var x = (Input.mousePosition.x - Screen.width / 2) * 1280f / Screen.width;
		var y = (Input.mousePosition.y - Screen.height / 2) * 720f / Screen.height;

		// cha is the tap's distance from the pad centre (0, -58). The pad closes only for taps
		// more than 195 units away.
		var cha = Mathf.Sqrt(x * x + ((y + 58) * (y + 58)));

		if (cha > 195f)
		{
			PlayerData.IsShowNine = false;
			Nine.SetActive(false);
		}
	}

	/// <summary>
	/// 按下白色坐标点，坐标变化
	/// </summary>
	void ClickWhite(PointerEventData go)
	{
		var x = (Input.mousePosition.x - Screen.width / 2) * 1280f / Screen.width;
		var y = (Input.mousePosition.y - Screen.height / 2) * 720f / Screen.height;

		var cha = Mathf.Sqrt(x * x + ((y + 58) * (y + 58)));

		// A tap inside radius 195 moves the marker there and stores the offset. For example, a tap
		// at (10, -48) gives cha of about 14.1, and stores englishX = 10 and englishY = 10.
		if (cha < 195f)
		{
			NineRed.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(x, y);
			PlayerData.Ins.englishX = x;
			PlayerData.Ins.englishY = y + 58;
		}
	}

	void MoveWhite(PointerEventData go)
	{
		var x = (Input.mousePosition.x - Screen.width / 2) * 1280f / Screen.width;
		var y = (Input.mousePosition.y - Screen.height / 2) * 720f / Screen.height;

		var cha = Mathf.Sqrt(x * x + ((y + 58) * (y + 58)));

		// Drags beyond the radius are ignored rather than clamped, so the marker stays at the last
		// point inside the circle.
		if (cha > 195f)
		{
			return;
		}

		NineRed.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(x, y);
		PlayerData.Ins.englishX = x;
		PlayerData.Ins.englishY = y + 58;

	}

	public void ShowMoveBall(Vector2 pos)
	{
		// Ball placement is only shown to the player whose turn it is.
		if (!PlayerData.Ins.IsShot)
		{
			return;
		}
		
		// Kept as the fallback position. OnMoveBallEnd returns the ball here if a drag ends on a
		// blocked spot.
		LastMoveBallPos = pos;
		var uiPos = Define.PositionTable2UI(pos);
		MoveBall.transform.GetComponent<RectTransform>().anchoredPosition = uiPos;
		MoveBall.SetActive(true);
		MoveBallBg.SetActive(true);
		if (!MoveBallCanEnd(pos))
		{
			MoveBallWrong.SetActive(true);
		}
		else
		{
			MoveBallWrong.SetActive(false);
		}
	}

	public void HideMove2Ball()
	{
		MoveBall.SetActive(false);
		MoveBallBg.SetActive(false);
	}

	void OnMoveBall(PointerEventData data)
	{
		if (!PlayerData.Ins.IsShot)
		{
			return;
		}
		// While dragging, the real white ball and the aiming guide are hidden, and only the marker
		// moves.
		PlayerData.Ins.IsMoveWhiteBall = true;

		Main.ShowVirtual(false);
		Main.WhiteBall.SetActive(false);
		MoveBallBg.SetActive(true);
		// The pointer is clamped to x within ±467.85 and y between -277.85 and 167.85, each edge
		// inset by distance.
		float distance = 17.152962f;
		var uiPos = new Vector2((Input.mousePosition.x - Screen.width / 2) * 1280f / Screen.width,
			(Input.mousePosition.y - Screen.height / 2) * 720f / Screen.height);
		if (uiPos.x > 485f - distance)
		{
			uiPos.x = 485f - distance;
		}
		if (uiPos.x < -485f + distance)
		{
			uiPos.x = -485f + distance;
		}
		if (uiPos.y > 185f - distance)
		{
			uiPos.y = 185f - distance;
		}
		if (uiPos.y < -295f + distance)
		{
			uiPos.y = -295f + distance;
		}
		MoveBall.transform.localPosition = uiPos;
		// The clamped point is converted to table coordinates, so the overlap test uses the same
		// units as the ball positions.
		var pos = Define.PositionUI2Table(uiPos);
		if (!MoveBallCanEnd(pos))
		{
			MoveBallWrong.SetActive(true);
		}
		else
		{
			MoveBallWrong.SetActive(false);
		}
	}

	void OnMoveBallStart(PointerEventData data)
	{
		if (!PlayerData.Ins.IsShot)
		{
			return;
		}
		// Once the placement background is showing, further presses do not reset the marker to the
		// ball's current position.
		if (MoveBallBg.activeSelf)
		{
			return;
		}
		ShowMoveBall(Main.WhiteBall.GetComponent<BallController>().position);
	}

	void OnChat(PointerEventData data)
	{
		// Fixed placeholder text. CloseTurn hides the tip after 0.7 s.
		TipsTxt.text = "玩命开发中，敬请期待！";
		EightBallTipsUI.SetActive(true);
		StartCoroutine(CloseTurn(EightBallTipsUI));
	}

	private void ShowRestart(PointerEventData go)
	{
		PlayerData.IsQiuGanRotate = false;

		Tuichuxuanxiang.SetActive(true);

		// 展示动画
		Anim.GetComponent<Animation>().PlayQueued("Tuichuxuanxiang_in");
	}

	void OnMoveBallEnd(PointerEventData data)
	{
		if (!PlayerData.Ins.IsShot)
		{
			return;
		}
		PlayerData.Ins.IsMoveWhiteBall = false;
		Main.WhiteBall.SetActive(true);
		Main.ShowVirtual(true);
		MoveBallBg.SetActive(false);
		// The wrong marker shows that the last dragged point overlapped a ball. The ball then
		// returns to the position given to the last ShowMoveBall call.
		if (MoveBallWrong.activeSelf)
		{
			Main.WhiteBall.GetComponent<BallController>().position = LastMoveBallPos;
			var pos = Define.PositionTable2UI(LastMoveBallPos);
			MoveBall.transform.GetComponent<RectTransform>().anchoredPosition = pos;
			// Coordinates are truncated toward zero to 5 decimals and sent as integers scaled by
			// 100000. For example, 0.123456 is sent as 12345.
			// The ball keeps the same truncated value that is sent, as in the branch below.
			var fixedX = (int)(LastMoveBallPos.x * 100000);
			Main.WhiteBall.GetComponent<BallController>().position.x = fixedX * 1.0f / 100000;
			var fixedY = (int)(LastMoveBallPos.y * 100000);
			Main.WhiteBall.GetComponent<BallController>().position.y = fixedY * 1.0f / 100000;

			LoginMsgMgr.Ins.GameAction(fixedX, fixedY);
		}
		else
		{
			// The valid drop point is read back from the marker and converted from UI to table
			// coordinates.
			Main.WhiteBall.GetComponent<BallController>().position = Define.PositionUI2Table(MoveBall.transform.GetComponent<RectTransform>().anchoredPosition);


			var fixedX = (int)(Main.WhiteBall.GetComponent<BallController>().position.x * 100000);
			Main.WhiteBall.GetComponent<BallController>().position.x = fixedX * 1.0f / 100000;
			var fixedY = (int)(Main.WhiteBall.GetComponent<BallController>().position.y * 100000);
			Main.WhiteBall.GetComponent<BallController>().position.y = fixedY * 1.0f / 100000;
			LoginMsgMgr.Ins.GameAction(fixedX, fixedY);
		}
		// The cue is moved onto the placed ball and re-aimed only after the position has been
		// truncated.
		Main.Gun.transform.localPosition = Main.WhiteBall.transform.localPosition;
		Main.RotateGunAndVirtual();

		// Checks the final position again. If it still overlaps a ball, the placement background
		// and the wrong marker stay visible.
		if (!MoveBallCanEnd(Main.WhiteBall.GetComponent<BallController>().position))
		{
			MoveBallBg.SetActive(true);
			MoveBallWrong.SetActive(true);
		}
		else
		{
			MoveBallWrong.SetActive(false);
		}
	}

	public void HideMoveBall()
	{
		// Makes the white ball visible again. MoveBallBg is left as it is.
		Main.WhiteBall.SetActive(true);
		MoveBall.SetActive(false);
	}

	public bool MoveBallCanEnd(Vector2 pos)
	{
		var ok = true;
		// Returns false when Main is missing, and true when Balls is empty.
		if (Main)
		{
			for (int i = 0; i < Main.Balls.Count; i++)
			{
				// The entry with BallNum 16 is skipped and never blocks placement.
				if (Main.Balls[i].BallNum == 16)
				{
					continue;
				}
				var p2 = Main.Balls[i].position;
				// A spot is blocked when its centre is closer than 0.08 table units to any other
				// ball. For example, (0,0) against a ball at (0.05,0.05) gives about 0.0707, so
				// the spot is rejected.
				if (Vector2.Distance(pos, p2) < 0.08f)
				{
					ok = false;
					break;
				}
			}
			return ok;
		}
		return false;
	}

	#endregion

	public override void RefreshUI()
	{

	}

	#region 轨迹图按钮监听
	//关闭
	void CloseButtonHandler (PointerEventData go)
	{
		// Closing the result panel follows the same path as the exit confirmation; the panel is
		// no longer showing, so the next match's redirect is joined.
		isFightResult = false;
		DoEnter (null);
	}

	//切换对手
	void ChangeButtonHandler (PointerEventData go)
	{
		Debug.LogError ("切换对手");
	}

	//再来一局
	void AgainButtonHandler (PointerEventData go)
	{
		Debug.LogError ("再来一局");
	}

	#endregion

	//左右的输赢文字
	public void SetYouWinHide(string type)
	{
		isFightResult = true;
		FightResultUI.SetActive(true);
		// "win" puts the winner mark over the left side and "lose" over the right. Any other
		// string leaves the mark where it was.
		if (type == "win")
		{
			Winner.transform.localPosition = new Vector3(-339, 193);
		}
		if (type=="lose")
		{
			Winner.transform.localPosition = new Vector3(165,193);
		}
		// The "+" amount is shown only for positive values. Zero or a negative amount leaves the
		// text empty. The right side shows LoseGold.
		if (PlayerData.Ins.WinGold>0)
		{
			LeftMoneyTxt.text = "+" + PlayerData.Ins.WinGold;
		}
		else
		{
			LeftMoneyTxt.text = string.Empty;
		}
		if (PlayerData.Ins.LoseGold>0)
		{
			RightMoneyTxt.text = "+" + PlayerData.Ins.LoseGold;
		}
		else
		{
			RightMoneyTxt.text = string.Empty;
		}
		LeftNameTxt.text = PlayerData.Ins.PlayerName;
		RightNameTxt.text = PlayerData.Ins.EnemyName;
		MyHeadImg.sprite = LoadManager.Ins.LoadHead(PlayerData.Ins.HeadIndex);
		EnemyHeadImg.sprite = LoadManager.Ins.LoadHead(PlayerData.Ins.EnemyHead);
	}
}
