/*
 * ListScore and ListGold each hold one ranking row. If both lists are empty, RankUI fills them
 * with fixed sample rows. After a short delay it clones one row template per entry into each grid,
 * then destroys the template and positions the grids. It then enables scrolling, fills in the rows
 * and hides the mask. RefreshUI repeats only the grid positioning, and RankList redraws the rows.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.EventSystems;
using System;
using System.Collections.Generic;
using Assets.Script.Net;
using Assets.Scripts.DB;
using Assets.Resources.Config;
using Assets.scripts.core.eventw;

/// <summary>
/// One row of the score ranking; the constructor copies its arguments as given, with no checks.
/// </summary>
public class ListScore
{
    public int HeadID;
    public int Level;
    public string Name;
    public int Score;
    public int RankNum;

    public ListScore(int HeadID, int Level, string Name, int Score, int RankNum)
    {
        this.HeadID = HeadID;
        this.Level = Level;
        this.Name = Name;
        this.Score = Score;
        this.RankNum = RankNum;
    }
} 


/// <summary>
/// One row of the gold ranking; Gold is a long so sums above int.MaxValue, such as 3658465897, fit.
/// </summary>
public class ListGold
{
    public int HeadID;
    public int Level;
    public string Name;
    public long Gold;
    public int RankNum;

    public ListGold(int HeadID, int Level, string Name, long Gold, int RankNum)
    {
        this.HeadID = HeadID;
        this.Level = Level;
        this.Name = Name;
        this.Gold = Gold;
        this.RankNum = RankNum;
    }
} 

public class RankUI : TBUI
{
    public override UIKeys UIKey { get { return UIKeys.RankUI; } }

    GameObject GridScore;
    GameObject GridGold;
    GameObject Item;

    /// <summary>
    /// Cloned row objects made in DelayLord. Index i here is drawn from RankListScore[i], and the
    /// same pairing holds for the gold lists below.
    /// </summary>
    public List<GameObject> itemListScore = new List<GameObject>();
    public List<GameObject> itemListGold = new List<GameObject>();

    public List<ListScore> RankListScore = new List<ListScore>();
    public List<ListGold> RankListGold = new List<ListGold>();

    public override void RefreshUI()
    {
        // The grid's y position becomes minus half of cellSize.y times the row count, and x is
        // kept. For example, if cellSize.y were 100 with 10 rows, the height is 1000 and y is set
        // to -500.
        System.Action<string, int> reposition = delegate(string uiName, int itemCount)
        {
            GameObject grid = VM[uiName];
            float height = grid.GetComponent<GridLayoutGroup>().cellSize.y * itemCount;
            grid.GetComponent<RectTransform>().anchoredPosition = new Vector2(grid.GetComponent<RectTransform>().anchoredPosition.x, -height / 2);
        };

        reposition("gridScore", RankListScore.Count);
        reposition("gridGold", RankListGold.Count);
    }

    #region 监听
    /// <summary>
    /// Removes the handler for the order-list response event so RankList is not called after this
    /// object is gone.
    /// </summary>
    void OnDestroy()
    {
        EventManager.Ins.removeEventListener("CMsgOrderListResponse", RankList);
    }
    #endregion

	public override void InitUI()
	{
        // Sample rows are added only when both lists are empty, so rows already present are kept
        // and a second InitUI adds no duplicates.
        if (RankListScore.Count == 0 && RankListGold.Count == 0)
        {
            RankListScore.Add(new ListScore(1, 10, "Player1", 4140, 1));
            RankListScore.Add(new ListScore(2, 10, "Player2", 3802, 2));
            RankListScore.Add(new ListScore(7, 10, "Player3", 3500, 3));
            RankListScore.Add(new ListScore(3, 9, "Player4", 3422, 4));
            RankListScore.Add(new ListScore(8, 9, "Player5", 3399, 5));
            RankListScore.Add(new ListScore(4, 9, "Player6", 3200, 6));
            RankListScore.Add(new ListScore(5, 8, "Player7", 3009, 7));
            RankListScore.Add(new ListScore(6, 7, "Player8", 2800, 8));
            RankListScore.Add(new ListScore(9, 6, "Player9", 2654, 9));
            RankListScore.Add(new ListScore(10, 5, "Player10", 2566, 10));

            RankListGold.Add(new ListGold(2, 10, "Player2", 3658465897L, 1));
            RankListGold.Add(new ListGold(4, 9, "Player6", 345879024L, 2));
            RankListGold.Add(new ListGold(3, 9, "Player4", 32547807L, 3));
            RankListGold.Add(new ListGold(8, 9, "Player5", 3100145L, 4));
            RankListGold.Add(new ListGold(1, 10, "Player1", 2947558L, 5));
            RankListGold.Add(new ListGold(5, 8, "Player7", 285454L, 6));
            RankListGold.Add(new ListGold(7, 10, "Player3", 23687L, 7));
            RankListGold.Add(new ListGold(10, 5, "Player10", 20147L, 8));
            RankListGold.Add(new ListGold(6, 7, "Player8", 1935L, 9));
            RankListGold.Add(new ListGold(9, 6, "Player9", 1875L, 10));
        }

        // Button wiring, cloning and filling all wait for the DelayLord coroutine.
        StartCoroutine(DelayLord());
	}

    /// <summary>
    /// Event handler that redraws both lists from the current row data.
    /// </summary>
    void RankList(EventW e)
    {
        ShowListScore();
        ShowListGold();
    }

    void ShowListScore()
    {
        VM["ToggleWorldScore"].GetComponent<Toggle>().isOn = true;
        // A rank of zero or below shows the not-ranked label; otherwise this method leaves that
        // text unchanged.
        if (PlayerData.Ins.MyRankScore <= 0)
        {
            VM["rankNumScore"].GetComponent<Text>().text = "未上榜";
        }
        // Every row is hidden here, and the loop below activates each one again, because it runs
        // over the same list.
        foreach (GameObject listOb in itemListScore)
        {
            listOb.SetActive(false);
        }

        // The bound comes from the cloned objects while the data comes from RankListScore[i].
        // There must be at least as many data rows as clones, and DelayLord makes exactly
        // RankListScore.Count clones.
        for (int i = 0; i < itemListScore.Count; i++)
        {
            GameObject listOb = itemListScore[i];
            listOb.SetActive(true);

            ListScore list = RankListScore[i];
            // The whole dictionary is scanned for a key equal to HeadID. If none matches, the head
            // keeps the template's sprite.
            if (DBTableMgr.Ins.DBPlayericonVODic != null)
            {
                foreach (var item in DBTableMgr.Ins.DBPlayericonVODic) 
                {
                    if (list.HeadID == item.Key)
                    {
                        listOb.transform.FindChild("head").GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite(item.Value.qplayericon);
                    }
                }
            }
          
            listOb.transform.FindChild("name").GetComponent<Text>().text = list.Name;
            // The score is followed by a suffix, for example 4140 becomes "4140分".
            listOb.transform.FindChild("score").GetComponent<Text>().text = string.Format(list.Score + "分");
            listOb.transform.FindChild("Level").FindChild("levelText").GetComponent<Text>().text = list.Level.ToString();
            // Ranks 1 to 3 get a medal sprite and other ranks hide the icon object. The rank
            // number text below is set in every case.
            switch (list.RankNum)
            {
                case 1:
                    listOb.transform.FindChild("rankNum").FindChild("icon").GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/MainUI/rankui/ui_jiangpaidiyi");
                    break;
                case 2:
                    listOb.transform.FindChild("rankNum").FindChild("icon").GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/MainUI/rankui/ui_jiangpaidier");
                    break;
                case 3:
                    listOb.transform.FindChild("rankNum").FindChild("icon").GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/MainUI/rankui/ui_jiangpaidisan");
                    break;
                default:
                    listOb.transform.FindChild("rankNum").FindChild("icon").gameObject.SetActive(false);
                    break;
            }
            listOb.transform.FindChild("rankNum").FindChild("num").GetComponent<Text>().text = list.RankNum.ToString();

            // This runs inside the loop, so the score scroll view is activated only when there is
            // at least one row.
            VM["ScrollViewScore"].SetActive(true);
        }
    }

    void ShowListGold()
    {
        if (PlayerData.Ins.MyRankGold <= 0)
        {
            VM["rankNumGold"].GetComponent<Text>().text = "未上榜";
        }
        foreach (GameObject listOb in itemListGold)
        {
            listOb.SetActive(false);
        }

        for (int i = 0; i < itemListGold.Count; i++)
        {
            GameObject listOb = itemListGold[i];
            listOb.SetActive(true);

            ListGold list = RankListGold[i];
            if (DBTableMgr.Ins.DBPlayericonVODic != null)
            {
                foreach (var item in DBTableMgr.Ins.DBPlayericonVODic)
                {
                    if (list.HeadID == item.Key)
                    {
                        listOb.transform.FindChild("head").GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite(item.Value.qplayericon);
                    }
                }
            }

            listOb.transform.FindChild("name").GetComponent<Text>().text = list.Name;
            // Three ranges are used. Above 100000000, the float is divided and shown with two
            // decimals, so 3658465897 shows "36.58" and 345879024 shows "3.46" before the suffix.
            // Above 100000, a different suffix is used. Otherwise the plain number is shown.
            float gold = list.Gold;
            if (list.Gold > 100000000)
            {
                gold = gold / 100000000;
                listOb.transform.FindChild("gold").GetComponent<Text>().text = string.Format(gold.ToString("#0.00") + "亿");
            }
            else if (list.Gold > 100000)
            {
                // This is long division, so the remainder is dropped: 32547807 gives 3254. Exactly
                // 100000000 falls into this branch, since the first test is strictly greater.
                gold = list.Gold / 10000;
                listOb.transform.FindChild("gold").GetComponent<Text>().text = string.Format(gold.ToString() + "万");
            }
            else
            {
                listOb.transform.FindChild("gold").GetComponent<Text>().text = gold.ToString();
            }

            listOb.transform.FindChild("Level").FindChild("levelText").GetComponent<Text>().text = list.Level.ToString();
            switch (list.RankNum)
            {
                case 1:
                    listOb.transform.FindChild("rankNum").FindChild("icon").GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/MainUI/rankui/ui_jiangpaidiyi");
                    break;
                case 2:
                    listOb.transform.FindChild("rankNum").FindChild("icon").GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/MainUI/rankui/ui_jiangpaidier");
                    break;
                case 3:
                    listOb.transform.FindChild("rankNum").FindChild("icon").GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/MainUI/rankui/ui_jiangpaidisan");
                    break;
                default:
                    listOb.transform.FindChild("rankNum").FindChild("icon").gameObject.SetActive(false);
                    break;
            }
            listOb.transform.FindChild("rankNum").FindChild("num").GetComponent<Text>().text = list.RankNum.ToString();
        }

        // After filling, the gold view is hidden, so the score view, with its toggle set on, is
        // the one shown.
        VM["ScrollViewGold"].SetActive(false);
    }
    #region 事件处理方法
    void DoClose(PointerEventData data)
    {
        Close();
    }

    void OpenTestUI(PointerEventData data)
    {
        // Placeholder button that opens the tips UI with a fixed message.
        UIManager.Ins.Open(UIKeys.TipsUI, "暂未开放，敬请期待！");
    }
    #endregion

    #region 延时加载
    IEnumerator DelayLord()
    {
        yield return new WaitForSeconds(0.333f);
        EventListener.Get(VM["testImgF"]).onClick = OpenTestUI;
        EventListener.Get(VM["closerankBtn"]).onClick = DoClose;
        EventListener.Get(VM["blackbg"]).onClick = DoClose;

        // For each index, the template's RegisterKey is set to itemName plus i before cloning, so
        // each clone carries a key like "itemScore0". Each clone is put under the grid and its
        // local scale is reset to 1, because assigning Transform.parent keeps the world scale. The
        // template is then destroyed so only the clones remain.
        System.Action<string, string, List<GameObject>, int> compute = delegate(string uiName, string itemName, List<GameObject> itemList, int itemCount)
        {
            GameObject grid = VM[uiName];
            for (int i = 0; i < itemCount; i++)
            {
                GameObject template = VM[itemName];
                template.GetComponent<ViewGameObject>().RegisterKey = itemName + i;

                GameObject item = GameObject.Instantiate(template);
                item.transform.parent = grid.transform;
                item.transform.localScale = new Vector3(1, 1, 1);
                itemList.Add(item);
            }
            GameObject.Destroy(VM[itemName]);
        };

        compute("gridScore", "itemScore", itemListScore, RankListScore.Count);
        compute("gridGold", "itemGold", itemListGold, RankListGold.Count);

        System.Action<string, int> reposition = delegate(string uiName, int itemCount)
        {
            GameObject grid = VM[uiName];
            float height = grid.GetComponent<GridLayoutGroup>().cellSize.y * itemCount;
            grid.GetComponent<RectTransform>().anchoredPosition = new Vector2(grid.GetComponent<RectTransform>().anchoredPosition.x, -height / 2);
        };

        reposition("gridScore", RankListScore.Count);
        reposition("gridGold", RankListGold.Count);

        // Scrolling is turned on only after the grids hold their rows and have been positioned.
        VM["ScrollViewScore"].transform.FindChild("Scroll View").GetComponent<ScrollRect>().enabled = true;
        VM["ScrollViewGold"].transform.FindChild("Scroll View").GetComponent<ScrollRect>().enabled = true;

        ShowListScore();
        ShowListGold();

        // The mask is hidden last, once the lists are built and filled.
        VM["maskImg"].SetActive(false);
    }
    #endregion
}
