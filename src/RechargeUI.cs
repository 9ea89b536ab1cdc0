/*
 * Builds a recharge panel with two tabbed lists, one for diamond packages and one for gold
 * packages, from the rows of DBTableMgr.Ins.DBChongzhiVODic. InitUI clones the item0 template once
 * per row. RefreshItem points the shared Icon, Icon2, ItemText, CostTextName and ItemDiamondIcon
 * fields at that clone, and InitUI fills them, parents the clone under the list matching its qtype
 * and wires its click, then destroys the template. RefreshUI recentres both lists from their row
 * counts and grid settings. InitUI and RefreshUI both end by choosing the tab from Param through
 * RefreshSelectedTab.
 */
using Assets.Resources.Config;
using Assets.Scripts.DB;
using Assets.Script.SystemQ.Socket.worker;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class RechargeUI : TBUI
{
    /// <summary>
    /// These are qtype values from the recharge table; a row with any other qtype is still cloned
    /// and filled in InitUI but is neither parented under a list nor given a click handler.
    /// </summary>
    public const int DiamondType = 1;
    public const int GoldType = 2;

    private const string _ScrollRectForDiamondName = "ScrollRectForDiamond";
    private const string _DiamondsListName = _ScrollRectForDiamondName + "/DiamondList";
    private const string _ScrollRectForGoldName = "ScrollRectForGold";
    private const string _GoldListName = _ScrollRectForGoldName + "/GoldList";
    /// <summary>
    /// This template row sits inside the diamond list; it is cloned for every table row and
    /// destroyed once InitUI has built both lists.
    /// </summary>
    private const string _ItemButtonName = _ScrollRectForDiamondName + "/DiamondList/item0"; 
    private const string _IconName = "Icon1_center";
    private const string _CostTextName = "Bottom/Text";
    private const string _CloseButtonName = "closeBtn";
    private const string _Tab1ButtonName = "tab1Btn";
    private const string _Tab2ButtonName = "tab2Btn";
    private const string _Icon2Name = "Icon2";
    private const string _ItemTextName = "ItemText";
    private const string _ItemDiamondIcon = "ItemDiamondIcon";
    private const string _BlackBg = "blackbg";

    private bool isOnGold_ = false;
    private GameObject ScrollRectForDiamond, DiamondsList, ScrollRectForGold, GoldList;
    private GameObject ItemButton;
    private Image Icon, Icon2;
    private Text ItemText;
    private Text CostTextName;
    private Button CloseButton;
    private Button Tab1Button, Tab2Button;
    private Image ItemDiamondIcon;
    private Button BlackBg;

    public override UIKeys UIKey { get { return UIKeys.RechargeUI; } }

    public override void InitUI()
    {

        // All of these lookups must run before the loop, because RefreshItem throws when the list
        // or button fields are still null.
        ItemButton = transform.FindChild(_ItemButtonName).gameObject;
        ScrollRectForDiamond = transform.FindChild(_ScrollRectForDiamondName).gameObject;
        ScrollRectForGold = transform.FindChild(_ScrollRectForGoldName).gameObject;
        DiamondsList = transform.FindChild(_DiamondsListName).gameObject;
        GoldList = transform.FindChild(_GoldListName).gameObject;
        CloseButton = transform.FindChild(_CloseButtonName).GetComponent<Button>();
        Tab1Button = transform.FindChild(_Tab1ButtonName).GetComponent<Button>();
        Tab2Button = transform.FindChild(_Tab2ButtonName).GetComponent<Button>();
        BlackBg = transform.FindChild(_BlackBg).GetComponent<Button>();

        var rechargeInfos = DBTableMgr.Ins.DBChongzhiVODic;
        foreach (var item in rechargeInfos)
        {
            var rechargeInfo = item.Value;
            GameObject go = GameObject.Instantiate(ItemButton);
            // RefreshItem repoints the shared widget fields at this clone's children, so the
            // assignments that follow write into this clone only.
            RefreshItem(go);
            // A resource that is missing or not a Texture2D leaves the template's own sprite in
            // place for that icon.
            var iconTexture = Utils.Load(rechargeInfo.qicon) as Texture2D;
            var icon2Texture = Utils.Load(rechargeInfo.qicon2) as Texture2D;
            if (iconTexture != null)
            {
                // The sprite covers the whole texture with a centred pivot, and SetNativeSize then
                // sizes the Image to the texture's pixel size.
                Icon.sprite = Sprite.Create(iconTexture, new Rect(0, 0, iconTexture.width, iconTexture.height), new Vector2(0.5f, 0.5f));
                Icon.SetNativeSize();
            }
            if (icon2Texture != null)
            {
                Icon2.sprite = Sprite.Create(icon2Texture, new Rect(0, 0, icon2Texture.width, icon2Texture.height), new Vector2(0.5f, 0.5f));
                Icon2.fillAmount = 1;
                Icon.SetNativeSize();
            }

            ItemText.text = rechargeInfo.qtext;
            // The clone carries its table id in its name, e.g. qid 7 gives item7.
            go.name = "item" + rechargeInfo.qid;

            switch (rechargeInfo.qtype)
            {
                case DiamondType:
                    // Diamond rows show the price with a yuan sign and hide the small diamond
                    // icon.
                    CostTextName.text = "￥" + rechargeInfo.qxiaohao;
                    ItemDiamondIcon.gameObject.SetActive(false);
                    go.transform.parent = DiamondsList.gameObject.transform;
                    go.transform.localScale = new Vector3(1, 1, 1);
                    // rechargeInfo is declared inside the loop, so each handler keeps its own row.
                    // The Android call gets the price and an id joined by an underscore; the id is
                    // RoleID * 100 plus the last two digits of qid, e.g. price 6, RoleID 1234, qid
                    // 105 gives "6_123405".
                    go.GetComponent<Button>().onClick.AddListener(delegate ()
                    {
                        int moneyPrice= rechargeInfo.qxiaohao;
                        Define.AndroidCall("Credit", moneyPrice + "_" + (PlayerData.Ins.RoleID * 100 + rechargeInfo.qid % 100));
                    });
                    break;
                case GoldType:
                    // Gold rows show the bare number next to the diamond icon.
                    CostTextName.text = string.Empty + rechargeInfo.qxiaohao;
                    // Counts the decimal digits of the price, e.g. 250 → 25 → 2 → 0 gives 3; a
                    // price of 0 gives 0.
                    int goldNumBit = 0;
                    int num = rechargeInfo.qxiaohao;
                    while (num != 0)
                    {
                        num = num / 10;
                        goldNumBit++;
                    }
                    // Each extra digit moves the text 3 units right and the icon 5 units left,
                    // e.g. 3 digits give text x 19 and icon x -29; a count of 0 or above 4 keeps
                    // the template's positions.
                    switch (goldNumBit)
                    {
                        case 1:
                            CostTextName.GetComponent<RectTransform>().anchoredPosition = new Vector2(13, CostTextName.GetComponent<RectTransform>().anchoredPosition.y);
                            ItemDiamondIcon.GetComponent<RectTransform>().anchoredPosition = new Vector2(-19, ItemDiamondIcon.GetComponent<RectTransform>().anchoredPosition.y);

                            break;
                        case 2:
                            CostTextName.GetComponent<RectTransform>().anchoredPosition = new Vector2(16, CostTextName.GetComponent<RectTransform>().anchoredPosition.y);
                            ItemDiamondIcon.GetComponent<RectTransform>().anchoredPosition = new Vector2(-24, ItemDiamondIcon.GetComponent<RectTransform>().anchoredPosition.y);

                            break;
                        case 3:
                            CostTextName.GetComponent<RectTransform>().anchoredPosition = new Vector2(19, CostTextName.GetComponent<RectTransform>().anchoredPosition.y);
                            ItemDiamondIcon.GetComponent<RectTransform>().anchoredPosition = new Vector2(-29, ItemDiamondIcon.GetComponent<RectTransform>().anchoredPosition.y);
                            break;
                        case 4:
                            CostTextName.GetComponent<RectTransform>().anchoredPosition = new Vector2(22, CostTextName.GetComponent<RectTransform>().anchoredPosition.y);
                            ItemDiamondIcon.GetComponent<RectTransform>().anchoredPosition = new Vector2(-34, ItemDiamondIcon.GetComponent<RectTransform>().anchoredPosition.y);
                            break;
                    }

                    ItemDiamondIcon.gameObject.SetActive(true);
                    go.transform.parent = GoldList.gameObject.transform;
                    go.transform.localScale = new Vector3(1, 1, 1);
                    go.GetComponent<Button>().onClick.RemoveAllListeners();
                    // A gold purchase first opens a confirm dialog with q2jitext, and only the
                    // confirm callback asks LoginMsgMgr to recharge this qid.
                    go.GetComponent<Button>().onClick.AddListener(delegate ()
                    {
                        string content2Confirm = rechargeInfo.q2jitext;

                        UICommon.ShowComfirm(content2Confirm, () => { LoginMsgMgr.Ins.RequestRecharge(rechargeInfo.qid); });
                    });
                    break;
            }
        }
        // The template sits inside DiamondList, so removing it keeps it out of the diamond rows;
        // Unity destroys it at the end of the frame.
        Destroy(ItemButton);

        //按钮点击事件  
        CloseButton.onClick.AddListener(delegate ()
        {
            UIManager.Ins.Close(UIKeys.RechargeUI);
        });
        BlackBg.onClick.AddListener(delegate ()
        {
            UIManager.Ins.Close(UIKeys.RechargeUI);
        });

        // Tab clicks fade the button images over 0.1 s, whereas the initial selection through
        // SetGoldActive or SetDiamondActive applies with zero fade time.
        Tab1Button.onClick.AddListener(delegate ()
        {
            ScrollRectForDiamond.SetActive(true);
            ScrollRectForGold.SetActive(false);
            Tab1Button.GetComponent<Image>().CrossFadeAlpha(1.0f, 0.1f, true);
            Tab2Button.GetComponent<Image>().CrossFadeAlpha(0f, 0.1f, true);
        });
        Tab2Button.onClick.AddListener(delegate ()
        {
            ScrollRectForDiamond.SetActive(false);
            ScrollRectForGold.SetActive(true);
            Tab1Button.GetComponent<Image>().CrossFadeAlpha(0f, 0.1f, true);
            Tab2Button.GetComponent<Image>().CrossFadeAlpha(1.0f, 0.1f, true);
        });

        StartCoroutine(DelayLord());
        // The starting tab is chosen only after all rows exist.
        RefreshSelectedTab();
    }

    public override void RefreshUI()
    {

        // Rows with a qtype other than diamond or gold are counted in neither list.
        Dictionary<int, DBChongzhiVO> rechargeInfos = DBTableMgr.Ins.DBChongzhiVODic;
        int diamondCount = 0, goldCount = 0;
        List<DBChongzhiVO> infos = new List<DBChongzhiVO>();
        foreach (var item in rechargeInfos)
        {
            if (item.Value.qtype == DiamondType)
            {
                ++diamondCount;
            }
            else if (item.Value.qtype == GoldType)
            {
                ++goldCount;
            }
            infos.Add(item.Value);
        }
        var size = DiamondsList.GetComponent<GridLayoutGroup>().cellSize;
        // The list width is the cells, the gaps between them and the right padding, e.g. cell 200,
        // 3 rows, spacing 10, padding 20 gives 600 + 20 + 20 = 640.
        float diamondsListWidth = size.x * diamondCount
            + (diamondCount - 1) * DiamondsList.GetComponent<GridLayoutGroup>().spacing.x
            + DiamondsList.GetComponent<GridLayoutGroup>().padding.right;
        size = GoldList.GetComponent<GridLayoutGroup>().cellSize;
        float goldListWidth = size.x * goldCount
            + (goldCount - 1) * GoldList.GetComponent<GridLayoutGroup>().spacing.x
            + GoldList.GetComponent<GridLayoutGroup>().padding.right;
        // Each list's x is set to half its width, e.g. 320 for 640, while y stays as it was.
        DiamondsList.GetComponent<RectTransform>().anchoredPosition = new Vector2(diamondsListWidth / 2, DiamondsList.GetComponent<RectTransform>().anchoredPosition.y);
        GoldList.GetComponent<RectTransform>().anchoredPosition = new Vector2(goldListWidth / 2, GoldList.GetComponent<RectTransform>().anchoredPosition.y);

        RefreshSelectedTab();
    }

    /// <summary>
    /// Repoints the shared per-item fields at children of the given row. A failed lookup is only
    /// logged, which leaves those fields on the previous row's widgets, or null on the first row.
    /// The check after it throws when InitUI's list and button lookups have not yet run.
    /// </summary>
    private void RefreshItem(GameObject item)
    {
        try
        {
            Icon = item.transform.FindChild(_IconName).GetComponent<Image>();
            Icon2 = item.transform.FindChild(_Icon2Name).GetComponent<Image>();
            ItemText = item.transform.FindChild(_ItemTextName).GetComponent<Text>();
            CostTextName = item.transform.FindChild(_CostTextName).GetComponent<Text>();
            ItemDiamondIcon = item.transform.FindChild(_ItemDiamondIcon).GetComponent<Image>();
        }
        catch (System.Exception e)
        {
            Debug.LogError("加载失败, 对象获取失败.\n" + e);
        }

        if (DiamondsList == null || GoldList == null || CloseButton == null
            || Tab1Button == null || Tab2Button == null)
        {
            throw new System.Exception("参数错误.");
        }
    }

    /// <summary>
    /// Shows the gold list and switches the tab highlight instantly.
    /// </summary>
    private void SetGoldActive()
    {
        ScrollRectForDiamond.SetActive(false);
        ScrollRectForGold.SetActive(true);
        Tab1Button.GetComponent<Image>().CrossFadeAlpha(0f, 0.0f, true);
        Tab2Button.GetComponent<Image>().CrossFadeAlpha(1.0f, 0.0f, true);

    }

    private void SetDiamondActive()
    {
        ScrollRectForDiamond.SetActive(true);
        ScrollRectForGold.SetActive(false);
        Tab1Button.GetComponent<Image>().CrossFadeAlpha(1.0f, 0f, true);
        Tab2Button.GetComponent<Image>().CrossFadeAlpha(0f, 0f, true);
    }


    /// <summary>
    /// Param must be a boxed bool: true opens the gold tab and false the diamond tab. A null or any
    /// other type throws in the cast, is logged, and falls back to the diamond tab.
    /// </summary>
    private void RefreshSelectedTab()
    {
        try
        {
            bool isOnGold = (bool)Param;
            if (isOnGold)
            {
                SetGoldActive();
            }
            else
            {
                SetDiamondActive();
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e);
            SetDiamondActive();
        }
    }

    /// <summary>
    /// Waits about a third of a second and then ends; InitUI starts it without waiting on it.
    /// </summary>
    IEnumerator DelayLord()
    {

        yield return new WaitForSeconds(0.333f);
    }

}
