/*
 * Sends client requests and handles server responses for hall login, items, shop purchases,
 * recharge, renaming and a Lucky28 room game, all through the shared socket manager. Incoming
 * messages arrive as events carrying a typed message body. Handlers copy its fields into the
 * PlayerData and XingyunsaichangUIDB singletons, then dispatch named events through EventManager
 * so UI code can react. Handlers are registered by the constructor, so none is active until Ins is
 * first read. The static PingOnOff flag is cleared when a hall login is requested and set once its
 * response is processed, and it gates the pings sent on each timer tick.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Assets.Resources.Config;
using Assets.Scripts.DB;
using Assets.Scripts.Manager;
using Assets.scripts.core.eventw;
using Assets.Script.SystemQ.Socket.regMsg;
using message;
using UnityEngine;
using wing.eventw;
using wing.net.msg;
using itemmessage;
using resourcemessage;
using roommessage;



namespace Assets.Script.SystemQ.Socket.worker
{
    public class LoginMsgMgr
    {
        /// <summary>
        /// Lazily created single instance returned by Ins.
        /// </summary>
        private static LoginMsgMgr _ins;
        private SocketMgr _socket;
        /// <summary>
        /// Five-second auto-resetting timer whose ticks go to ClientPingServer; StopTimer shuts it
        /// down when the socket raises STOP_GAME.
        /// </summary>
        private System.Timers.Timer myTimer;

        private  long lLastPingValue;//上一次ping消息的值
        private long lSvrTime;
        public bool IsLoginComplete;//大厅登录判定;
        public bool IsZhandouComplete;//游戏中登录判定;

        /// <summary>
        /// Gate for ClientPingServer. RequestLoginGame clears it and onLoginHallResponse sets it as
        /// its last step, so timer pings go out only after a hall login response has been handled.
        /// </summary>
        public static bool PingOnOff = false;

        public delegate void UseItemSuccessCallBack();
        /// <summary>
        /// Callback stored by UseItemRequest. Each request overwrites the previous one, so only the
        /// most recent request's callback runs when a use response arrives.
        /// </summary>
        UseItemSuccessCallBack _useSuccessCallBack;

        /// <summary>
        /// Registers all message handlers and the STOP_GAME listener, and builds the ping timer.
        /// </summary>
        public LoginMsgMgr()
        {
            _socket = SocketMgr.GetInstance();
            InitEvent();
            // With AutoReset true, the 5000 ms interval repeats every five seconds until StopTimer
            // turns it off.
            myTimer = new System.Timers.Timer(5000);
            myTimer.Elapsed += new System.Timers.ElapsedEventHandler(myTimer_Elapsed);
            myTimer.AutoReset = true;
            _socket.addEventListener(EventW.STOP_GAME,StopGame);
        }


        /// <summary>
        /// Maps message ids to handlers. Ids come from three sources: wing.msgid constants, the
        /// Msg.MsgID of a message class cast to int, and roommessage enum members via GetHashCode,
        /// which for an int-based enum equals its numeric value.
        /// </summary>
        public void InitEvent()
        {
            _socket.AddMsgHandle(wing.msgid.MSGID.MSGID_CMSG_LOGIN_HALL_RESPONSE, onLoginHallResponse); //hallmessage.CMsgRename
            _socket.AddMsgHandle(wing.msgid.MSGID.MSGID_CMSG_LEAVE_HALL_RESPONSE, onleaveHallResponse);
            _socket.AddMsgHandle(wing.msgid.MSGID.MSGID_CMSG_EXCHANGERESOURCE_RESPONSE, onRechargeResponse); //充值请求

            _socket.AddMsgHandle((int)CMsgItemDataResponse.Msg.MsgID, onCMsgItemDataResponse); // 道具数据
            _socket.AddMsgHandle((int)CMsgItemUseResponse.Msg.MsgID, onCMsgItemUseResponse); // 道具使用
            _socket.AddMsgHandle((int)CMsgShopBuyResponse.Msg.MsgID, onCMsgShopBuyResponse); // 购买

            _socket.AddMsgHandle(roommessage.MSGID.MSGID_CMSG_LUCKY28PREPARE.GetHashCode(), onCMsgLucky28PrepareResponse); // 预约开始
            _socket.AddMsgHandle(roommessage.MSGID.MSGID_CMSG_LUCKY28START.GetHashCode(), onCMsgLucky28StartResponse); // 开始
            _socket.AddMsgHandle(roommessage.MSGID.MSGID_CMSG_LUCKY28END.GetHashCode(), onCMsgLucky28EndResponse);     // 结束
            _socket.AddMsgHandle(roommessage.MSGID.MSGID_CMSG_LUCKY28SHOTROLE.GetHashCode(), onCMsgLucky28ShotRoleResponse); // 击打轮 
            _socket.AddMsgHandle(roommessage.MSGID.MSGID_CMSG_LUCKY28SHOTRESULT.GetHashCode(), onCMsgLucky28ShotResultResponse); // 击打结果
            
            _socket.AddMsgHandle(wing.msgid.MSGID.MSGID_CMSG_RENAME_RESPONSE, onRenameResponse); //改名请求

            _socket.AddMsgHandle(roommessage.MSGID.MSGID_CMSG_8BALLCANNOTCONTINUE.GetHashCode(), onCMsg8BallCannotContinueResponse); //无法继续


            _socket.AddMsgHandle(wing.msgid.MSGID.MSGID_CMSG_UPDATE_RESOURCE_RESPONSE, onCMsgUpdateResourceResponse); //更新资源
            _socket.AddMsgHandle(wing.msgid.MSGID.MSGID_CMSG_ALMS_RESPONSE, onCMsgAlmsResponse); //领取慈善
            _socket.AddMsgHandle((int)CMsgSystemErrorResponse.Msg.MsgID, onCMsgSystemErrorResponse); //系统错误
        }





        /// <summary>
        /// Tells the server the client is back in the hall; onCMsgLucky28EndResponse sends this
        /// after each settlement.
        /// </summary>
        public void GetCMsgBackHallOKRequest()
        {
            CMsgBackHallOKRequest msg = new CMsgBackHallOKRequest();
            _socket.SendMsg(msg, (uint)wing.msgid.MSGID.MSGID_CMSG_BACK_HALL_OK);
        }


        /// <summary>
        ///领取慈善
        /// </summary>
        /// <param name="evt"></param>
        private void onCMsgAlmsResponse(EventW evt)//领取慈善回复
        {
            // The tip text is fixed; no field of the response is read.
            UIManager.Ins.Open(UIKeys.TipsUI, "成功领取救济金1000金币！(每天可领3次)");
        }

        /// <summary>
        /// 更新资源
        /// </summary>
        /// <param name="evt"></param>
        private void onCMsgUpdateResourceResponse(EventW evt)//更新资源回复
        {
            var msg = evt as wing.eventw.MsgS2CEventW<CMsgUpdateResourceResponse>;
            List<PBUpdateResource> pBUpdateResources = msg.MsgBody.resources;

            // Each resource entry is applied in order, then a single UpdateResource event is
            // raised after all of them.
            foreach (PBUpdateResource item in pBUpdateResources)
            {
                PlayerData.Ins.SetPlayerData(item);
            }
            EventManager.Ins.dispatchEvent(new EventW(EventManager.UpdateResource));
        }

        private void onCMsg8BallCannotContinueResponse(EventW evt)
        {
            var msg = evt as wing.eventw.MsgS2CEventW<CMsg8BallCannotContinueResponse>;
                // Only the four Lucky28 room levels are handled. The result is stored as Cuowuma
                // before LuckGunchufangjian is raised, so listeners can read it; other room types
                // are ignored.
                if (msg.MsgBody.roomtype == enRoomType.RT_LUCKY28_LV1 || msg.MsgBody.roomtype == enRoomType.RT_LUCKY28_LV2 || msg.MsgBody.roomtype == enRoomType.RT_LUCKY28_LV3 || msg.MsgBody.roomtype == enRoomType.RT_LUCKY28_LV4)
                {
                    XingyunsaichangUIDB.Ins.Cuowuma = msg.MsgBody.result;
                    EventManager.Ins.dispatchEvent(new EventW(EventManager.LuckGunchufangjian));
                }
            
        }

        //击打 
        public void GetCMsgLucky28ShotRequest(int shottype, int bettype)
        {
            CMsgLucky28ShotRequest msg = new CMsgLucky28ShotRequest();
            // Maps the UI choice constant to the protocol shot type. A value that matches no case
            // leaves msg.shottype at its default.
            switch (shottype)
            {
                case XingyunConstUI.PlayerChooseGunOrNot_GiveUp:
                    msg.shottype = resourcemessage.eLucky28ShotType.eLucky28ShotType_GiveUp;
                    break;
                case XingyunConstUI.PlayerChooseGunOrNot_ExeGun:
                    msg.shottype = resourcemessage.eLucky28ShotType.eLucky28ShotType_Yes;
                    break;
                case XingyunConstUI.PlayerChooseGunOrNot_NotExeGun:
                    msg.shottype = resourcemessage.eLucky28ShotType.eLucky28ShotType_No;
                    break;
            }
            DBLucky28VO lucky28VO = DBTableMgr.Ins.GetDBLucky28VObyKey(XingyunsaichangUIDB.Ins.LuckType);
            // bettype is a gold amount, not an index. It is compared against the config columns
            // qbetgold1 through qbetgold5 for the current LuckType, and the matching column number
            // picks eLucky28BetType_ShotN. For example, if qbetgold3 equals 200 and bettype is
            // 200, the bet type becomes Shot3. If no column matches, bettype stays at its default.
            // If two columns hold the same amount, the later one wins, because the loop does not
            // stop on a match.
            for (int i = 1; i < 6; i++)
            {
                // Reads the column by its built name, such as qbetgold1, and converts it to long
                // for the comparison.
                long betGold = Convert.ToInt64(lucky28VO["qbetgold" + i]);
                if (betGold == bettype)
                {
                    shottype = i;
                    switch (shottype)
                    {
                        case 1:
                            msg.bettype = resourcemessage.eLucky28BetType.eLucky28BetType_Shot1;
                            break;
                        case 2:
                            msg.bettype = resourcemessage.eLucky28BetType.eLucky28BetType_Shot2;
                            break;
                        case 3:
                            msg.bettype = resourcemessage.eLucky28BetType.eLucky28BetType_Shot3;
                            break;
                        case 4:
                            msg.bettype = resourcemessage.eLucky28BetType.eLucky28BetType_Shot4;
                            break;
                        case 5:
                            msg.bettype = resourcemessage.eLucky28BetType.eLucky28BetType_Shot5;
                            break;
                    }
                }
            }
            _socket.SendMsg(msg, (uint)roommessage.MSGID.MSGID_CMSG_LUCKY28SHOT);
        }

        public void GetCMsgLucky28SettlementEndRequest()
        {
            CMsgLucky28SettlementEndRequest msg = new CMsgLucky28SettlementEndRequest();
            _socket.SendMsg(msg, (uint)roommessage.MSGID.MSGID_CMSG_LUCKY28SETTLEMENTEND);
        }

        //离开 
        public void GetCMsgLeaveRoomRequest()
        {
            CMsgLeaveRoomRequest msg = new CMsgLeaveRoomRequest();
            // The leave type is always sent as NotMatch.
            msg.leavetype = resourcemessage.ELeaveRoomType.ELeaveRoomType_NotMatch;
            _socket.SendMsg(msg, (uint)roommessage.MSGID.MSGID_CMSG_LEAVEROOM);
        }

        //击打结果回应
        private void onCMsgLucky28ShotResultResponse(EventW evt)
        {
            // Walks every local player. For the shooter, matched by Timeid against shotroleid, it
            // sets WhoPlayer to that player's seat and PlayerShotGold from the configured bet for
            // the reported bet type. For every player found in roundinfo, it then updates shot
            // choice, gold and balls, and sums their bets into the round total.
            var msg = evt as wing.eventw.MsgS2CEventW<CMsgLucky28ShotResultResponse>;
            long RoleId = msg.MsgBody.shotroleid;
            long zonggold = 0;
            for (int i = 0; i < XingyunsaichangUIDB.Ins.XingyunPlayer.Count; i++)
            {
                if (RoleId == XingyunsaichangUIDB.Ins.XingyunPlayer[i].Timeid)
                {
                    XingyunsaichangUIDB.Ins.WhoPlayer = XingyunsaichangUIDB.Ins.XingyunPlayer[i].SeatState;
                    DBLucky28VO lucky28VO = DBTableMgr.Ins.GetDBLucky28VObyKey(XingyunsaichangUIDB.Ins.LuckType);
                    switch (msg.MsgBody.bettype)
                    {
                        // No bet means the shooter's shot gold is 0.
                        case eLucky28BetType.eLucky28BetType_None:
                            XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerShotGold = 0;
                            break;
                        case eLucky28BetType.eLucky28BetType_Shot1:
                            XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerShotGold = lucky28VO.qbetgold1;
                            break;
                        case eLucky28BetType.eLucky28BetType_Shot2:
                            XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerShotGold = lucky28VO.qbetgold2;
                            break;
                        case eLucky28BetType.eLucky28BetType_Shot3:
                            XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerShotGold = lucky28VO.qbetgold3;
                            break;
                        case eLucky28BetType.eLucky28BetType_Shot4:
                            XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerShotGold = lucky28VO.qbetgold4;
                            break;
                        case eLucky28BetType.eLucky28BetType_Shot5:
                            XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerShotGold = lucky28VO.qbetgold5;
                            break;
                    }
                }
                // Keeps the room-wide PlayerShotGold at the largest per-player value seen; this
                // handler never lowers it. For example, a stored 100 with players at 50 and 200
                // ends at 200.
                if (XingyunsaichangUIDB.Ins.PlayerShotGold < XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerShotGold)
                {
                    XingyunsaichangUIDB.Ins.PlayerShotGold = XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerShotGold;
                }
                for (int j = 0; j < msg.MsgBody.roundinfo.roleinfos.Count; j++)
                {
                    if (msg.MsgBody.roundinfo.roleinfos[j].roleid == XingyunsaichangUIDB.Ins.XingyunPlayer[i].Timeid)
                    {
                        // The message's single shottype is written to every player matched in
                        // roleinfos, not only to the shooter.
                        switch (msg.MsgBody.shottype)
                        {
                            case eLucky28ShotType.eLucky28ShotType_GiveUp:
                                XingyunsaichangUIDB.Ins.XingyunPlayer[i].Lucky28ShotType =
                                    XingyunConstUI.PlayerChooseGunOrNot_GiveUp;
                                break;
                            case eLucky28ShotType.eLucky28ShotType_Yes:
                                XingyunsaichangUIDB.Ins.XingyunPlayer[i].Lucky28ShotType =
                                    XingyunConstUI.PlayerChooseGunOrNot_ExeGun;
                                break;
                            case eLucky28ShotType.eLucky28ShotType_No:
                                XingyunsaichangUIDB.Ins.XingyunPlayer[i].Lucky28ShotType =
                                    XingyunConstUI.PlayerChooseGunOrNot_NotExeGun;
                                break;
                        }
                        // Only roleinfos that match a local player add to the total. The sum
                        // replaces Betgold after the loop, rather than adding to it.
                        zonggold += msg.MsgBody.roundinfo.roleinfos[j].betgold;
                        // The comparison uses the stored list before it is replaced below. A
                        // server list more than two balls longer sets BallDisconnect. For example,
                        // 1 stored and 4 received gives a difference of 3, which sets the flag.
                        // This handler only sets the flag and never clears it.
                        if (msg.MsgBody.roundinfo.roleinfos[j].balllist.Count -
                            XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerBallList.Count > 2)
                        {
                            XingyunsaichangUIDB.Ins.BallDisconnect = true;
                        }
                        XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerGold =
                            msg.MsgBody.roundinfo.roleinfos[j].remaingold;
                        XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerBallList =
                            msg.MsgBody.roundinfo.roleinfos[j].balllist;
                    }
                }
            }
            XingyunsaichangUIDB.Ins.ZongBallList = msg.MsgBody.roundinfo.leftballlist;
            XingyunsaichangUIDB.Ins.Betgold = zonggold;
            EventManager.Ins.dispatchEvent(new EventW(EventManager.Lucky28ShotResult));
        }

        //击打角色 
        private void onCMsgLucky28ShotRoleResponse(EventW evt)
        {
            // When no player matches shotroleid, WhoPlayer keeps its previous value. The round
            // number is stored in either case before Lucky28ShotRole is raised.
            var msg = evt as wing.eventw.MsgS2CEventW<CMsgLucky28ShotRoleResponse>;

            long RoleId = msg.MsgBody.shotroleid;
            for (int i = 0; i < XingyunsaichangUIDB.Ins.XingyunPlayer.Count; i++)
            {
                if (RoleId == XingyunsaichangUIDB.Ins.XingyunPlayer[i].Timeid)
                {
                    XingyunsaichangUIDB.Ins.WhoPlayer = XingyunsaichangUIDB.Ins.XingyunPlayer[i].SeatState;
                }
            }
            XingyunsaichangUIDB.Ins.Roundnumber = msg.MsgBody.roundnum;
            EventManager.Ins.dispatchEvent(new EventW(EventManager.Lucky28ShotRole));
        }

        //结算 
        private void onCMsgLucky28EndResponse(EventW evt)
        {
            // For each result, the matching player gets the added gold, total gold and ball list.
            // Victoryfailure is reset to false and then set true only on EGameResult_Succeed.
            // Gamevictory becomes true if any player succeeds and is never cleared here. The
            // back-hall request is sent before Lucky28End is dispatched.
            var msg = evt as wing.eventw.MsgS2CEventW<CMsgLucky28EndResponse>;
            for (int i = 0; i < msg.MsgBody.results.Count; i++)
            {
                for (int j = 0; j < XingyunsaichangUIDB.Ins.XingyunPlayer.Count; j++)
                {
                    if (XingyunsaichangUIDB.Ins.XingyunPlayer[j].Timeid == msg.MsgBody.results[i].roleid)
                    {
                        XingyunsaichangUIDB.Ins.XingyunPlayer[j].AddGold = msg.MsgBody.results[i].addgold;
                        XingyunsaichangUIDB.Ins.XingyunPlayer[j].PlayerGold = msg.MsgBody.results[i].totalgold;
                        XingyunsaichangUIDB.Ins.XingyunPlayer[j].PlayerBallList = msg.MsgBody.results[i].balllist;
                        XingyunsaichangUIDB.Ins.XingyunPlayer[j].Victoryfailure = false;
                        if (msg.MsgBody.results[i].result == EGameResult.EGameResult_Succeed)
                        {
                            XingyunsaichangUIDB.Ins.XingyunPlayer[j].Victoryfailure = true;
                            XingyunsaichangUIDB.Ins.Gamevictory = true;
                        }
                    }
                }
            }
            GetCMsgBackHallOKRequest();
            EventManager.Ins.dispatchEvent(new EventW(EventManager.Lucky28End));
        }

        //开始 
        private void onCMsgLucky28StartResponse(EventW evt)
        {
            // Applies the same per-player gold, ball-list and BallDisconnect update as the
            // shot-result handler, without shot choices or bets. The remaining ball list is then
            // replaced.
            var msg = evt as wing.eventw.MsgS2CEventW<CMsgLucky28StartResponse>;
            for (int i = 0; i < XingyunsaichangUIDB.Ins.XingyunPlayer.Count; i++)
            {
                for (int j = 0; j < msg.MsgBody.roundinfo.roleinfos.Count; j++)
                {
                    if (msg.MsgBody.roundinfo.roleinfos[j].roleid == XingyunsaichangUIDB.Ins.XingyunPlayer[i].Timeid)
                    {
                        if (msg.MsgBody.roundinfo.roleinfos[j].balllist.Count -
                            XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerBallList.Count > 2)
                        {
                            XingyunsaichangUIDB.Ins.BallDisconnect = true;
                        }
                        XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerGold = msg.MsgBody.roundinfo.roleinfos[j].remaingold;
                        XingyunsaichangUIDB.Ins.XingyunPlayer[i].PlayerBallList = msg.MsgBody.roundinfo.roleinfos[j].balllist;
                    }
                }
            }
            XingyunsaichangUIDB.Ins.ZongBallList = msg.MsgBody.roundinfo.leftballlist;
            EventManager.Ins.dispatchEvent(new EventW(EventManager.Lucky28Start));
        }

        //预约 
        private void onCMsgLucky28PrepareResponse(EventW evt)
        {
            // The body is not read; the event only signals that the game was prepared.
            var msg = evt as wing.eventw.MsgS2CEventW<CMsgLucky28PrepareResponse>;
            EventManager.Ins.dispatchEvent(new EventW(EventManager.Lucky28Prepare));
        }

        private void onCMsgShopBuyResponse(EventW evt)
        {
            var msg = evt as wing.eventw.MsgS2CEventW<CMsgShopBuyResponse>;
            // Any non-negative Result counts as success, including 0. On success the bag is
            // replaced wholesale, resources are applied, and the original event is re-dispatched
            // under the name CMsgShopBuyResponse. On failure the numeric code is appended to the
            // tip.
            if (msg.MsgBody.Result >= 0)
            {
                PlayerData.Ins.BagItems = msg.MsgBody.Items;
                foreach (PBUpdateResource item in msg.MsgBody.resources)
                {
                    PlayerData.Ins.SetPlayerData(item);
                }
                UIManager.Ins.Open(UIKeys.TipsUI, "购买成功");

                EventManager.Ins.dispatchEvent("CMsgShopBuyResponse", evt);
            }
            else
            {
                UIManager.Ins.Open(UIKeys.TipsUI, "购买失败" + msg.MsgBody.Result);
            }
        }

        private void onCMsgItemUseResponse(EventW evt)
        {
            // A non-negative Result is success. An empty item list leaves the current bag
            // untouched. The CMsgItemUseResponse event is dispatched only when a callback was
            // stored, right before that callback runs.
            var msg = evt as wing.eventw.MsgS2CEventW<CMsgItemUseResponse>;
            if (msg.MsgBody.Result >= 0)
            {
                if(msg.MsgBody.Items.Count != 0)
                {
                    PlayerData.Ins.BagItems = msg.MsgBody.Items;
                }
                    
                if (_useSuccessCallBack != null)
                {
                    EventManager.Ins.dispatchEvent("CMsgItemUseResponse", evt);
                    _useSuccessCallBack();
                }
            }
            else
            {
                UIManager.Ins.Open(UIKeys.TipsUI, "使用道具失败" + msg.MsgBody.Result);
            }
        }

        private void onCMsgItemDataResponse(EventW evt)
        {
            // Same non-empty guard on the bag as item use, but the event is dispatched whatever
            // the item count.
            var msg = evt as wing.eventw.MsgS2CEventW<CMsgItemDataResponse>;
            if(msg.MsgBody.Items.Count != 0)
            {
                PlayerData.Ins.BagItems = msg.MsgBody.Items;
            }
            EventManager.Ins.dispatchEvent("CMsgItemDataResponse", evt);
        }

        /// <summary>
        /// Looks up the item's position in the player's bag and sends it with the id. The optional
        /// callback replaces any earlier one and runs in onCMsgItemUseResponse on success.
        /// </summary>
        public void UseItemRequest(int itemId, UseItemSuccessCallBack useSucc = null)
        {
            int index = PlayerData.Ins.FindItemIndexInItems(itemId);
            _useSuccessCallBack = useSucc;
            CMsgItemUseRequest msg = new CMsgItemUseRequest();
            msg.ItemID = itemId;
            msg.ArrayIndex = index;
            _socket.SendMsg(msg, (uint)itemmessage.MSGID.MSGID_CMSG_ITEM_USE);
        }

        public void GetCMsgItemDataRequest()
        {
            CMsgItemDataRequest msg = new CMsgItemDataRequest();
            _socket.SendMsg(msg, (uint)itemmessage.MSGID.MSGID_CMSG_ITEM_DATA);
        }

        public void GetCMsgShopBuyRequest(int itemid, int sellType, int num)
        {
            CMsgShopBuyRequest msg = new CMsgShopBuyRequest();
            msg.ShopSerial = itemid;
            // Num is fixed at 1, and sellType is sent as ContinueTime.
            msg.Num = 1;
            msg.ContinueTime = sellType;
            _socket.SendMsg(msg, (uint)itemmessage.MSGID.MSGID_CMSG_SHOP_BUY);
        }

        /// Recharge
        /// 发送充值请求
        public void RequestRecharge(int requsetId)
        {
            CMsgExchangeResourceRequest msg = new CMsgExchangeResourceRequest();
            // The request carries only the exchange id; the reply is handled by
            // onRechargeResponse.
            msg.id = requsetId;
            _socket.SendMsg(msg, (uint)wing.msgid.MSGID.MSGID_CMSG_EXCHANGERESOURCE_REQUEST);
        }

        public void RequestLeaveHall()
        {
          CMsgLeaveHallRequest msg = new CMsgLeaveHallRequest();
            // LeaveType is always 0.
            msg.LeaveType = 0;
            _socket.SendMsg(msg, (uint)wing.msgid.MSGID.MSGID_CMSG_LEAVE_HALL_REQUEST);
        }

        /// <summary>
        /// Unlike ClientPingServer, this sends a ping whatever the value of PingOnOff.
        /// </summary>
        public void RequestPing()
        {
            CMsgPingRequest req = new CMsgPingRequest();
            _socket.SendMsg(req, (uint)wing.msgid.MSGID.MSGIDNULL);
        }

        public void LoginGameRequest(string account,string password="123")
        {
            
        }

        public void PlayerRead(int type = 0)
        {

        }
        public void RankRequest()
        {
            
        }
        public void Rename(string name)
        {

            // A blank or whitespace-only name falls back to the current PlayerName. A null name
            // throws at Trim, so callers must pass a string.
            if (string.IsNullOrEmpty(name.Trim()))
                name = PlayerData.Ins.PlayerName;
            CMsgRenameRequest msg = new CMsgRenameRequest();
            msg.RoleName = name;
            _socket.SendMsg(msg, (uint)wing.msgid.MSGID.MSGID_CMSG_RENAME_REQUEST);
            Debug.Log("message = " + msg.ToString());
        }

        public void PlayerWait()
        {
            
        }
        public void GameAction(Define.GameResult action, int angle = 0, int power = 0, int c = 0, int d = 0)
        {
            
        }

        public void GameAction(int a, int b)
        {
            
        }
        public void ShotBall(List<BallController> balls)
        {
            
        }

        /// <summary>
        /// Reacts to the socket's STOP_GAME event by shutting down the ping timer.
        /// </summary>
        private void StopGame(EventW ev)
        {
            StopTimer();

        } 
       private void StopTimer()
        {
            Debug.Log("关闭定时器");
            // Clearing AutoReset and Enabled before Stop means the timer does not raise further
            // periodic ticks.
            myTimer.AutoReset = false;
            myTimer.Enabled = false;
            myTimer.Stop();
        } 

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread when no synchronizing object
        /// is set, so this ping send runs off Unity's main thread.
        /// </summary>
        private void myTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            ClientPingServer();
        } 

        public static LoginMsgMgr Ins
        {
            // The first read builds the instance, which also registers every handler and the
            // STOP_GAME listener.
            get { return _ins ?? (_ins = new LoginMsgMgr()); }
        }
        
        private void onleaveHallResponse(EventW evt)
        {
            var msg = evt as wing.eventw.MsgS2CEventW<CMsgLeaveHallResponse>;
        }

        public void RequestLoginGame()
        {
            
            CMsgLoginHallRequest msg = new CMsgLoginHallRequest();
            // Account and session come from ServerConnectDb. PingOnOff is cleared until
            // onLoginHallResponse runs, so the timer does not ping in between.
            msg.Account = ServerConnectDb.Uid;
            msg.PFrom = 1;
            msg.Password = "11111";
            msg.Session = ServerConnectDb.Session;
            _socket.SendMsg(msg, (uint)wing.msgid.MSGID.MSGID_CMSG_LOGIN_HALL_REQUEST);
            PingOnOff = false;
        }

        private void onLoginHallResponse(EventW evt)
        {
            var msg = evt as wing.eventw.MsgS2CEventW<CMsgLoginHallResponse>;

            
            // Copies the role and entity ids, bag, name and head index into PlayerData. HeadIndex
            // is assigned before LoadHead reads it to build the head URL.
            int EnityId = msg.MsgBody.EntityID;
            PlayerData.Ins.RoleID = msg.MsgBody.RoleID;
            PlayerData.Ins.EntityID = EnityId;
            PlayerData.Ins.BagItems = msg.MsgBody.Items;

            PlayerData.Ins.PlayerName = msg.MsgBody.RoleName;
            PlayerData.Ins.HeadIndex = msg.MsgBody.headid;
            PlayerData.Ins.MyCurrentHeadUrl = LoadManager.Ins.LoadHead(PlayerData.Ins.HeadIndex);
            foreach (PBUpdateResource item in msg.MsgBody.resources)
            {
                PlayerData.Ins.SetPlayerData(item);
            }
            HttpManager.Ins().TestGame();
            // IsNeedRename is only ever set true here, when the server reports no first rename;
            // this handler never clears it.
            if (!msg.MsgBody.HasFirstChangeName)
            {
                PlayerData.Ins.IsNeedRename = true;
            }
            // Set last, so pings start only after all login data is stored.
            PingOnOff = true;
        }
        private void onCMsgLoginGameResponse(EventW ev)
        {
        }




        private void onCMsgPlayerListResponse(EventW ev)
        {
        }
        private void onCMsgPlayerMoneyResponse(EventW ev)
        {
        }

        private void onCMsgPlayerChaneInfoResponse(EventW ev)
        {
           
        }
        private void onCMsgOrderListResponse(EventW ev)
        {
        }

        private void onCMsgSystemErrorResponse(EventW ev)
        {
            var msg = ev as MsgS2CEventW<CMsgSystemErrorResponse>;
            // Only these two result codes force the Forced_QuitGame event and mark the player
            // offline; other codes are ignored.
            if(msg.MsgBody.Result == -1011 || msg.MsgBody.Result == -1006)
            {
                EventManager.Ins.dispatchEvent(new EventW("Forced_QuitGame"));
                PlayerData.Ins.IsOffLine = true;
            }
        }

        private void onLeavgeGame(EventW ev)
        {
            

        }

        private void CMsgHandleStartS2C(EventW ev)
        {
            // Re-dispatches the original event under a string name, so listeners receive the same
            // typed body.
            EventManager.Ins.dispatchEvent("CMsgHandleStart",ev);
        }
        private void CMsgPlayerBallInfoS2C(EventW ev)
        {
            EventManager.Ins.dispatchEvent("CMsgPlayerBallInfo", ev);
            
        }


        private void CMsgPlanRequestS2C(EventW ev)
        {
           
        }
        public void ClientPingServer()
        {
                // Skips the send while PingOnOff is false, that is, between a hall login request
                // and its response.
                if (PingOnOff)
                {
                    CMsgPingRequest req = new CMsgPingRequest();
                    _socket.SendMsg(req, (uint)wing.msgid.MSGID.MSGIDNULL);
                }
           
        }
        private void ServerPingClient(EventW ev)
        {
            
        }

        private void UseItemResponse(int itemId)
        {
            DBItemVO itemVO = DBTableMgr.Ins.GetDBItemVObyKey(itemId);
            // qType 1 sets the cue skin and 2 sets the table cloth skin. Other types change no
            // skin, but the stored callback still runs.
            switch (itemVO.qType)
            {
                case 1: //球杆换肤
                    SkinManager.Ins().CurQiuganTempId = itemId;
                    break;
                case 2:// 桌布换肤
                    SkinManager.Ins().CurTableClothTempId = itemId;
                    break;
            }
            if (_useSuccessCallBack != null)
            {
                _useSuccessCallBack();
            }
        }

        private void onRechargeResponse(EventW e)
        {
            //充值返回
            var msg = e as MsgS2CEventW<CMsgExchangeResourceResponse>;
            // Only a result of exactly 0 counts as success, unlike the shop buy's non-negative
            // check. Resources are applied before OnRechargeResponse is dispatched, so listeners
            // see updated values.
            if (msg.MsgBody.result == 0)
            {
                foreach (PBUpdateResource item in msg.MsgBody.resources)
                {
                    PlayerData.Ins.SetPlayerData(item);
                }
                EventManager.Ins.dispatchEvent(EventManager.OnRechargeResponse,e);
                UIManager.Ins.Open(UIKeys.TipsUI, "购买成功！");
            }
            else
            {
                UIManager.Ins.Open(UIKeys.TipsUI, "购买失败,请重试！");
            }
            
        }

        private void onRenameResponse(EventW e)
        {
            var msg = e as MsgS2CEventW<CMsgRenameResponse>;
            // Forwards the response unchanged under the name CMsgRenameResponse; PlayerData is not
            // updated here.
            EventManager.Ins.dispatchEvent("CMsgRenameResponse",e);
        }
    }
}
