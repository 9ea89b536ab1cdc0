/*
 * Purchase popup for one shop entry. InitUI finds the child objects, wires the close, buy and
 * three duration tabs, and subscribes to the shop-buy response event. RefreshUI takes the entry id
 * from Param and loads the shop row and its item row. It fills in the icon, name and frame, shows
 * the currency icon and resets the tab to level 1. Each tab sets a level from 1 to 3 and rereads
 * the price. Buying sends the entry id with the duration column for that level, and a buy response
 * or a close waits 0.15 s before closing.
 */
using System;
using System.Collections;
using Assets.Resources.Config;
using Assets.Script.SystemQ.Socket.worker;
using Assets.scripts.core.eventw;
using UnityEngine;
using UnityEngine.UI;

public class BuyUI : TBUI
{
	private int _daojuShangchengID;
	private int _currentSelectLevel;
	private DBShangchengVO _itemTemp;

	private Transform _diamandIcon;
	private Transform _goldIcon;
	private Transform _priceText;
	private Transform _itemIcon;
	private Transform _itemName;
	private Transform _itemFrame;
	private Transform _tab7Tian;
	private Transform _tab30Tian;
	private Transform _tabYongjiu;

	public override UIKeys UIKey
	{
		get { return UIKeys.BuyUI; }
	}

	public override void InitUI()
	{
		transform.Find("con/closeBtn").GetComponent<Button>().onClick.AddListener(_onClickClose);
		transform.Find("con/goumaiBtn").GetComponent<Button>().onClick.AddListener(_onClickGoumai);
		transform.Find("blackbg").GetComponent<Button>().onClick.AddListener(_onClickClose);

		_tab7Tian = transform.Find("con/tab_7tian");
		_tab30Tian = transform.Find("con/tab_30tian");
		_tabYongjiu = transform.Find("con/tab_yongjiu");

		_tab7Tian.GetComponent<Toggle>().onValueChanged.AddListener(_onSwitch7tian);
		_tab30Tian.GetComponent<Toggle>().onValueChanged.AddListener(_onSwitch30tian);
		_tabYongjiu.GetComponent<Toggle>().onValueChanged.AddListener(_onSwitchyongjiu);

		_diamandIcon = transform.Find("con/goumaiBtn/zuanshiicon");
		_goldIcon = transform.Find("con/goumaiBtn/jinbiicon");
		_priceText = transform.Find("con/goumaiBtn/shuzi");
		_itemIcon = transform.Find("con/ui_mingzidikuang");
		_itemName = transform.Find("con/daojuname");
		_itemFrame = transform.Find("con/ui_pingzhi");

		// Registered once here and removed in OnDestroy, so a later buy response does not reach a
		// destroyed popup.
		EventManager.Ins.addEventListener("CMsgShopBuyResponse", _onBuySucc);
	}

	private void _onBuySucc(EventW evt)
	{
		StartCoroutine(DelayClose());
	}

	public void OnDestroy()
	{
		EventManager.Ins.removeEventListener("CMsgShopBuyResponse", _onBuySucc);
	}

	private void _onClickGoumai()
	{
		// The duration comes from the column named qsellday plus the level. For example, the
		// 30tian tab sets level 2 and reads qsellday2.
		LoginMsgMgr.Ins.GetCMsgShopBuyRequest(_itemTemp.qid, Convert.ToInt32(_itemTemp["qsellday" + _currentSelectLevel]), _itemTemp.qsalenum);
	}

	private void _onSwitch7tian(bool select)
	{
		// The select flag is not read, so every value change of this toggle sets the level and
		// refreshes the price.
		_currentSelectLevel = 1;
		_switchPrice();
	}

	private void _onSwitch30tian(bool select)
	{
		_currentSelectLevel = 2;
		_switchPrice();
	}

	private void _onSwitchyongjiu(bool select)
	{
		_currentSelectLevel = 3;
		_switchPrice();
	}

	private void _switchPrice()
	{
		// Level 1 reads the unsuffixed qprice column, while levels 2 and 3 read qprice2 and
		// qprice3.
		if (_currentSelectLevel == 1)
		{
			_priceText.GetComponent<Text>().text = _itemTemp["qprice"].ToString();
		}
		else
		{
			_priceText.GetComponent<Text>().text = _itemTemp["qprice" + _currentSelectLevel].ToString();
		}
	}

	private void _onClickClose()
	{
		StartCoroutine(DelayClose());
	}

	private IEnumerator DelayClose()
	{
		yield return new WaitForSeconds(0.15f);
		Close();
	}

	public override void RefreshUI()
	{
		// Param must hold a boxed int shop entry id, because the cast is unboxing.
		_daojuShangchengID = (int) Param;
		_tab7Tian.GetComponent<Toggle>().isOn = true;
		// Each open starts on the first tab. The price is refreshed only at the end, after
		// _itemTemp for the new id has been loaded.
		_currentSelectLevel = 1;
		_itemTemp = DBTableMgr.Ins.GetDBShangchengVObyKey(_daojuShangchengID);

		var item = DBTableMgr.Ins.GetDBItemVObyKey(_itemTemp.qitemid);
		_itemIcon.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite(item.qIcon);
		_itemName.GetComponent<Text>().text = item.qname;
		_itemFrame.GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite(item.qBiankuang);

		var moneytype = _itemTemp.qmoneytype;
		// qmoneytype 1 shows the diamond icon and 2 shows the gold icon. Any other value, such as
		// ItemSellTypeRMB (3), leaves both icons as they were last set.
		switch (moneytype)
		{
			case BuyUIEneum.ItemSellTypeDiamand:
				_diamandIcon.gameObject.SetActive(true);
				_goldIcon.gameObject.SetActive(false);
				break;
			case BuyUIEneum.ItemSellTypeGold:
				_goldIcon.gameObject.SetActive(true);
				_diamandIcon.gameObject.SetActive(false);
				break;
		}
		_switchPrice();
	}
}
