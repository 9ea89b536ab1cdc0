/*
 * Client side of the room and eight-ball match protocol: public methods build request messages and
 * send them through the SocketMgr instance, and private handlers registered by the constructor
 * turn server replies into PlayerData, ServerConnectDb or XingyunsaichangUIDB updates plus
 * EventManager events. The usual path starts with the matching request and continues through the
 * go-room reply, which stores the room server details and sends the join request. The join reply
 * then records opponents and signals the match. In play, the turn, kick, ball-position and
 * end-game replies are forwarded as events. PlayerData.Ins.RoomType, set when matching starts, is
 * the shared state later handlers read.
 */
using System;
using System.Collections.Generic;
using Assets.Resources.Config;
using Assets.Scripts.DB;
using Assets.Script.SystemQ.Socket.regMsg;
using Assets.scripts.core.eventw;
using UnityEngine;
using wing.eventw;

namespace Assets.Scripts.Net.socket.worker
{
    public class EightBallMsgMgr
    {
        private static EightBallMsgMgr _ins;

        private readonly SocketMgr _socket;

        public static EightBallMsgMgr Ins
        {
            // The first read of Ins builds the instance, and that construction is what registers
            // the socket handlers; later reads return the same object.
            get { return _ins ?? (_ins = new EightBallMsgMgr()); }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public EightBallMsgMgr()
        {
            _socket = SocketMgr.GetInstance();
            // Each message ID is paired with a handler that casts the incoming EventW to
            // MsgS2CEventW of that same response type, so an ID and its handler's generic type
            // must stay matched.
            _socket.AddMsgHandle((int)roommessage.CMsgLoginRoomResponse.Msg.MsgID, OnCMsgLoginRoomResponse);
            _socket.AddMsgHandle((int)roommessage.CMsgGoRoomResponse.Msg.MsgID, OnCMsgGoRoomResponse);
            _socket.AddMsgHandle((int)roommessage.CMsgJoinGameResponse.Msg.MsgID, onCMsgJoinGameResponse);
            _socket.AddMsgHandle((int)roommessage.CMsg8BallRoundStartResponse.Msg.MsgID, OnCMsg8BallRoundStartResponse);
            _socket.AddMsgHandle((int)roommessage.CMsg8BallKickInfoResponse.Msg.MsgID, OnCMsg8BallKickInfoResponse);
            _socket.AddMsgHandle((int)roommessage.CMsg8BallPositionResponse.Msg.MsgID, OnCMsg8BallPositionResponse);
            _socket.AddMsgHandle((int)roommessage.CMsg8BallEndGameResponse.Msg.MsgID, OnCMsg8BallEndGameResponse);
            _socket.AddMsgHandle((int)roommessage.CMsg8BallLeaveMatchResponse.Msg.MsgID, OnCMsg8BallLeaveMatchResponse);
        }

        /// <summary>
        /// 客户端匹配请求上行
        /// </summary>
        public void OnCMsgLoginRoomRequest(int roomType)
        {
            roommessage.CMsgLoginRoomRequest msg = new roommessage.CMsgLoginRoomRequest();
            msg.RoomType = roomType;
            // The requested type is kept in PlayerData because later steps depend on it: leaving
            // the queue maps it back to a room enum, and the go-room reply is compared against it
            // before joining.
            PlayerData.Ins.RoomType = roomType;

            _socket.SendMsg(msg, (uint)roommessage.CMsgLoginRoomRequest.Msg.MsgID);
            Debug.LogError("客户端开始匹配");
            GameLog.AddLog("客户端开始匹配");
        }

        /// <summary>
        /// 匹配请求下行
        /// </summary>
        private static void OnCMsgLoginRoomResponse(EventW e)
        {
            MsgS2CEventW<roommessage.CMsgLoginRoomResponse> evt = e as MsgS2CEventW<roommessage.CMsgLoginRoomResponse>;
            // A non-negative Result counts as a successful match request, and the only effect is
            // the XingyunFightingMatch event.
            if(evt.MsgBody.Result >= 0)
            {
                Debug.LogError("服务器匹配回复成功");

                EventManager.Ins.dispatchEvent(new EventW(EventManager.XingyunFightingMatch));
            }
            else
            {
                //在这里判断匹配失败，并通过qid获取匹配失败的原因，在此进行弹窗提示
                Dictionary<int, DBNotifyVO> keyVo = DBTableMgr.Ins.DBNotifyVODic;
                // On failure the negative Result is turned into text and compared with every
                // notify row's qid; each matching row opens a tips window with its qcontent. For
                // example, Result -3 matches a row whose qid is "-3". If no row matches, nothing
                // is shown.
                foreach (KeyValuePair<int, DBNotifyVO> item in keyVo)
                {
                    if (evt.MsgBody.Result.ToString() == item.Value.qid)
                    {
                        UIManager.Ins.Open(UIKeys.TipsUI, item.Value.qcontent);
                    }
                }

            }
        }

        /// <summary>
        /// 客户端匹配请求取消上行
        /// </summary>
        public void OnCMsg8BallLeaveMatchRequest()
        {
            roommessage.CMsg8BallLeaveMatchRequest msg = new roommessage.CMsg8BallLeaveMatchRequest();
            // Maps the stored room type to the enum the server expects: 1 to 4 become the
            // eight-ball levels LV1 to LV4, and 5 to 8 become the LUCKY28 levels LV1 to LV4. Any
            // other value leaves roomtype unset on the message before it is sent.
            switch (PlayerData.Ins.RoomType)
            {
                case 1:
                    msg.roomtype = resourcemessage.enRoomType.RT_8BALL_1V1_LV1;
                    break;
                case 2:
                    msg.roomtype = resourcemessage.enRoomType.RT_8BALL_1V1_LV2;
                    break;
                case 3:
                    msg.roomtype = resourcemessage.enRoomType.RT_8BALL_1V1_LV3;
                    break;
                case 4:
                    msg.roomtype = resourcemessage.enRoomType.RT_8BALL_1V1_LV4;
                    break;
                case 5:
                    msg.roomtype = resourcemessage.enRoomType.RT_LUCKY28_LV1;
                    break;
                case 6:
                    msg.roomtype = resourcemessage.enRoomType.RT_LUCKY28_LV2;
                    break;
                case 7:
                    msg.roomtype = resourcemessage.enRoomType.RT_LUCKY28_LV3;
                    break;
                case 8:
                    msg.roomtype = resourcemessage.enRoomType.RT_LUCKY28_LV4;
                    break;
            }
            _socket.SendMsg(msg, (uint)roommessage.CMsg8BallLeaveMatchRequest.Msg.MsgID);
            Debug.LogError("离开匹配请求");
        }
        /// <summary>
        /// 客户端匹配请求取消下行
        /// </summary>
        private void OnCMsg8BallLeaveMatchResponse(EventW e)
        {
            MsgS2CEventW<roommessage.CMsg8BallLeaveMatchResponse> evt = e as MsgS2CEventW<roommessage.CMsg8BallLeaveMatchResponse>;
            // A non-negative result shows the success tip and a negative one shows the failure
            // tip; neither path changes PlayerData or dispatches an event.
            if (evt.MsgBody.result >= 0)
            {
                UIManager.Ins.Open(UIKeys.TipsUI, "离开匹配队列成功");
            }
            else
            {
                UIManager.Ins.Open(UIKeys.TipsUI, "离开匹配队列失败");
            }
        }
        /// <summary>
        /// 网关转房间回答，收到后接入房间
        /// </summary>
        private void OnCMsgGoRoomResponse(EventW e)
        {
            MsgS2CEventW<roommessage.CMsgGoRoomResponse> evt = e as MsgS2CEventW<roommessage.CMsgGoRoomResponse>;
            
            if (evt != null)
            {
                // The room ID, the room server ID and the FE_ROOMSERVER target are written to
                // ServerConnectDb before the join request further down is sent.
                ServerConnectDb.RoomID = evt.MsgBody.RoomID;

                ServerConnectDb.DstID = evt.MsgBody.RoomServerID;

                ServerConnectDb.DstFE = (int)message.enMessageFE.FE_ROOMSERVER;

                Debug.LogError("跳转房间信息设置,房间id:" + evt.MsgBody.RoomID + "_房间服务器ID:" + evt.MsgBody.RoomServerID+"_房间类型:13");
            }
            // The join request goes out only when the server's RoomType equals the type this
            // client asked for. For eight-ball types 1 to 4, it is skipped once while
            // EightMainUI.isFightResult is set, and clearing the flag lets the next matching
            // go-room reply join.
            if ((int)evt.MsgBody.RoomType == PlayerData.Ins.RoomType)
            {
                if (PlayerData.Ins.RoomType == 1 || PlayerData.Ins.RoomType == 2 || PlayerData.Ins.RoomType == 3 ||
                    PlayerData.Ins.RoomType == 4)
                {
                    if (!EightMainUI.isFightResult)
                    {
                        OnCMsgJoinGameRequest();
                    }
                    else
                    {
                        EightMainUI.isFightResult = false;
                    }
                }
                else
                {
                    // Types outside 1 to 4 join without looking at isFightResult.
                    OnCMsgJoinGameRequest();
                }
            }
        }

        /// <summary>
        /// 客户端加入房间请求上行
        /// </summary>
        public void OnCMsgJoinGameRequest()
        {
            // No fields are set on the join message; it is sent from the go-room handler, and it
            // is public so other callers can send it too.
            roommessage.CMsgJoinGameRequest msg = new roommessage.CMsgJoinGameRequest();
            _socket.SendMsg(msg, (uint)roommessage.CMsgJoinGameRequest.Msg.MsgID);
            Debug.LogError("客户端进入房间请求");
        }
        /// <summary>
        /// 加入房间请求下行
        /// </summary>
        private void onCMsgJoinGameResponse(EventW e)
        {
            MsgS2CEventW<roommessage.CMsgJoinGameResponse> evt = e as MsgS2CEventW<roommessage.CMsgJoinGameResponse>;
            // Success needs both a successful cast and a non-negative Result. The branch then
            // follows the room type reported by the server, not PlayerData.RoomType, and types in
            // neither group do nothing.
            if (evt != null && evt.MsgBody.Result >= 0)
            {

                if (evt.MsgBody.RoomType == resourcemessage.enRoomType.RT_LUCKY28_LV1 || evt.MsgBody.RoomType == resourcemessage.enRoomType.RT_LUCKY28_LV2 ||
                    evt.MsgBody.RoomType == resourcemessage.enRoomType.RT_LUCKY28_LV3 || evt.MsgBody.RoomType == resourcemessage.enRoomType.RT_LUCKY28_LV4)
                {//如果收到的房间类型是幸运28，将进入房间成功的人赋值给幸运28的缓存数据
                    // For LUCKY28 rooms the whole role list replaces the cached player list, and
                    // LuckPlayerSort is called on it before the success event fires.
                    XingyunsaichangUIDB.Ins.Playerlist = evt.MsgBody.RoleInfos;

                    XingyunsaichangUIDB.Ins.LuckPlayerSort();
                    Debug.LogError("进入房间下行成功进入28");
                    EventManager.Ins.dispatchEvent(new EventW(EventManager.XingyunFightingSucceed));

                }
                else if (evt.MsgBody.RoomType == resourcemessage.enRoomType.RT_8BALL_1V1_LV1 || evt.MsgBody.RoomType == resourcemessage.enRoomType.RT_8BALL_1V1_LV2 ||
                    evt.MsgBody.RoomType == resourcemessage.enRoomType.RT_8BALL_1V1_LV3 || evt.MsgBody.RoomType == resourcemessage.enRoomType.RT_8BALL_1V1_LV4)
                {//如果收到的房间类型是8球，将进入房间成功的人赋值给8球的缓存数据
                    // For eight-ball rooms every role other than the local one is copied into the
                    // Enemy fields. With two players that is the single opponent; with more, the
                    // last non-local entry is kept. MatchingSucceed is dispatched even when the
                    // list holds only the local player.
                    for (int i = 0; i < evt.MsgBody.RoleInfos.Count; i++)
                    {

                        if (evt.MsgBody.RoleInfos[i].RoleID == PlayerData.Ins.RoleID)
                        {
                            continue;
                        }
                        PlayerData.Ins.EnemyName = evt.MsgBody.RoleInfos[i].Name;
                        PlayerData.Ins.EnemyHead = evt.MsgBody.RoleInfos[i].HeadID;
                        PlayerData.Ins.EnemyRoleId = evt.MsgBody.RoleInfos[i].RoleID;
                        Debug.LogError("进入房间下行成功,对手名称" + evt.MsgBody.RoleInfos[i].Name + "对手头像ID" + evt.MsgBody.RoleInfos[i].HeadID);
                    }
                    EventManager.Ins.dispatchEvent(new EventW(EventManager.MatchingSucceed));

                }

            }
            else
            {
                // A negative Result is only logged, so no event reaches the UI.
                Debug.LogError("进入房间下行不失败,错误码" + evt.MsgBody.Result);
            }
        }

        /// <summary>
        /// 开始新一回合上行   8球
        /// </summary>
        public void OnCMsg8BallStartGameRequest()
        {
            // No fields are set; the turn decisions arrive later through the round-start reply.
            roommessage.CMsg8BallStartGameRequest msg = new roommessage.CMsg8BallStartGameRequest();
            _socket.SendMsg(msg, (uint)roommessage.CMsg8BallStartGameRequest.Msg.MsgID);
            Debug.LogError("切图完成,8球比赛开始上行");
            GameLog.AddLog("切图完成,8球比赛开始上行");
        }

        /// <summary>
        /// 开始新一回合下行
        /// </summary>
        private void OnCMsg8BallRoundStartResponse(EventW e)
        {
            MsgS2CEventW<roommessage.CMsg8BallRoundStartResponse> evt = e as MsgS2CEventW<roommessage.CMsg8BallRoundStartResponse>;

            Debug.LogError("上局结果" + evt.MsgBody.LastResult);

            // Only selfstatus 0 and 1 are handled, and any other value dispatches no event.
            switch (evt.MsgBody.selfstatus)
            {
                case 0://自己回合

                    EventW eventw = new EventW(EventManager.EightBallMyTurn);

                    // Only the own-turn event carries data: LastResult as a string in Obj, so 2
                    // arrives as "2".
                    eventw.Obj = evt.MsgBody.LastResult + "";

                    EventManager.Ins.dispatchEvent(EventManager.EightBallMyTurn, eventw);

                    Debug.LogError("自己回合");
                    GameLog.AddLog("自己回合");
                    break;
                case 1://对手回合
                    EventManager.Ins.dispatchEvent(new EventW(EventManager.EightBallNoMyTurn));
                    Debug.LogError("对手回合");
                    GameLog.AddLog("对手回合");

                    break;
            }
        }

        /// <summary>
        /// 出手方击球参数上行
        /// </summary>
        public void OnCMsg8BallKickInfoRequest(float angle, float power, float angleX, float angleY)
        {
            // Kick parameters are sent only when PlayerData marks this client as the shooter and
            // the fight type is Player; otherwise the call does nothing.
            if(PlayerData.Ins.IsShot && PlayerData.Ins.Type == PlayerData.FightType.Player)
            {
                roommessage.CMsg8BallKickInfoRequest msg = new roommessage.CMsg8BallKickInfoRequest();
                msg.kickinfo = new resourcemessage.PBKickBallInfo();
                // Each float goes through Define.GetFloat2int with the second argument 5, the same
                // argument this class uses for every value it converts, so the kick travels as
                // four ints.
                msg.kickinfo.angle = Define.GetFloat2int(angle, 5);
                msg.kickinfo.power = Define.GetFloat2int(power, 5);
                msg.kickinfo.kickpointX = Define.GetFloat2int(angleX, 5);
                msg.kickinfo.kickpointY = Define.GetFloat2int(angleY, 5);

                _socket.SendMsg(msg, (uint)roommessage.CMsg8BallKickInfoRequest.Msg.MsgID);

                Debug.LogError("出手方击球参数上行");
                GameLog.AddLog("出手方击球参数上行");
            }
            
        }

        /// <summary>
        /// 广播出手方击球属性
        /// </summary>
        private void OnCMsg8BallKickInfoResponse(EventW e)
        {
            MsgS2CEventW<roommessage.CMsg8BallKickInfoResponse> evt = e as MsgS2CEventW<roommessage.CMsg8BallKickInfoResponse>;

            EventW eventw = new EventW(EventManager.EightKickBall);

            // The broadcast kickinfo is passed on as Obj exactly as received, still in its int
            // form, for listeners of EightKickBall.
            eventw.Obj = evt.MsgBody.kickinfo;

            EventManager.Ins.dispatchEvent(EventManager.EightKickBall, eventw);

            Debug.LogError("广播出手方击球属性");
            GameLog.AddLog("广播出手方击球属性");
        }

        /// <summary>
        /// 出手方一回合结束上行
        /// </summary>
        public void OnCMsg8BallPositionRequest(List<BallController> balls)
        {
            roommessage.CMsg8BallPositionRequest msg = new roommessage.CMsg8BallPositionRequest();
            msg.balllist = new resourcemessage.PBBalls();
            
            // Each ball becomes one PBSingleBall with int-converted X and Y, a pocket flag and its
            // BallNum, added in list order. An empty list sends an empty ball list.
            for (int i = 0; i < balls.Count; i++)
            {
                resourcemessage.PBSingleBall bal = new resourcemessage.PBSingleBall();
                bal.PositionX = Define.GetFloat2int(balls[i].position.x, 5);
                bal.PositionY = Define.GetFloat2int(balls[i].position.y, 5);
                // The shooter keeps the truncated values it sends, so both tables go on from the
                // same positions.
                balls[i].position = new Vector2(Define.GetInt2Float(bal.PositionX, 5), Define.GetInt2Float(bal.PositionY, 5));
                // IsPocket is 1 for balls in the DownTable or In_Pocket state, and 0 for every
                // other state.
                bal.IsPocket = 0;
                if (balls[i].State == Define.BallState.DownTable || balls[i].State == Define.BallState.In_Pocket)
                {
                    bal.IsPocket = 1;
                }
                bal.BallType = balls[i].BallNum;
                msg.balllist.BallList.Add(bal);
            }
            Debug.LogError("出手方结束,发送所有球位置");
            GameLog.AddLog("出手方结束,发送所有球位置");
            // The send comes after the loop, so one message carries every ball and the local
            // positions have already been replaced by their converted values.
            _socket.SendMsg(msg, (uint)roommessage.CMsg8BallPositionRequest.Msg.MsgID);
        }

        private void OnCMsg8BallPositionResponse(EventW e)
        {
            MsgS2CEventW<roommessage.CMsg8BallPositionResponse> evt = e as MsgS2CEventW<roommessage.CMsg8BallPositionResponse>;
          
                EventW eventw = new EventW(EventManager.EightBallPosition);
                // The received ball list goes out unchanged as Obj, with positions still in int
                // form, so the opponent side can update its balls.
                eventw.Obj = evt.MsgBody.balllist;
                EventManager.Ins.dispatchEvent(EventManager.EightBallPosition, eventw);
                Debug.LogError("击球方击球后,对手回合准备更新自己球位置");
                GameLog.AddLog("击球方击球后,对手回合准备更新自己球位置");
            
        }

        /// <summary>
        /// 一回合结束上行(击球方回合结束)
        /// </summary>
        public void OnCMsg8BallRoundEndRequest(List<BallController> balls, int result = 4, List<resourcemessage.PB8BallGroup> ballGroup = null, long sucroleid = -1)
        {
            // Unlike the position request, this one leaves the local positions as they are and
            // sends no pocket flag; each ball carries only X, Y and BallType.
            roommessage.CMsg8BallRoundEndRequest msg = new roommessage.CMsg8BallRoundEndRequest();
            msg.balllist = new resourcemessage.PBBalls();
            msg.result = result;
            for (int i = 0; i < balls.Count; i++)
            {
                resourcemessage.PBSingleBall bal = new resourcemessage.PBSingleBall();
                bal.PositionX = Define.GetFloat2int(balls[i].position.x, 5);
                bal.PositionY = Define.GetFloat2int(balls[i].position.y, 5);
                bal.BallType = balls[i].BallNum;
                msg.balllist.BallList.Add(bal);
            }
            // sucroleid is copied only when result equals eBallResult_End. For any other result a
            // passed ID is dropped and the message keeps its default.
            if (result == (int)resourcemessage.eBallResult.eBallResult_End)
            {
                msg.sucroleid = sucroleid;
            }
            // A null ballGroup adds nothing; otherwise each group is appended in order.
            if (ballGroup != null)
            {
                for (int i = 0; i < ballGroup.Count; i++)
                {
                    msg.ballgroup.Add(ballGroup[i]);
                }
            }

            _socket.SendMsg(msg, (uint)roommessage.CMsg8BallRoundEndRequest.Msg.MsgID);
            // The log text lists result codes 0 to 3 and appends the value actually sent,
            // including the default 4 when callers pass none.
            Debug.LogError("eBallResult_Pot = 0;    // 进球__" +
                           "eBallResult_Unpot = 1;  // 未进球__" +
                           "eBallResult_Foul = 2;   // 犯规__" +
                           "eBallResult_End = 3;    // 比赛结束" + result);
            GameLog.AddLog("eBallResult_Pot = 0;    // 进球__" +
                           "eBallResult_Unpot = 1;  // 未进球__" +
                           "eBallResult_Foul = 2;   // 犯规__" +
                           "eBallResult_End = 3;    // 比赛结束" + result);
        }

        /// <summary>
        /// 比赛结束下行
        /// </summary>
        private void OnCMsg8BallEndGameResponse(EventW e)
        {
            MsgS2CEventW<roommessage.CMsg8BallEndGameResponse> evt = e as MsgS2CEventW<roommessage.CMsg8BallEndGameResponse>;

            // First pass over the results: the local role's betgold goes to WinGold, and Win
            // records whether its result equals Win; any other role's betgold goes to LoseGold.
            // For example, a local win with betgold 100 against an opponent's 100 gives WinGold
            // 100, Win true and LoseGold 100.
            for (int i = 0; i < evt.MsgBody.result.Count; i++)
            {
                if (evt.MsgBody.result[i].result == (int)Define.GameResult.Win)
                {

                    if (evt.MsgBody.result[i].roleid == PlayerData.Ins.RoleID)
                    {
                       
                        PlayerData.Ins.WinGold = evt.MsgBody.result[i].betgold;
                        PlayerData.Ins.Win = true;

                        Debug.LogError("胜利获得金币" + PlayerData.Ins.WinGold);
                        GameLog.AddLog("胜利获得金币" + PlayerData.Ins.WinGold);
                    }
                    else
                    {

                        PlayerData.Ins.LoseGold = evt.MsgBody.result[i].betgold;
                    }
                }
                else
                {
                    if (evt.MsgBody.result[i].roleid == PlayerData.Ins.RoleID)
                    {
                        
                        // On a loss the local betgold is still stored in WinGold, and Win false is
                        // what tells the two cases apart.
                        PlayerData.Ins.WinGold = evt.MsgBody.result[i].betgold;
                        PlayerData.Ins.Win = false;

                        Debug.LogError("失败");
                        GameLog.AddLog("失败");
                    }
                    else
                    {

                        PlayerData.Ins.LoseGold = evt.MsgBody.result[i].betgold;
                    }
                }
            }


            // The second pass dispatches only after every PlayerData field is set, so EightBallWin
            // and EightBallLose listeners read final values; it also writes LoseGold again for
            // other roles.
            for (int i = 0; i < evt.MsgBody.result.Count; i++)
            {
                if (evt.MsgBody.result[i].result == (int)Define.GameResult.Win)
                {

                    if (evt.MsgBody.result[i].roleid == PlayerData.Ins.RoleID)
                    {

                        EventManager.Ins.dispatchEvent(new EventW(EventManager.EightBallWin));

                    }
                    else
                    {

                        PlayerData.Ins.LoseGold = evt.MsgBody.result[i].betgold;
                    }
                }
                else
                {
                    if (evt.MsgBody.result[i].roleid == PlayerData.Ins.RoleID)
                    {
                        EventManager.Ins.dispatchEvent(new EventW(EventManager.EightBallLose));
                    }
                    else
                    {
                        
                        PlayerData.Ins.LoseGold = evt.MsgBody.result[i].betgold;
                    }
                }
            }
        }
    }
}
