/*
 * Drives the lobby's shop, bag and gold exchange screens against the server. Each ShopTests test
 * logs in through Login, waits until the lobby's UIRoot is UIManager's parent, then clicks by
 * object path with Host.Command and checks texts, PlayerData and SkinManager. Cells are found by
 * index under the shop grid, so every check depends on the order in which offers and bag items are
 * laid out. ShopRuleTests instead set PlayerData or call ShopAndBagUtils directly, with no host.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.DB;
using Assets.Scripts.Manager;
using resourcemessage;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class ShopTests
    {
        /// <summary>
        /// Path prefix of the shop grid; Cell appends the cell index and the danyuange child, so
        /// Cell(1, "x") finds Grid + "1/danyuange/x".
        /// </summary>
        private const string Grid = "UIRoot/ShopUI(Clone)/GameObject/grid/";
        /// <summary>
        /// Replaced by every Login; all the helpers below read it, so Login must come first in each
        /// test.
        /// </summary>
        private Host _host;

        /// <summary>
        /// After the lobby is up it clicks the given lobby button, so which screen opens (shopbtn,
        /// bagbtn, addgoldbtn, youjian) is chosen by the caller.
        /// </summary>
        private void Login(string account, string button)
        {
            // UIManager.Ins is shared across tests, and clearing it keeps a UIRoot left from an
            // earlier test from meeting the wait below.
            UIManager.Ins.Clear();
            _host = Server.LoggedIn(account);
            // The lobby is up once MainUIStart has made this scene's UIRoot the screens' parent.
            Server.Until(_host, () => UIManager.Ins.UIRoot != null && UIManager.Ins.UIRoot.gameObject == _host.Find("UIRoot"));
            // A short run after the wait, before the button is clicked.
            _host.Run(0.2f);
            _host.Command("click " + button);
        }

        /// <summary>
        /// Yields null rather than throwing when the cell or child is absent, which the tests use
        /// to check how many cells a tab holds.
        /// </summary>
        private GameObject Cell(int i, string path) { return _host.Find(Grid + i + "/danyuange/" + path); }
        private string Txt(GameObject go) { return go.GetComponent<Text>().text; }
        /// <summary>
        /// True only if the object exists and it and all its parents are active, so a hidden screen
        /// that still exists counts as not shown.
        /// </summary>
        private bool Shown(string path) { GameObject go = _host.Find(path); return go != null && go.activeInHierarchy; }
        private void Click(string path) { _host.Command("click " + path); }

        [Fact]
        public void ShopFillsEachTabWithItsOffers()
        {
            Login("shop9", "shopbtn");
            // Offers come from the server, so the test waits for the second cue cell to exist
            // before reading any cell.
            Server.Until(_host, () => Cell(1, "ui_changtiaodiban") != null);
            Assert.Equal("枫木球杆", Txt(Cell(1, "ui_changtiaodiban/qiugandemingzi")));
            Assert.Equal("20", Txt(Cell(1, "ui_changtiaodiban/ui_goumai/danjia")));
            Assert.Equal("8", Txt(Cell(1, "ui_changtiaodiban/ui_dazhediban/shuzhi")));
            Click("tab_qiuzhuo");
            Assert.Equal("蓝色台呢", Txt(Cell(1, "ui_fangxingdiban/qiuzhuodemingzi")));
            Click("tab_daoju");
            // The props tab holds a single offer: cell 0 is filled and cell 1 is absent.
            Assert.Equal("改名卡", Txt(Cell(0, "ui_fangxingdiban/daojumingzi")));
            Assert.Null(Cell(1, "ui_fangxingdiban"));
        }

        [Fact]
        public void BuyingTakesTheMoneyAndShortMoneyIsRefused()
        {
            Login("shop10", "shopbtn");
            Server.Until(_host, () => Cell(1, "ui_changtiaodiban") != null);
            // Opens the buy dialog for the second cue offer; its 30-day tab sets the price shown
            // on the buy button to 60.
            Click(Grid + "1/danyuange/ui_changtiaodiban/ui_goumai");
            Click("UIRoot/BuyUI(Clone)/con/tab_30tian");
            Assert.Equal("60", Txt(_host.Find("UIRoot/BuyUI(Clone)/con/goumaiBtn/shuzi")));
            Click("UIRoot/BuyUI(Clone)/con/goumaiBtn");
            // The server confirms the purchase; the wait ends once the diamonds read 40 after the
            // 60 paid and the dialog has closed.
            Server.Until(_host, () => PlayerData.Ins.Diamond == 40 && !Shown("UIRoot/BuyUI(Clone)"));
            // Both the lobby's diamond text and the shop's own currency text must show the new
            // balance.
            Assert.Equal("40", Txt(_host.Find("diamond")));
            Assert.Equal("40", Txt(_host.Find("UIRoot/ShopUI(Clone)/GameObject/huobi/diamond")));
            // Item 1002 must end thirty days (2592000 s) from now; the one-minute slack covers the
            // time between the server stamping it and this check.
            Assert.InRange(PlayerData.Ins.GetItemById(1002).EndTime - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), 30 * 86400 - 60, 30 * 86400);

            // Buying the same cue again on the permanent tab is refused: the tip carries the code
            // -3 and the balance stays at 40.
            Click(Grid + "1/danyuange/ui_changtiaodiban/ui_goumai");
            Click("UIRoot/BuyUI(Clone)/con/tab_yongjiu");
            Click("UIRoot/BuyUI(Clone)/con/goumaiBtn");
            Server.Until(_host, () => Txt(_host.Find("tipsTxt")).StartsWith("购买失败"));
            Assert.Equal("购买失败-3", Txt(_host.Find("tipsTxt")));
            Assert.Equal(40, PlayerData.Ins.Diamond);
        }

        [Fact]
        public void BagRefusesAnExpiredCueUntilItIsBoughtAgainAndUsingItMarksIt()
        {
            Login("shop11", "bagbtn");
            Server.Until(_host, () => Cell(1, "ui_changtiaodiban") != null);
            // Cell 1 (cue 1002) shows the expired time text, while cell 0 (cue 1001) carries the
            // in-use mark.
            Assert.Equal("<color=red>已过期</color>", Txt(Cell(1, "ui_changtiaodiban/shijian")));
            Assert.True(Cell(0, "ui_changtiaodiban/ui_shiyongzhong").activeSelf);
            // The server refuses to use the expired cue, so the cue in use stays 1001.
            Click(Grid + "1/danyuange/ui_changtiaodiban/ui_lvseanniu");
            Server.Until(_host, () => _host.Find("tipsTxt") != null && Txt(_host.Find("tipsTxt")) == "使用道具失败-2");
            Assert.Equal(1001, SkinManager.Ins().CurQiuganTempId);

            // The buy-again button opens the buy dialog for the same cue; once bought, its end
            // time lies ahead and using it now succeeds.
            Click(Grid + "1/danyuange/ui_changtiaodiban/ui_zaicigoumai");
            Assert.Equal("枫木球杆", Txt(_host.Find("UIRoot/BuyUI(Clone)/con/daojuname")));
            Click("UIRoot/BuyUI(Clone)/con/goumaiBtn");
            Server.Until(_host, () => PlayerData.Ins.GetItemById(1002).EndTime > DateTimeOffset.UtcNow.ToUnixTimeSeconds() && !Shown("UIRoot/BuyUI(Clone)"));
            Click(Grid + "1/danyuange/ui_changtiaodiban/ui_lvseanniu");
            Server.Until(_host, () => SkinManager.Ins().CurQiuganTempId == 1002);
            // The in-use mark moves to cell 1 and cell 0 gets its use button back.
            Assert.True(Cell(1, "ui_changtiaodiban/ui_shiyongzhong").activeSelf);
            Assert.True(Cell(0, "ui_changtiaodiban/ui_lvseanniu").activeSelf);
        }

        [Fact]
        public void BagSwitchesClothsBothWaysAndUsesUpAProp()
        {
            // Buys cloth 2002 and prop 3001 in the shop, closes it and opens the bag, so the bag's
            // cells are built from the new items.
            Login("shop11b", "shopbtn");
            Server.Until(_host, () => Cell(0, "ui_changtiaodiban") != null);
            Click("tab_qiuzhuo");
            Click(Grid + "1/danyuange/ui_fangxingdiban/ui_goumai");
            Click("UIRoot/BuyUI(Clone)/con/goumaiBtn");
            Server.Until(_host, () => PlayerData.Ins.GetItemById(2002) != null && !Shown("UIRoot/BuyUI(Clone)"));
            Click("tab_daoju");
            Click(Grid + "0/danyuange/ui_fangxingdiban/ui_goumai");
            Click("UIRoot/BuyUI(Clone)/con/goumaiBtn");
            Server.Until(_host, () => PlayerData.Ins.GetItemById(3001) != null);
            Click("closerankBtn");
            _host.Run(0.5f);
            Click("bagbtn");
            Click("tab_qiuzhuo");
            Click(Grid + "1/danyuange/ui_fangxingdiban/ui_lvseanniu");
            Server.Until(_host, () => SkinManager.Ins().CurTableClothTempId == 2002);
            // The green cloth's cell was built in use: its use button still sends once shown.
            Click(Grid + "0/danyuange/ui_fangxingdiban/ui_lvseanniu");
            Server.Until(_host, () => SkinManager.Ins().CurTableClothTempId == 2001);
            Assert.Equal(2001, SkinManager.Ins().CurTableClothTempId);

            // The prop cell shows its count and sprite; using it takes Num to 0, and leaving the
            // tab and coming back rebuilds the cell with the new count.
            Click("tab_daoju");
            Server.Until(_host, () => Cell(0, "ui_fangxingdiban/yiyongyounum") != null);
            Assert.Equal("剩余1个", Txt(Cell(0, "ui_fangxingdiban/yiyongyounum")));
            Assert.Equal("daoju1", Cell(0, "ui_fangxingdiban/daoju").GetComponent<Image>().sprite.name);
            Click(Grid + "0/danyuange/ui_fangxingdiban/ui_lvseanniu");
            Server.Until(_host, () => PlayerData.Ins.GetItemById(3001).Num == 0);
            Click("tab_qiugan");
            Click("tab_daoju");
            Server.Until(_host, () => Cell(0, "ui_fangxingdiban/yiyongyounum") != null);
            Assert.Equal("剩余0个", Txt(Cell(0, "ui_fangxingdiban/yiyongyounum")));
        }

        [Fact]
        public void ATabTappedBeforeTheBagDataArrivesShowsAnEmptyGrid()
        {
            // Opens the bag straight through UIManager and taps a tab at once, with no wait for
            // the server, so the tab is built with no bag data.
            Login("shop15", "youjian");
            UIManager.Ins.Open(UIKeys.ShopAndBagUI, "bag");
            int before = Debug.Lines.Count;
            Click("tab_qiuzhuo");
            Assert.DoesNotContain(Debug.Lines.GetRange(before, Debug.Lines.Count - before), l => l.StartsWith("[Exception]"));
            Assert.Null(Cell(0, "ui_fangxingdiban"));
        }

        [Fact]
        public void ClothPictureOpensThePreviewAndAClickClosesIt()
        {
            Login("shop12", "shopbtn");
            Server.Until(_host, () => Cell(0, "ui_changtiaodiban") != null);
            Click("tab_qiuzhuo");
            // The cloth picture of cell 0 opens a preview with sprite table1; clicking the preview
            // hides it after a short run.
            Click(Grid + "0/danyuange/ui_fangxingdiban/qiuzhuo");
            Assert.Equal("table1", _host.Find("UIRoot/PreviewQiuzhuoUI(Clone)/qiuzhuo").GetComponent<Image>().sprite.name);
            Click("UIRoot/PreviewQiuzhuoUI(Clone)/qiuzhuo");
            _host.Run(0.3f);
            Assert.False(Shown("UIRoot/PreviewQiuzhuoUI(Clone)"));
        }

        [Fact]
        public void GoldExchangeAsksThenTradesDiamondsAndPacksCreditNothing()
        {
            Login("shop13", "addgoldbtn");
            // item12 being shown checks that the gold list was filled before item11 is clicked.
            Assert.True(Shown("UIRoot/RechargeUI(Clone)/ScrollRectForGold/GoldList/item12"));
            Click("item11");
            Assert.Equal("是否花费10钻石兑换10000金币？", Txt(_host.Find("UIRoot/ComfirmUI(Clone)/Info")));
            // Confirming trades diamonds for gold: the wait ends at 20000 gold and the diamonds
            // fall by 10 to 90.
            Click("UIRoot/ComfirmUI(Clone)/YesBtn");
            Server.Until(_host, () => PlayerData.Ins.Gold == 20000);
            Assert.Equal(90, PlayerData.Ins.Diamond);
            // A pack on the tab1Btn tab is clicked and given half a second, and the diamonds must
            // stay at 90.
            Click("tab1Btn");
            Click("item1");
            _host.Run(0.5f);
            Assert.Equal(90, PlayerData.Ins.Diamond);
        }
    }

    /// <summary>
    /// Rules checked without a host or server, straight on the PlayerData and SkinManager
    /// singletons and ShopAndBagUtils.
    /// </summary>
    public class ShopRuleTests
    {
        [Fact]
        public void BagItemsSetTheCueAndClothInUse()
        {
            // Setting BagItems alone makes SkinManager take the cue and cloth whose Status is 1,
            // here 1002 and 2002, and pass over 1001 with Status 0.
            PlayerData.Ins.BagItems = new List<PBItem>
            {
                new PBItem { TempID = 1001, Status = 0 }, new PBItem { TempID = 1002, Status = 1 }, new PBItem { TempID = 2002, Status = 1 }
            };
            Assert.Equal(1002, SkinManager.Ins().CurQiuganTempId);
            Assert.Equal(2002, SkinManager.Ins().CurTableClothTempId);
        }

        [Fact]
        public void TimeLeftIsForEverExpiredOrDaysAndHours()
        {
            // GetShengyushijian takes an end time in Unix seconds: -1 reads as permanent, a past
            // time as expired, and otherwise whole days and hours left; the extra 1800 s is half
            // an hour that must not round up to the next hour.
            int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Assert.Equal("<color=#8595C5FF>永久</color>", ShopAndBagUtils.GetShengyushijian(-1));
            Assert.Equal("<color=red>已过期</color>", ShopAndBagUtils.GetShengyushijian(now - 10));
            Assert.Equal("<color=#ffffff>剩余2天5小时</color>", ShopAndBagUtils.GetShengyushijian(now + 2 * 86400 + 5 * 3600 + 1800));
            Assert.Equal("<color=#ffffff>剩余3小时</color>", ShopAndBagUtils.GetShengyushijian(now + 3 * 3600 + 1800));
        }
    }
}
