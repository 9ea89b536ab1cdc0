/*
 * Lottery-style panel where only closing and switching between two red-ball tabs do anything.
 * Buying, both ball images and the info button all show the same under-development tip. Each of
 * the two tab buttons carries a child named focusImg, and the handlers show exactly one of the two
 * at a time. RefreshUI resets the focus to the num tab.
 */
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

public class LuckySixUI : TBUI
{
	private GameObject closeBtn;
	private GameObject blackbg;
	private GameObject buyBtn;
	private GameObject redBallsImg;
	private GameObject blueBallsImg;
	private GameObject numSelectBtn;
	private GameObject selectedBtn;
	private GameObject infoBtnl;
	
	public override UIKeys UIKey
    {
        get { return UIKeys.LuckySixUI; }
    }
	
	//初始化UI
    public override void InitUI()
    {
	    closeBtn = VM["closeBtn"];
		blackbg = VM ["Luckyblackbg"];
		buyBtn = VM ["buyBtn"];
		redBallsImg = VM ["redBallsImg"];
		blueBallsImg = VM ["blueBallsImg"];
		numSelectBtn = VM ["numSelectBtn"];
		selectedBtn = VM ["selectedBtn"];
		infoBtnl = VM ["infoBtn"];

		// Unlike the login screens there is no null check here, so each of the eight VM names is
		// expected to resolve to an object.
		EventListener.Get(closeBtn).onClick = DoClose;
		EventListener.Get(blackbg).onClick = DoClose;
		EventListener.Get(buyBtn).onClick = OpenTestUI;
		EventListener.Get(redBallsImg).onClick = OpenTestUI;
		EventListener.Get(blueBallsImg).onClick = OpenTestUI;
		EventListener.Get(numSelectBtn).onClick = ClickNumSelectBtn;
		EventListener.Get(selectedBtn).onClick = ClickSelectedBtn;
		EventListener.Get(infoBtnl).onClick = OpenTestUI;
		
    }
	
	//刷新界面
	public override void RefreshUI()
    {
		numSelectBtn.transform.FindChild("focusImg").gameObject.SetActive(true);
		selectedBtn.transform.FindChild("focusImg").gameObject.SetActive(false);
    }
	
		//点关闭
	void DoClose(PointerEventData data)
	{
		// Reached from both closeBtn and the Luckyblackbg object.
		this.Close();
	}

		//玩命开发中,敬请期待!
	void OpenTestUI(PointerEventData data)
	{
		UIManager.Ins.Open(UIKeys.TipsUI, "玩命开发中，敬请期待！");
	}
		
	/**
	 * 红球 num 选择按钮
	 */
	void ClickNumSelectBtn(PointerEventData data)
	{
		numSelectBtn.transform.FindChild ("focusImg").gameObject.SetActive (true);
		selectedBtn.transform.FindChild ("focusImg").gameObject.SetActive (false);
	}
	
	/**
	 * 红球 selected 选择按钮
	 */
	void ClickSelectedBtn(PointerEventData data)
	{
		// Mirror of ClickNumSelectBtn: the focus moves to the selected tab and leaves the num tab.
		numSelectBtn.transform.FindChild ("focusImg").gameObject.SetActive (false);
		selectedBtn.transform.FindChild ("focusImg").gameObject.SetActive (true);
	}
}
