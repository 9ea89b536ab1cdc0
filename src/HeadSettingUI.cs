/*
 * Head-picture picker. InitUI hooks both close targets and fills the enabled head list with ids
 * 1–12 if it is empty. It then clones a template cell per entry into an enabled grid and a
 * disabled grid, sizes and places each grid below the header image, and binds the enabled cells.
 * Each enabled cell gets its icon from the player icon table and a click handler. The handler
 * stores the chosen head index and sprite, shows a tip, marks MainUI for a data refresh and
 * closes. RefreshUI only resets the scroll field to y = -500.
 */
using System.Collections.Generic;
using Assets.Resources.Config;
using Assets.Scripts.DB;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class HeadSettingUI : TBUI
{
    #region 属性

    private GameObject _blackBgTop;

    public List<GameObject> itemListEnable = new List<GameObject>();
    public List<GameObject> itemListDisable = new List<GameObject>();

    #endregion

    #region 方法

    public override UIKeys UIKey
    {
        get { return UIKeys.HeadSettingUI; }
    }

    public override void InitUI()
    {
        _blackBgTop = VM["blackbgTop"];

        EventListener.Get(VM["closeheadBtn"]).onClick = DoClose;
        EventListener.Get(_blackBgTop).onClick = DoClose;

        var imgHeight = VM["EnableImg"].GetComponent<RectTransform>().rect.height;
        var imgSpace = 10;



        // An empty list is seeded with the default heads 1 through 12.
        if (PlayerData.Ins.HeadListEnable.Count == 0)
        {
            for (var i = 0; i < 12; i++)
            {
                PlayerData.Ins.HeadListEnable.Add(i + 1);
            }
        }

        // Grid height is cellSize.y × ceil(count / constraintCount). For example, 12 items, 4 per
        // row and a cell height of 120 give 3 rows and 360. The grid is then anchored at y = -180
        // - imgHeight - 10.
        System.Action<string, string, List<GameObject>, int> init = (uiName, itemName, itemList, itemCount) =>
       {
           var grid = VM[uiName];
           var height = 100f;
           var cellSize = grid.GetComponent<GridLayoutGroup>().cellSize;
           height = cellSize.y * (int)System.Math.Ceiling(
                    itemCount / (double)grid.GetComponent<GridLayoutGroup>().constraintCount);
           grid.GetComponent<RectTransform>().anchoredPosition = new Vector2(grid.GetComponent<RectTransform>().anchoredPosition.x, -height / 2 - imgHeight - imgSpace);


           for (var i = 0; i < itemCount; i++)
           {
               var template = VM[itemName];
               // The key is set on the template just before each Instantiate, so each clone is
               // made while the template holds itemName plus its index, such as itemEnable0.
               template.GetComponent<ViewGameObject>().RegisterKey = itemName + i;
               var item = Object.Instantiate(template);
               item.transform.parent = grid.transform;
               item.transform.localScale = new Vector3(1, 1, 1);
               itemList.Add(item);
           }
           // The template is destroyed after cloning, so only the clones remain under the grid.
           Destroy(VM[itemName]);
       };

        init("EnableGrid", "itemEnable",
            itemListEnable, PlayerData.Ins.HeadListEnable.Count);
        init("DisableGrid", "itemDisable",
            itemListDisable, PlayerData.Ins.HeadListDisable.Count);

        ShowListEnable();
    }

    public override void RefreshUI()
    {
        VM["Field"].GetComponent<RectTransform>().anchoredPosition = new Vector2(
            VM["Field"].GetComponent<RectTransform>().anchoredPosition.x, -500);
    }
    #endregion
    #region 回调函数

    private void DoClose(PointerEventData data)
    {
        Close();
    }

    private void ShowListEnable()
    {
        foreach (var item in itemListEnable)
        {
            item.SetActive(false);
        }

        for (var i = 0; i < itemListEnable.Count; i++)
        {
            var item = itemListEnable[i];
            item.SetActive(true);

            // Cell i shows HeadListEnable[i]. The icon dictionary is scanned for the entry whose
            // key equals that id.
            var headEnable = PlayerData.Ins.HeadListEnable[i];
            var dbHeadIconDic = DBTableMgr.Ins.DBPlayericonVODic;
            // If the icon table is null, the cell gets neither an icon nor a click listener.
            if (dbHeadIconDic != null)
            {
                foreach (var data in dbHeadIconDic)
                {
                    if (headEnable == data.Key)
                    {
                        item.transform.FindChild("headicon").GetComponent<Image>()
                            .sprite = LoadManager.Ins.LoadSprite(data.Value.qplayericon);
                    }
                }

                //点击更换头像
                item.GetComponent<Button>().onClick.AddListener(() =>
                {
                    print(headEnable);
                    // headEnable is declared inside the loop, so each click handler captures its
                    // own cell's head id.
                    PlayerData.Ins.HeadIndex = headEnable;
                    PlayerData.Ins.MyCurrentHeadUrl = item.transform.FindChild("headicon").GetComponent<Image>()
                            .sprite;
                    UIManager.Ins.Open(UIKeys.TipsUI, "头像更换成功！");
                    MainUI.SetNeedRefreshData();
                    Close();
                });
            }
        }
    }
    #endregion
}
