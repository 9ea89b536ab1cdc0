/*
 * Drives one panel that shows either purchasable entries or owned items, split across three tabs,
 * in a single scrolling grid. InitUI wires the buttons and toggles, subscribes to three server
 * reply events and sorts the purchasable table into per-tab lists once. RefreshUI takes the source
 * string from Param and shows the loading text until the item data reply arrives. That reply, a
 * purchase reply or a use reply re-sorts PlayerData.Ins.BagItems into per-tab lists, and
 * _refreshPanel clears the grid and rebuilds it for the current _source and _currentTab pair.
 * Per-row updates after a buy or use index grid children in the same order the lists were built.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Assets.Resources.Config;
using Assets.Scripts.DB;
using Assets.scripts.core.eventw;

public class ShopAndBagUI : TBUI
{
	/// <summary>
	/// Holds BagShopEnum.SourceByShop or SourceByBag; it picks the list set, title, switch sprite
	/// and currency visibility, and the switch button flips it.
	/// </summary>
	private string _source;
	/// <summary>
	/// Holds one of the BagShopEnum.Tab_ ids, which are the same values as the item table's qTab.
	/// </summary>
	private int _currentTab;

	/// <summary>
	/// These three lists are filled once in InitUI from the purchasable table, keyed by the qTab of
	/// each entry's item, and are not rebuilt when the player's items change.
	/// </summary>
	private List<DBShangchengVO> _qiuganShangchengData = new List<DBShangchengVO>();
	private List<DBShangchengVO> _qiuZhuoShangchengData = new List<DBShangchengVO>();
	private List<DBShangchengVO> _daojuShangchengData = new List<DBShangchengVO>();

	// Empty until the item data reply fills them, so a tab tapped before it draws an empty grid.
	private List<resourcemessage.PBItem> _qiuganBeibaoData = new List<resourcemessage.PBItem>();
	private List<resourcemessage.PBItem> _qiuzhuoBeibaoData = new List<resourcemessage.PBItem>();
	private List<resourcemessage.PBItem> _daojuBeibaoData = new List<resourcemessage.PBItem>();

	private Transform _loadingText;

	public override UIKeys UIKey
	{
		get
		{
			return UIKeys.ShopAndBagUI;
		}
	}

	/// <summary>
	/// Param must be a string equal to one of the source constants; any other value leaves the
	/// title unchanged and makes _refreshPanel draw nothing. No grid is drawn here, because
	/// _switchTitle turns on the first toggle while _currentTab is already the first tab, so
	/// _onSwitchQiugan returns; the grid fills when the item data reply reaches _onItemDataRes.
	/// </summary>
	public override void RefreshUI()
	{
		_loadingText.gameObject.SetActive(true);

		this._source = (string)Param;
		this._currentTab = BagShopEnum.Tab_qiugan;
		// The sprite path is SwitchRes with the source appended, so "bag" loads
		// "Textures/ui/beibao/ui_switchBtnbag"; each source value needs its own sprite.
		this.VM["switchBtn"].GetComponent<Image>().sprite = 
			LoadManager.Ins.LoadSprite(BagShopEnum.SwitchRes+this._source);

		_switchTitle();
	}


	public override void InitUI()
	{
		EventListener.Get(this.VM["closerankBtn"]).onClick = DoClose;
		this.VM["tab_qiugan"].GetComponent<Toggle>().onValueChanged.AddListener(_onSwitchQiugan);
		this.VM["tab_qiuzhuo"].GetComponent<Toggle>().onValueChanged.AddListener(_onSwitchQiuzhuo);
		this.VM["tab_daoju"].GetComponent<Toggle>().onValueChanged.AddListener(_onSwitchDaoju);

		// Both currency buttons open the same recharge UI and differ only in the bool passed to
		// UIManager.Ins.Open.
		transform.Find("GameObject/huobi/goldbutton").GetComponent<Button>().onClick.AddListener(OpenRechargeUIOnGole);
		transform.Find("GameObject/huobi/rmbbutton").GetComponent<Button>().onClick.AddListener(OpenRechargeUIOnDiamond);

		_loadingText = this.transform.Find("GameObject/LoadingText");
		_loadingText.gameObject.SetActive(true);
		

		EventListener.Get(VM["switchBtn"]).onClick = _onSwitch;
		
		// OnDestroy removes these with the same method groups, so a renamed handler must be
		// renamed in both places.
		EventManager.Ins.addEventListener("CMsgItemDataResponse",_onItemDataRes);
		EventManager.Ins.addEventListener("CMsgItemUseResponse",_onUseItemRes);
		EventManager.Ins.addEventListener("CMsgShopBuyResponse",_onBuySucc);

		// Each purchasable entry is routed by the qTab of the item it sells; entries whose qTab is
		// not 1, 2 or 3 appear on no tab.
		foreach(KeyValuePair<int, DBShangchengVO> kv in DBTableMgr.Ins.DBShangchengVODic)
		{
			DBItemVO itemVo = DBTableMgr.Ins.GetDBItemVObyKey(kv.Value.qitemid);
			switch(itemVo.qTab)
			{
			case BagShopEnum.Tab_qiugan:
				this._qiuganShangchengData.Add(kv.Value);
				break;
			case BagShopEnum.Tab_qiuzhuo:
				this._qiuZhuoShangchengData.Add(kv.Value);
				break;
			case BagShopEnum.Tab_daoju:
				this._daojuShangchengData.Add(kv.Value);
				break;
			}
		}
	}

	void OpenRechargeUIOnGole()
	{
		UIManager.Ins.Open(UIKeys.RechargeUI,true);
	}

	void OpenRechargeUIOnDiamond()
	{
		UIManager.Ins.Open(UIKeys.RechargeUI,false);
	}

	/// <summary>
	/// Re-sorts owned items and writes the currency amounts first, then stops when the grid is
	/// empty or the panel shows purchasable entries, since the row updates below only apply to
	/// owned-item rows.
	/// </summary>
	private void _onBuySucc(EventW evt = null)
	{
		_refreshBeibaoData();

		Transform huobi = this.transform.Find("GameObject/huobi");
		huobi.Find("gold").GetComponent<Text>().text = PlayerData.Ins.Gold+"";
		huobi.Find("diamond").GetComponent<Text>().text = PlayerData.Ins.Diamond+"";

		if(this.VM["grid"].transform.childCount == 0)
		{
			return;
		}
		if(this._source == BagShopEnum.SourceByShop)
		{
			return;
		}

		// Only the first two tabs get row updates. Row i is taken as built from list entry i by
		// _refreshPanel, so list order and grid child order must stay in step.
		switch(this._currentTab)
		{
			case BagShopEnum.Tab_qiugan:
				int len = this._qiuganBeibaoData.Count;
				for(int i = 0; i < len; i++)
				{
					Transform itemTrans = this.VM["grid"].transform.GetChild(i);
					resourcemessage.PBItem pbItem = this._qiuganBeibaoData[i];
					// Status 1 shows the in-use marker and hides the green button; any other
					// status does the reverse.
					itemTrans.Find("danyuange/ui_changtiaodiban/ui_shiyongzhong").GetComponent<Image>().gameObject.SetActive(pbItem.Status == 1);
					Transform anniu = itemTrans.Find("danyuange/ui_changtiaodiban/ui_lvseanniu");
					anniu.gameObject.SetActive(!(pbItem.Status == 1));

					string shenyutime = ShopAndBagUtils.GetShengyushijian(pbItem.EndTime);

					Transform outTime = itemTrans.Find("danyuange/ui_changtiaodiban/shijian");
					outTime.gameObject.SetActive(true);
					outTime.GetComponent<Text>().text = shenyutime;

					// The repurchase element shows only when the remaining-time text equals this
					// exact marker string, so a change to what GetShengyushijian returns must be
					// matched here.
					itemTrans.Find("danyuange/ui_changtiaodiban/ui_zaicigoumai").gameObject.SetActive(shenyutime == "<color=red>已过期</color>");
				}
				break;
			case BagShopEnum.Tab_qiuzhuo:
				// Same updates as the first tab, with child paths under ui_fangxingdiban instead
				// of ui_changtiaodiban.
				len = this._qiuzhuoBeibaoData.Count;
				for(int i = 0; i < len; i++)
				{
					Transform itemTrans = this.VM["grid"].transform.GetChild(i);
					resourcemessage.PBItem pbItem = this._qiuzhuoBeibaoData[i];
					itemTrans.Find("danyuange/ui_fangxingdiban/ui_shiyongzhong").GetComponent<Image>().gameObject.SetActive(pbItem.Status == 1);
					Transform anniu = itemTrans.Find("danyuange/ui_fangxingdiban/ui_lvseanniu");
					anniu.gameObject.SetActive(!(pbItem.Status == 1));
					
					string shenyutime = ShopAndBagUtils.GetShengyushijian(pbItem.EndTime);
					
					Transform outTime = itemTrans.Find("danyuange/ui_fangxingdiban/shijian");
					outTime.gameObject.SetActive(true);
					outTime.GetComponent<Text>().text = shenyutime;
					
					itemTrans.Find("danyuange/ui_fangxingdiban/ui_zaicigoumai").gameObject.SetActive(shenyutime == "<color=red>已过期</color>");
				}
				break;
		}
	}

	/// <summary>
	/// Toggles only the in-use marker and button; time text and repurchase element keep what they
	/// showed. There is no early return here, so the grid must hold at least as many children as
	/// the current tab's list.
	/// </summary>
	private void _onUseItemRes(EventW evt = null)
	{
		_refreshBeibaoData();

		switch(this._currentTab)
		{
			case BagShopEnum.Tab_qiugan:
				int len = this._qiuganBeibaoData.Count;
				for(int i = 0; i < len; i++)
				{
					Transform itemTrans = this.VM["grid"].transform.GetChild(i);
					resourcemessage.PBItem pbItem = this._qiuganBeibaoData[i];
					itemTrans.Find("danyuange/ui_changtiaodiban/ui_shiyongzhong").GetComponent<Image>().gameObject.SetActive(pbItem.Status == 1);
					Transform anniu = itemTrans.Find("danyuange/ui_changtiaodiban/ui_lvseanniu");
					anniu.gameObject.SetActive(!(pbItem.Status == 1));
				}
				break;
			case BagShopEnum.Tab_qiuzhuo:
				len = this._qiuzhuoBeibaoData.Count;
				for(int i = 0; i < len; i++)
				{
					Transform itemTrans = this.VM["grid"].transform.GetChild(i);
					resourcemessage.PBItem pbItem = this._qiuzhuoBeibaoData[i];
					itemTrans.Find("danyuange/ui_fangxingdiban/ui_shiyongzhong").GetComponent<Image>().gameObject.SetActive(pbItem.Status == 1);
					Transform anniu = itemTrans.Find("danyuange/ui_fangxingdiban/ui_lvseanniu");
					anniu.gameObject.SetActive(!(pbItem.Status == 1));
				}
				break;
		}
	}

	/// <summary>
	/// Replaces all three lists with new instances, then sorts every entry of
	/// PlayerData.Ins.BagItems by its item's qTab; entries with other qTab values are left out.
	/// Each reply handler calls this before reading the owned-item lists.
	/// </summary>
	private void _refreshBeibaoData()
	{
		this._qiuganBeibaoData = new List<resourcemessage.PBItem>();
		this._qiuzhuoBeibaoData = new List<resourcemessage.PBItem>();
		this._daojuBeibaoData = new List<resourcemessage.PBItem>();

		List<resourcemessage.PBItem> itemData = PlayerData.Ins.BagItems;
		foreach(resourcemessage.PBItem pbItem in itemData)
		{
			DBItemVO itemVo = DBTableMgr.Ins.GetDBItemVObyKey(pbItem.TempID);
			switch(itemVo.qTab)
			{
				case BagShopEnum.Tab_qiugan:
					this._qiuganBeibaoData.Add(pbItem);
					break;
				case BagShopEnum.Tab_qiuzhuo:
					this._qiuzhuoBeibaoData.Add(pbItem);
					break;
				case BagShopEnum.Tab_daoju:
					this._daojuBeibaoData.Add(pbItem);
					break;
			}
		}
	}

	/// <summary>
	/// The loading text is hidden only here, so the panel shows it until the first item data reply.
	/// </summary>
	private void _onItemDataRes(EventW evt = null)
	{
		this._loadingText.gameObject.SetActive(false);
		_refreshBeibaoData();
		_refreshPanel();
	}

	/// <summary>
	/// The toggle's bool is ignored and the handler runs on both on and off; the guard on the
	/// current tab stops a repeat rebuild.
	/// </summary>
	private void _onSwitchQiugan(bool select)
	{
		if(this._currentTab == BagShopEnum.Tab_qiugan)
		{
			return;
		}
		this._currentTab = BagShopEnum.Tab_qiugan;
		_refreshPanel();
	}

	private void _onSwitchQiuzhuo(bool select)
	{
		if(this._currentTab == BagShopEnum.Tab_qiuzhuo)
		{
			return;
		}
		this._currentTab = BagShopEnum.Tab_qiuzhuo;
		_refreshPanel();
	}

	private void _onSwitchDaoju(bool select)
	{
		if(this._currentTab == BagShopEnum.Tab_daoju)
		{
			return;
		}
		this._currentTab = BagShopEnum.Tab_daoju;
		_refreshPanel();
	}

	/// <summary>
	/// Writes both currency amounts, then shows the currency group only for the shop source.
	/// </summary>
	private void _controlHuobiZujianVis()
	{
		Transform huobi = this.transform.Find("GameObject/huobi");
		huobi.Find("gold").GetComponent<Text>().text = PlayerData.Ins.Gold+"";
		huobi.Find("diamond").GetComponent<Text>().text = PlayerData.Ins.Diamond+"";
		this.transform.Find("GameObject/huobi").gameObject.SetActive(this._source == BagShopEnum.SourceByShop);
	}

	/// <summary>
	/// Hides the empty marker and clears the grid first, so repeated calls never stack rows. Each
	/// tab loads its own item template from a fixed path, passes it with the row index to a
	/// ShopAndBagUtils call, and destroys it after the loop.
	/// </summary>
	private void _refreshPanel()
	{
		_controlHuobiZujianVis();
		this.transform.Find("GameObject/wudaoju").gameObject.SetActive(false);

		_clearGrid();

		GameObject prefab;
		GridLayoutGroup gridLayoutGroup;
		int len;
		float height;

		switch(_currentTab)
		{
		case BagShopEnum.Tab_qiugan:
			prefab = Utils.GetPreByUrl( BagShopEnum.QiuganPreRes,Vector3.zero,Quaternion.identity);
			gridLayoutGroup = this.VM["grid"].GetComponent<GridLayoutGroup>();

			switch(_source)
			{
				case BagShopEnum.SourceByBag:
				len = this._qiuganBeibaoData.Count;
				// One cell per entry, 12 between entries, plus bottom padding. With cellSize.y
				// 166, padding 0 and 3 entries: 498 + 24 = 522. With 0 entries the -12 makes it
				// negative, and the clamp below lifts it to 514.
				height = 
					(gridLayoutGroup.cellSize.y*len)+
						((len-1)*12)+
						gridLayoutGroup.padding.bottom;
				// ScrollViewHeight is a floor, so a short list still fills the visible area.
				height = height < BagShopEnum.ScrollViewHeight ? BagShopEnum.ScrollViewHeight : height;
				this.VM["grid"].GetComponent<RectTransform>().sizeDelta = new Vector2(this.VM["grid"].GetComponent<RectTransform>().sizeDelta.x,height);
				// The y offset follows the new height: a height of 522 puts the grid at -261.
				this.VM["grid"].GetComponent<RectTransform>().localPosition = new Vector2(this.VM["grid"].GetComponent<RectTransform>().localPosition.x,-height/2);
				for(int i = 0; i < len; i++)
				{
					// initPosY is the same for every row: half the height less half a row, 261 -
					// 83 = 178 for height 522; the index i passed alongside tells the utility
					// which row it is.
					float initPosY = height/2 - BagShopEnum.QiuganItemHeight/2;
					ShopAndBagUtils.SetQiuganShuxingByBag(prefab,this.VM,i,this._qiuganBeibaoData[i],initPosY);
				}
				break;
				case BagShopEnum.SourceByShop:
				len = this._qiuganShangchengData.Count;
				height = 
					(gridLayoutGroup.cellSize.y*len)+
						((len-1)*12)+
						gridLayoutGroup.padding.bottom;
				height = height < BagShopEnum.ScrollViewHeight ? BagShopEnum.ScrollViewHeight : height;
				this.VM["grid"].GetComponent<RectTransform>().sizeDelta = new Vector2(this.VM["grid"].GetComponent<RectTransform>().sizeDelta.x,height);
				this.VM["grid"].GetComponent<RectTransform>().localPosition = new Vector2(this.VM["grid"].GetComponent<RectTransform>().localPosition.x,-height/2);
				for(int i = 0; i < len; i++)
				{
					float initPosY = height/2 - BagShopEnum.QiuganItemHeight/2;
					ShopAndBagUtils.SetQiuganShuxingByShop(prefab,this.VM,i,this._qiuganShangchengData[i],initPosY);
				}
				break;
			}
			UnityEngine.Object.Destroy(prefab);
			break;
		case BagShopEnum.Tab_qiuzhuo:
			prefab = Utils.GetPreByUrl( BagShopEnum.QiuZhuoPreRes,Vector3.zero,Quaternion.identity);
			gridLayoutGroup = this.VM["grid"].GetComponent<GridLayoutGroup>();
			switch(_source)
			{
				case BagShopEnum.SourceByBag:
				len = this._qiuzhuoBeibaoData.Count;
				// Four entries share a row, so hang = ceil(len/4). The float cast matters, since
				// integer division would turn 5/4 into 1. With 5 entries, 2 rows give 2*362 + 6 +
				// padding.bottom, 730 with no padding.
				int hang = System.Convert.ToInt32(System.Math.Ceiling((float)len/4));
				height = 
					(BagShopEnum.QiuzhuoItemHeight*hang)+
						((hang-1)*BagShopEnum.QiuzhuoSpacingY)+
						gridLayoutGroup.padding.bottom;
				height = height < BagShopEnum.ScrollViewHeight ? BagShopEnum.ScrollViewHeight : height;
				this.VM["grid"].GetComponent<RectTransform>().sizeDelta = new Vector2(this.VM["grid"].GetComponent<RectTransform>().sizeDelta.x,height);
				this.VM["grid"].GetComponent<RectTransform>().localPosition = new Vector2(this.VM["grid"].GetComponent<RectTransform>().localPosition.x,-height/2);
				for(int i = 0; i < len; i++)
				{
					// The extra 100 is added only for this tab's rows.
					float initPosY = height/2 - BagShopEnum.QiuzhuoItemHeight/2+100f;
					ShopAndBagUtils.SetQiuzhuoByBag(prefab,this.VM,i,this._qiuzhuoBeibaoData[i],initPosY);
				}
				break;
				case BagShopEnum.SourceByShop:
				len = this._qiuZhuoShangchengData.Count;
				int hang2 = System.Convert.ToInt32(System.Math.Ceiling((float)len/4));
				float height2 = 
					(BagShopEnum.QiuzhuoItemHeight*hang2)+
						((hang2-1)*BagShopEnum.QiuzhuoSpacingY)+
						gridLayoutGroup.padding.bottom;
				height2 = height2 < BagShopEnum.ScrollViewHeight ? BagShopEnum.ScrollViewHeight : height2;
				this.VM["grid"].GetComponent<RectTransform>().sizeDelta = new Vector2(this.VM["grid"].GetComponent<RectTransform>().sizeDelta.x,height2);
				this.VM["grid"].GetComponent<RectTransform>().localPosition = new Vector2(this.VM["grid"].GetComponent<RectTransform>().localPosition.x,-height2/2);
				for(int i = 0; i < len; i++)
				{
					float initPosY = height2/2 - BagShopEnum.QiuzhuoItemHeight/2+100f;
					ShopAndBagUtils.SetQiuzhuoByShop(prefab,this.VM,i,this._qiuZhuoShangchengData[i],initPosY);
				}
				break;
			}
			UnityEngine.Object.Destroy(prefab);
			break;
		// This tab leaves the grid's size and position as they were and shows the empty marker
		// when its list is empty.
		case BagShopEnum.Tab_daoju:
			prefab = Utils.GetPreByUrl( BagShopEnum.DaojuPreRes,Vector3.zero,Quaternion.identity);
			switch(_source)
			{
				case BagShopEnum.SourceByBag:
				if(this._daojuBeibaoData.Count == 0)
				{
					this.transform.Find("GameObject/wudaoju").gameObject.SetActive(true);
				}
				for(int i = 0; i < this._daojuBeibaoData.Count; i++)
				{
					ShopAndBagUtils.SetDaojuByBag(prefab,this.VM,i,this._daojuBeibaoData[i]);
				}
				break;
				case BagShopEnum.SourceByShop:
				if(this._daojuShangchengData.Count == 0)
				{
					this.transform.Find("GameObject/wudaoju").gameObject.SetActive(true);
				}
				for(int i = 0; i < this._daojuShangchengData.Count; i++)
				{
					ShopAndBagUtils.SetDaojuByShop(prefab,this.VM,i,this._daojuShangchengData[i]);
				}
				break;
			}
			UnityEngine.Object.Destroy(prefab);
			break;
		}
	}







	/// <summary>
	/// Any source other than the bag value becomes the bag value. Resets to the first tab and
	/// redraws at once from the lists already held, without waiting for a reply.
	/// </summary>
	private void _onSwitch(PointerEventData btn)
	{
		this._source = this._source == BagShopEnum.SourceByBag ? BagShopEnum.SourceByShop : BagShopEnum.SourceByBag;
		this.VM["switchBtn"].GetComponent<Image>().sprite =
			LoadManager.Ins.LoadSprite(BagShopEnum.SwitchRes+this._source);
		this._currentTab = BagShopEnum.Tab_qiugan;
		this._refreshBeibaoData();
		// _switchTitle runs while _currentTab is already the first tab, so the toggle handler it
		// triggers returns and only the call below draws.
		this._switchTitle();
		this._refreshPanel();
	}

	/// <summary>
	/// Forces the first toggle on and sets the title for the source; an unknown source leaves the
	/// title as it was.
	/// </summary>
	private void _switchTitle()
	{
		this.VM["tab_qiugan"].GetComponent<Toggle>().isOn = true;
		switch(this._source)
		{
			case BagShopEnum.SourceByBag:
				this.VM["title"].GetComponent<Image>().sprite = 
					LoadManager.Ins.LoadSprite(BagShopEnum.BagTitleRes);
				break;
			case BagShopEnum.SourceByShop:
				this.VM["title"].GetComponent<Image>().sprite = 
					LoadManager.Ins.LoadSprite(BagShopEnum.ShopTitleRes);
				break;
		}
	}



	/// <summary>
	/// The grid is emptied at once and the close follows 0.15 seconds later.
	/// </summary>
	private void DoClose(PointerEventData btn)
	{
		_clearGrid();
		StartCoroutine(DelayClose());
	}

	IEnumerator DelayClose()
	{
		yield return new WaitForSeconds(0.15f);
		this.Close();
	}
	/// <summary>
	/// Removes the three subscriptions made in InitUI so the event manager stops calling this panel
	/// after it is destroyed.
	/// </summary>
	public void OnDestroy()
	{
		EventManager.Ins.removeEventListener("CMsgItemDataResponse",_onItemDataRes);
		EventManager.Ins.removeEventListener("CMsgItemUseResponse",_onUseItemRes);
		EventManager.Ins.removeEventListener("CMsgShopBuyResponse",_onBuySucc);
	}

	/// <summary>
	/// Each child is detached before Destroy because Destroy takes effect only at the end of the
	/// frame; without detaching, childCount would not drop and the loop would not end.
	/// </summary>
	private void _clearGrid()
	{
		GameObject grid = this.VM["grid"];
		while(grid.transform.childCount > 0)
		{
			Transform trans = grid.transform.GetChild(0);
			trans.transform.parent = null;
			UnityEngine.Object.Destroy(trans.gameObject);
		}
	}
}

/// <summary>
/// Shared constants: source strings compared with _source and appended to SwitchRes, tab ids
/// compared with item table qTab values, resource paths and layout sizes.
/// </summary>
public class BagShopEnum
{
	public const string SourceByShop = "shop";
	public const string SourceByBag = "bag";

	/// <summary>
	/// These must equal the item table's qTab values; an item with any other qTab lands on no tab.
	/// </summary>
	public const int Tab_qiugan = 1;
	public const int Tab_qiuzhuo = 2;
	public const int Tab_daoju = 3;

	public const string ShopTitleRes = "Textures/ui/beibao/ui_shop";
	public const string BagTitleRes = "Textures/ui/beibao/ui_beibao";

	public const string SwitchRes = "Textures/ui/beibao/ui_switchBtn";

	public const string QiuganPreRes = "Prefabs/MainUI/QiuganItem";
	public const string QiuZhuoPreRes = "Prefabs/MainUI/QiuzhuoItem";
	public const string DaojuPreRes = "Prefabs/MainUI/DaojuItem";

	/// <summary>
	/// QiuganItemHeight and QiuzhuoItemHeight feed the row-offset and height math in _refreshPanel.
	/// </summary>
	public const float QiuganItemHeight = 166f;
	public const float QiuzhuoItemHeight = 362f;
	public const float QiuzhuoItemWight = 280f;
	public const float DaojuItemHeight = 356f;
	public const float DaojuItemWight = 280f;


	public const float QiuganInitPosY = 0;
	public const float QiuganInitPosX = 100;

	public const float QiuzhuoInitPosX = 80;
	public const float QiuzhuoInitPosY = 300;

	public const float DaojuInitPosX = 80;
	public const float DaojuInitPosY = 80;

	/// <summary>
	/// Minimum grid height applied by the clamp in _refreshPanel.
	/// </summary>
	public const float ScrollViewHeight = 514f;
	public const float QiuganSpacingY = 8f;
	public const float QiuzhuoSpacingY = 6f;
}
