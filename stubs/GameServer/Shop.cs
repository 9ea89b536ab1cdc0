// Stand-in for the game server: the role's bag, item use, shop buy and the diamond-for-gold
// exchange, priced from the client's own Config tables (Item, Shangcheng, Chongzhi).
using System;
using System.Collections.Generic;
using System.IO;
using Assets.Resources.Config;
using itemmessage;
using ProtoBuf;
using resourcemessage;
using wing.net.msg;

namespace GameServer
{
    public static class Shop
    {
        /// <summary>The stand-in's own exchange rate: one diamond buys 1000 gold.</summary>
        public const int GoldPerDiamond = 1000;

        // The same Config tables the client reads, through the game's own DBTableMgr.
        private static Dictionary<int, DBItemVO> Items { get { return DBTableMgr.Ins.DBItemVODic; } }
        private static Dictionary<int, DBShangchengVO> Offers { get { return DBTableMgr.Ins.DBShangchengVODic; } }
        private static Dictionary<int, DBChongzhiVO> Packs { get { return DBTableMgr.Ins.DBChongzhiVODic; } }

        /// <summary>
        /// A new role's bag: the oak cue and the green cloth for ever and in use, and a maple cue
        /// whose time ran out (so the bag shows the re-buy button).
        /// </summary>
        public static List<PBItem> StarterBag()
        {
            return new List<PBItem>
            {
                new PBItem { ArraryIndex = 0, TempID = 1001, Num = 1, Status = 1, EndTime = -1 },
                new PBItem { ArraryIndex = 1, TempID = 2001, Num = 1, Status = 1, EndTime = -1 },
                new PBItem { ArraryIndex = 2, TempID = 1002, Num = 1, Status = 0, EndTime = 1 }
            };
        }

        /// <summary>Answers an item, shop or exchange request; false for any other message id.</summary>
        public static bool Handle(Conn conn, int id, MemoryStream body)
        {
            Role role = conn.Role;
            if (role == null)
            {
                return false;
            }
            switch (id)
            {
                case (int)CMsgItemDataRequest.Msg.MsgID:
                    CMsgItemDataResponse data = new CMsgItemDataResponse();
                    data.Items.AddRange(role.Bag);
                    Hall.Send(conn, (int)CMsgItemDataResponse.Msg.MsgID, data);
                    return true;
                case (int)CMsgItemUseRequest.Msg.MsgID:
                    CMsgItemUseResponse use = new CMsgItemUseResponse { Result = Use(role, Serializer.Deserialize<CMsgItemUseRequest>(body).ItemID) };
                    use.Items.AddRange(role.Bag);
                    Hall.Send(conn, (int)CMsgItemUseResponse.Msg.MsgID, use);
                    return true;
                case (int)CMsgShopBuyRequest.Msg.MsgID:
                    CMsgShopBuyRequest buy = Serializer.Deserialize<CMsgShopBuyRequest>(body);
                    CMsgShopBuyResponse bought = new CMsgShopBuyResponse { Result = Buy(role, buy.ShopSerial, buy.ContinueTime) };
                    bought.Items.AddRange(role.Bag);
                    bought.resources.AddRange(Hall.Resources(role));
                    Hall.Send(conn, (int)CMsgShopBuyResponse.Msg.MsgID, bought);
                    return true;
                case (int)CMsgExchangeResourceRequest.Msg.MsgID:
                    CMsgExchangeResourceResponse exchanged = new CMsgExchangeResourceResponse
                    {
                        result = Exchange(role, Serializer.Deserialize<CMsgExchangeResourceRequest>(body).id)
                    };
                    exchanged.resources.AddRange(Hall.Resources(role));
                    Hall.Send(conn, (int)CMsgExchangeResourceResponse.Msg.MsgID, exchanged);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A prop (qTab 3) is used up one at a time; the used cue or cloth becomes the one in use
        /// (Status 1), the others of its qType 0. -1 when it is not in the bag (or none is left), -2
        /// when its time has run out.
        /// </summary>
        public static int Use(Role role, int tempId)
        {
            PBItem used = role.Bag.Find(i => i.TempID == tempId);
            if (used == null || used.Num <= 0)
            {
                return -1;
            }
            if (used.EndTime != -1 && used.EndTime <= DateTimeOffset.UtcNow.ToUnixTimeSeconds())
            {
                return -2;
            }
            if (Items[tempId].qTab == 3)
            {
                used.Num--;
                return 0;
            }
            int type = Items[tempId].qType;
            foreach (PBItem item in role.Bag)
            {
                if (Items[item.TempID].qType == type)
                {
                    item.Status = item == used ? 1 : 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Buys the Shangcheng row for the days (a qsellday column; -1 for ever) at that column's price
        /// in the row's money (1 diamond, 2 gold). -1 no such row, -2 no such days, -3 not enough
        /// money; a refusal changes nothing.
        /// </summary>
        public static int Buy(Role role, int shopSerial, int days)
        {
            DBShangchengVO row;
            if (!Offers.TryGetValue(shopSerial, out row))
            {
                return -1;
            }
            int price = days == row.qsellday1 ? row.qprice : days == row.qsellday2 ? row.qprice2 : days == row.qsellday3 ? row.qprice3 : -1;
            if (price < 0)
            {
                return -2;
            }
            if ((row.qmoneytype == 1 ? role.Diamond : role.Gold) < price)
            {
                return -3;
            }
            if (row.qmoneytype == 1) role.Diamond -= price; else role.Gold -= price;
            int now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            PBItem item = role.Bag.Find(i => i.TempID == row.qitemid);
            if (item == null)
            {
                item = new PBItem { ArraryIndex = role.Bag.Count, TempID = row.qitemid, EndTime = now };
                role.Bag.Add(item);
            }
            item.Num++;
            // Time adds to what is left (or starts now when it ran out); for ever stays for ever.
            item.EndTime = days < 0 || item.EndTime == -1 ? -1 : Math.Max(item.EndTime, now) + days * 86400;
            return 0;
        }

        /// <summary>Spends a qtype 2 Chongzhi row's qxiaohao diamonds for GoldPerDiamond gold each; -1 no such row, -2 too few diamonds.</summary>
        public static int Exchange(Role role, int id)
        {
            DBChongzhiVO row;
            if (!Packs.TryGetValue(id, out row) || row.qtype != 2)
            {
                return -1;
            }
            if (role.Diamond < row.qxiaohao)
            {
                return -2;
            }
            role.Diamond -= row.qxiaohao;
            role.Gold += (long)row.qxiaohao * GoldPerDiamond;
            return 0;
        }
    }
}
