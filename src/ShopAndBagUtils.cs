/*
 * Builds bag and shop list entries for three item kinds by cloning a template under the view
 * model's "grid" object and filling it from an owned PBItem or a DBShangchengVO shop entry. Each
 * builder places the clone by its index, fetches the item template from DBTableMgr, wires buttons,
 * then fills the fields bag and shop share. Qiugan entries are long rows under ui_changtiaodiban;
 * qiuzhuo and daoju entries are four-column cells under ui_fangxingdiban. Bag entries get a use
 * button calling LoginMsgMgr.UseItemRequest, and bag qiugan and qiuzhuo entries also show
 * remaining time and a re-buy button once expired. Shop entries show price, currency icon and a
 * buy button that opens BuyUI with the entry's qid.
 */
using System;
using Assets.Resources.Config;
using Assets.Script;
using Assets.Script.SystemQ.Socket.worker;
using Assets.Scripts.DB;
using Assets.Scripts.Manager;
using resourcemessage;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ShopAndBagUtils : MonoBehaviour
{
    private static UnityAction dl;

    public static void SetQiuganShuxingByBag(GameObject qiugan, TBViewModel VM, int i ,PBItem qiugandata,float height)
    {
        // The clone starts at the template's world position and rotation; the parent, scale and
        // local position set below replace that placement.
        var clone = Instantiate(qiugan, qiugan.transform.position, qiugan.transform.rotation);
        clone.transform.name = i.ToString(); 
        var tra = clone.transform;
        // Assigning Transform.parent keeps the world transform, which is why the local scale is
        // reset to 1 and the local position is set only after parenting, in grid space.
        tra.parent = VM["grid"].transform;
        tra.localScale = new Vector3(1, 1, 1);
        // Rows stack downward 166 units apart from the height offset at x 100: with height 0,
        // index 0 sits at y 0 and index 2 at y -332.
        tra.localPosition = new Vector3(100, -i * 166+ height, 0);
        
        int tempid = qiugandata.TempID;
        // The item template is looked up by the owned item's TempID and supplies the name,
        // sprites, stats and the qid used for the shop and discount lookups.
        var qiuganTemp = DBTableMgr.Ins.GetDBItemVObyKey(tempid);

        if (qiugandata != null)
        {
            string shengyushijian = GetShengyushijian(qiugandata.EndTime);
            var shijian = tra.Find("danyuange/ui_changtiaodiban/shijian");
            shijian.gameObject.SetActive(true);
            shijian.GetComponent<Text>().text = shengyushijian;
            // Expiry is detected by comparing with the exact markup GetShengyushijian returns for
            // a past end time, so the two strings must change together. The re-buy button and
            // discount badge appear only when a shop entry matches, and the button opens BuyUI
            // with that entry's qid.
            if (shengyushijian == "<color=red>已过期</color>") //查询商城 设置再次购买
            {
                var zaiciBtn = tra.Find("danyuange/ui_changtiaodiban/ui_zaicigoumai");
                var shangchengData = FindItemShangchengData(qiuganTemp.qid);
                if (shangchengData != null)
                {
                    zaiciBtn.gameObject.SetActive(true);
                    Setdazhe(clone,qiuganTemp.qid); 
                    zaiciBtn.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        UIManager.Ins.Open(UIKeys.BuyUI,shangchengData.qid);
                    });
                } 
            }
        }
        
        
        var useBtn = tra.Find("danyuange/ui_changtiaodiban/ui_lvseanniu");

        // Status 1 shows the in-use marker and leaves the use button hidden; any other status
        // shows the use button instead.
        if (qiugandata.Status==1)
        {
            tra.Find("danyuange/ui_changtiaodiban/ui_shiyongzhong").GetComponent<Image>().gameObject.SetActive(true);
        }
        else
        {
            useBtn.gameObject.SetActive(true);
        }
        
        // On the request's success callback the button is hidden and the in-use marker shown; the
        // callback touches only this row's objects.
        useBtn.GetComponent<Button>().onClick.AddListener(delegate
        {
            LoginMsgMgr.Ins.UseItemRequest(qiugandata.TempID, () =>
            {
                useBtn.GetComponent<Image>().gameObject.SetActive(false);
                tra.Find("danyuange/ui_changtiaodiban/ui_shiyongzhong").GetComponent<Image>().gameObject.SetActive(true);
            });
        });
        
        // Name, rating sprite, picture and the three stat texts are filled from the template the
        // same way for bag and shop rows.
        _setQiuganGudingshuxing(clone,qiuganTemp);
    }

    public static void SetQiuganShuxingByShop(GameObject qiugan, TBViewModel VM, int i,DBShangchengVO qiuganvo, float height)
    {
        var clone = Instantiate(qiugan, qiugan.transform.position, qiugan.transform.rotation);
        clone.transform.name = i.ToString();
        var tra = clone.transform;
        tra.parent = VM["grid"].transform;
        tra.localScale = new Vector3(1, 1, 1);
        tra.localPosition = new Vector3(100, -i * 166 + height, 0);
        // The shop entry's qitemid selects the item template, while the entry's own qid is what
        // the buy button passes to BuyUI.
        var qiuganTemp =DBTableMgr.Ins.GetDBItemVObyKey(qiuganvo.qitemid);

        var goumai = tra.Find("danyuange/ui_changtiaodiban/ui_goumai");
        goumai.GetComponent<Button>().gameObject.SetActive(true);
        goumai.GetComponent<Button>().onClick.AddListener(() =>
        {
            UIManager.Ins.Open(UIKeys.BuyUI, qiuganvo.qid);
        });
        
        // Only the gold and diamond money types light an icon; any other value leaves both icons
        // hidden while the price is still shown.
        switch (qiuganvo.qmoneytype)
        {
            case BuyUIEneum.ItemSellTypeGold:
                tra.Find("danyuange/ui_changtiaodiban/ui_goumai/jinbiIcon").gameObject.SetActive(true);
                break;
            case BuyUIEneum.ItemSellTypeDiamand:
                tra.Find("danyuange/ui_changtiaodiban/ui_goumai/zuanshiicon").gameObject.SetActive(true);
                break;
        }
        tra.Find("danyuange/ui_changtiaodiban/ui_goumai/danjia").GetComponent<Text>().text = qiuganvo.qprice.ToString();
        
        // The badge lookup takes the template's qid and matches it against each shop entry's
        // qitemid in FindItemShangchengData.
        Setdazhe(clone,qiuganTemp.qid);
        
        _setQiuganGudingshuxing(clone,qiuganTemp);
    }

    /// <summary>
    /// Each Find path must exist in the long-row template, because a missing child makes Find
    /// return null and the chained GetComponent call throw.
    /// </summary>
    private static void _setQiuganGudingshuxing(GameObject clone,DBItemVO qiuganTemp)
    {
        clone.gameObject.transform.Find("danyuange/ui_changtiaodiban/qiugandemingzi").GetComponent<Text>().text =
            qiuganTemp.qname;
        clone.gameObject.transform.Find("danyuange/ui_changtiaodiban/itemLevel").GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite(qiuganTemp.qPingFen);
        clone.gameObject.transform.Find("danyuange/ui_changtiaodiban/qiugan").GetComponent<Image>().sprite = LoadManager.Ins.LoadSprite(qiuganTemp.qPicture);
        
        //liliang jiasai miaozhunxian
        clone.gameObject.transform.Find("danyuange/ui_changtiaodiban/liliang/liliangdongtai").GetComponent<Text>().
            text = qiuganTemp.qSubset1.ToString();
        clone.gameObject.transform.Find("danyuange/ui_changtiaodiban/jiasai/jiasaidongtai").
            GetComponent<Text>().text = qiuganTemp.qSubset2.ToString();
        clone.gameObject.transform.Find("danyuange/ui_changtiaodiban/miaozhunxian/miaozhunxiandongtai").GetComponent<Text>().
            text = qiuganTemp.qSubset3.ToString();
    }

    /// <summary>
    /// Formats the time left until endTime as colored rich text. An endTime of -1 yields the
    /// permanent label, and an end time at or before now yields the red expired label that the bag
    /// builders compare against.
    /// </summary>
    public static string GetShengyushijian(int endTime)
    {
        if (endTime == -1)
        {
            return "<color=#8595C5FF>永久</color>";
        }

        // The converted end time is compared with the local DateTime.Now, and the span between
        // them drives every branch below.
        DateTime indate = Utils.ConvertIntDateTime(endTime);
        DateTime now = System.DateTime.Now;
        TimeSpan ts = indate - now;
        
        if (indate <= now)
        {
            //已过期
            return "<color=red>已过期</color>";
        }
        
        // Under a day, whole minutes are shown when under an hour, otherwise whole hours: 45
        // minutes left gives 45 minutes, 3 hours 20 minutes gives 3 hours, and any positive span
        // under a minute gives 0 minutes.
        if (ts.Days == 0)
        {
            ///一天内
            if (ts.Hours == 0)
            {
                return "<color=#ffffff>剩余" + ts.Minutes + "分钟</color>";
            }
            
            return "<color=#ffffff>剩余" + ts.Hours + "小时</color>";
        }
         
        // Longer spans show whole days plus leftover hours, dropping minutes: 2 days 5 hours 30
        // minutes left gives 2 days 5 hours.
        return "<color=#ffffff>剩余" + Math.Floor(ts.TotalDays) + "天" + ts.Hours + "小时</color>";
    }
    
    public static void SetQiuzhuoByBag(GameObject qiuzhuo, TBViewModel VM, int i, PBItem qiuzhuovo,float height)
    {
        var clone = Instantiate(qiuzhuo, qiuzhuo.transform.position, qiuzhuo.transform.rotation);
        clone.transform.name = i.ToString();
        var tra = clone.transform;
        tra.parent = VM["grid"].transform;
        tra.localScale = new Vector3(1, 1, 1);
        // Cells fill four columns 280 apart from x 80 and rows 362 apart below height: index 5
        // lands in column 1, row 1, at x 360 and y height - 362.
        float w = i % 4 * 280 + 80f;
 
        tra.localPosition = new Vector3(w, height- (i / 4) * 362, 0);
        
        var ID = qiuzhuovo.TempID;
        var qiuzhuoTemp = DBTableMgr.Ins.GetDBItemVObyKey(ID);
        if (qiuzhuovo != null) //已购买的
        {
            string shengyushijian = GetShengyushijian(qiuzhuovo.EndTime);
            var shijian = tra.Find("danyuange/ui_fangxingdiban/shijian");
            shijian.gameObject.SetActive(true);
            shijian.GetComponent<Text>().text = shengyushijian;
            // Same expiry test as the qiugan rows, but no discount badge is set here, since
            // Setdazhe only searches long-row paths.
            if (shengyushijian == "<color=red>已过期</color>") //查询商城 设置再次购买
            {
                var zaiciBtn = tra.Find("danyuange/ui_fangxingdiban/ui_huangseanniu");
                var shangchengData = FindItemShangchengData(qiuzhuoTemp.qid);
                if (shangchengData != null)
                {
                    zaiciBtn.gameObject.SetActive(true);
                    zaiciBtn.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        UIManager.Ins.Open(UIKeys.BuyUI, shangchengData.qid);
                    });
                } 
            }
        }
        
        var useBtn = tra.Find("danyuange/ui_fangxingdiban/ui_lvseanniu");
        // In-use state comes from SkinManager's CurTableClothTempId rather than the PBItem's
        // Status field.
        if (SkinManager.Ins().CurTableClothTempId == ID) //判断是否在使用
        {
            tra.Find("danyuange/ui_fangxingdiban/ui_shiyongzhong").GetComponent<Image>().gameObject.SetActive(true);
        }
        else
        {
            useBtn.GetComponent<Image>().gameObject.SetActive(true);
        }
        // As on the cue rows, the listener is attached even when the button starts hidden.
        useBtn.GetComponent<Button>().onClick.AddListener(delegate
        {
            // On success only this cell's objects change: the use button hides and the in-use
            // marker shows.
            LoginMsgMgr.Ins.UseItemRequest(qiuzhuovo.TempID, () =>
            {
                useBtn.GetComponent<Image>().gameObject.SetActive(false);
                tra.Find("danyuange/ui_fangxingdiban/ui_shiyongzhong").GetComponent<Image>().gameObject.SetActive(true);
            });
        });

       _setQiuzhuoGongyongShuxing(clone,qiuzhuoTemp);
    }
 
    /// <summary>
    /// Shop counterpart of SetQiuzhuoByBag with the same four-column placement; it shows price,
    /// currency icon and buy button, and never remaining time or a discount badge.
    /// </summary>
    public static void SetQiuzhuoByShop(GameObject qiuzhuo, TBViewModel VM, int i,DBShangchengVO qiuzhuovo,float height)
    {
        var clone = Instantiate(qiuzhuo, qiuzhuo.transform.position, qiuzhuo.transform.rotation);
        clone.transform.name = i.ToString();
        var tra = clone.transform;
        tra.parent = VM["grid"].transform;
        tra.localScale = new Vector3(1, 1, 1);
        float w = i % 4 * 280 + 80f;

        tra.localPosition = new Vector3(w, height- (i / 4) * 362, 0);

        var qiuzhuoTemp =DBTableMgr.Ins.GetDBItemVObyKey( qiuzhuovo.qitemid);
        var goumai = tra.Find("danyuange/ui_fangxingdiban/ui_goumai");
        switch (qiuzhuovo.qmoneytype)
        {
            case BuyUIEneum.ItemSellTypeGold:
                tra.Find("danyuange/ui_fangxingdiban/ui_goumai/jinbiIcon").gameObject.SetActive(true);
                break;
            case BuyUIEneum.ItemSellTypeDiamand:
                tra.Find("danyuange/ui_fangxingdiban/ui_goumai/zuanshiicon").gameObject.SetActive(true);
                break;
        }
        tra.Find("danyuange/ui_fangxingdiban/ui_goumai/danjia").GetComponent<Text>().text = qiuzhuovo.qprice.ToString();
        goumai.GetComponent<Button>().gameObject.SetActive(true);
        goumai.GetComponent<Button>().onClick.AddListener(() =>
        {
            UIManager.Ins.Open(UIKeys.BuyUI, qiuzhuovo.qid);
        });
        _setQiuzhuoGongyongShuxing(clone,qiuzhuoTemp);
    }

    /// <summary>
    /// The picture also acts as a button that opens PreviewQiuzhuoUI with the picture's sprite key,
    /// and qText fills the description.
    /// </summary>
    private static void _setQiuzhuoGongyongShuxing(GameObject clone,DBItemVO qiuzhuoTemp)
    {
        clone.gameObject.transform.Find("danyuange/ui_fangxingdiban/qiuzhuodemingzi").GetComponent<Text>().text =
            qiuzhuoTemp.qname;
        clone.gameObject.transform.Find("danyuange/ui_fangxingdiban/qiuzhuo").GetComponent<Image>().sprite =
            LoadManager.Ins.LoadSprite(qiuzhuoTemp.qPicture);
        
        //预览
        clone.gameObject.transform.Find("danyuange/ui_fangxingdiban/qiuzhuo").GetComponent<Button>().onClick.
            AddListener(() =>
            {
                UIManager.Ins.Open(UIKeys.PreviewQiuzhuoUI, qiuzhuoTemp.qPicture);
            });
        //description
        clone.gameObject.transform.Find("danyuange/ui_fangxingdiban/zi").GetComponent<Text>().text =
            qiuzhuoTemp.qText;
    }
    

    public static void SetDaojuByBag(GameObject daoju,TBViewModel VM,int i, PBItem daojuvo)
    { 
        var clone = Instantiate(daoju, daoju.transform.position, daoju.transform.rotation);
        clone.transform.name = i.ToString();
        var tra = clone.transform;
        tra.parent = VM["grid"].transform;
        tra.localScale = new Vector3(1, 1, 1);
        var w = i % 4 * 280 + 80f;
        // Same four-column grid as the qiuzhuo cells but with a fixed top of 80 instead of a
        // height parameter: index 6 sits at x 640, y -282.
        tra.localPosition = new Vector3(w,80-(i/4)*362,0);
        
        var tempId = daojuvo.TempID;
        var daojuTemp =DBTableMgr.Ins.GetDBItemVObyKey(tempId);

        var UseBtn = tra.Find("danyuange/ui_fangxingdiban/ui_lvseanniu");
        // The use button is always shown for these cells; there is no in-use or expiry state.
        UseBtn.GetComponent<Image>().gameObject.SetActive(true);
        UseBtn.GetComponent<Button>().onClick.AddListener(() =>
        {
            // The request sends this cell's item, with no callback.
            LoginMsgMgr.Ins.UseItemRequest(tempId, null);
        });
        
        clone.gameObject.transform.Find("danyuange/ui_fangxingdiban/daojumingzi").GetComponent<Text>().text =
            daojuTemp.qname;
        clone.gameObject.transform.Find("danyuange/ui_fangxingdiban/daoju").GetComponent<Image>().sprite =
            LoadManager.Ins.LoadSprite(daojuTemp.qPicture);

        // The count comes from PlayerData rather than the passed PBItem, and shows 0 when
        // GetItemById returns null.
        var itemVo=PlayerData.Ins.GetItemById(tempId);
        clone.gameObject.transform.Find("danyuange/ui_fangxingdiban/yiyongyounum").GetComponent<Text>().text =
           "剩余" + (itemVo != null ? itemVo.Num : 0) + "个";
        clone.gameObject.transform.Find("danyuange/ui_fangxingdiban/miaoshu").GetComponent<Text>().text =
            daojuTemp.qText;
    }

    public static void SetDaojuByShop(GameObject daoju,TBViewModel VM,int i, DBShangchengVO daojushangchengVo)
    { 
        var clone = Instantiate(daoju, daoju.transform.position, daoju.transform.rotation);
        clone.transform.name = i.ToString();
        var tra = clone.transform;
        tra.parent = VM["grid"].transform;
        tra.localScale = new Vector3(1, 1, 1);
        // Indices are shifted down by 21 so that index 21 lands in the first cell; i = 26 gives j
        // = 5, at x 360 and y -282. For i = 20, j is -1 and C# remainder keeps the sign, so x is
        // -200.
        var j = i - 21;
        var w = j % 4 * 280 + 80f;
        tra.localPosition = new Vector3(w,80-(j/4)*362,0);
        
        var daojuTemp =DBTableMgr.Ins.GetDBItemVObyKey(daojushangchengVo.qitemid);

        var goumai = tra.Find("danyuange/ui_fangxingdiban/ui_goumai");
        switch (daojushangchengVo.qmoneytype)
        {
            case BuyUIEneum.ItemSellTypeGold:
                tra.Find("danyuange/ui_fangxingdiban/ui_goumai/jinbiIcon").gameObject.SetActive(true);
                break;
            case BuyUIEneum.ItemSellTypeDiamand:
                tra.Find("danyuange/ui_fangxingdiban/ui_goumai/zuanshiicon").gameObject.SetActive(true);
                break;
        }
        tra.Find("danyuange/ui_fangxingdiban/ui_goumai/danjia").GetComponent<Text>().text = daojushangchengVo.qprice.ToString();
        goumai.GetComponent<Button>().gameObject.SetActive(true);
        goumai.GetComponent<Button>().onClick.AddListener(() =>
        {
            UIManager.Ins.Open(UIKeys.BuyUI, daojushangchengVo.qid);
        });
        
        clone.gameObject.transform.Find("danyuange/ui_fangxingdiban/daojumingzi").GetComponent<Text>().text =
            daojuTemp.qname;
        clone.gameObject.transform.Find("danyuange/ui_fangxingdiban/daoju").GetComponent<Image>().sprite =
            LoadManager.Ins.LoadSprite(daojuTemp.qPicture);

        // The owned count is looked up by the shop entry's qitemid and shown as a bare number, 0
        // when the player holds none.
        var itemVo= PlayerData.Ins.GetItemById(daojushangchengVo.qitemid);
        clone.gameObject.transform.Find("danyuange/ui_fangxingdiban/yiyongyounum").GetComponent<Text>().text =
            (itemVo != null ? itemVo.Num : 0).ToString();
        clone.gameObject.transform.Find("danyuange/ui_fangxingdiban/miaoshu").GetComponent<Text>().text =
            daojuTemp.qText;
    }

    /// <summary>
    /// Shows the badge on a long-row clone only when a matching shop entry has a nonzero qsalenum.
    /// The value shown uses integer division by 10: 85 shows 8, and 5 shows 0.
    /// </summary>
    private static void Setdazhe(GameObject qiugan,int itemid)
    {
        var res = FindItemShangchengData(itemid);
        ///设置打折状态
        var tra = qiugan.transform;
         if (res != null && res.qsalenum != 0)
         { 
            tra.Find("danyuange/ui_changtiaodiban/ui_dazhediban").gameObject.SetActive(true); 
            tra.Find("danyuange/ui_changtiaodiban/ui_dazhediban/shuzhi").GetComponent<Text>().text = (res.qsalenum / 10).ToString();
         }
    }

    /// <summary>
    /// Linear scan over every shop entry returning the first whose qitemid equals itemid, or null;
    /// with several matches, which one is returned follows the dictionary's enumeration order.
    /// </summary>
    private static DBShangchengVO FindItemShangchengData(int itemid)
    {
        foreach (var kv in DBTableMgr.Ins.DBShangchengVODic)
        {
            if (kv.Value.qitemid == itemid)
            {
               return kv.Value;
            }
        }

        return null;
    }
}
