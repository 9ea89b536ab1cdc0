/*
 * Plays Lucky 28 against a test server, both through the UI and below it. Each Lucky28Tests test
 * logs in its own account, waits on UI text with Until, clicks through tier choice, matching,
 * stakes and leaving, and checks labels, sprites and the seat data in XingyunsaichangUIDB. After
 * each such test, Dispose runs the host a further 5.5 s so the table's delayed reset lands before
 * the next scene. Lucky28RuleTests works without a host: it sorts seats, reads the shot request
 * from a direct server stream frame by frame, and feeds the end reply into SocketMgr's private
 * dispatch by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Assets.Script.SystemQ.Socket.regMsg;
using Assets.Script.SystemQ.Socket.worker;
using Assets.Scripts.DB;
using message;
using ProtoBuf;
using resourcemessage;
using roommessage;
using UnityEngine;
using UnityEngine.UI;
using wing.net.msg;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and calls Dispose after it, so each test gets its
    /// own host.
    /// </summary>
    public class Lucky28Tests : IDisposable
    {
        /// <summary>
        /// Prefix for paths under the table panel's clone; child names are appended to it.
        /// </summary>
        private const string Table = "UIRoot/XingyunsaichangUI(Clone)/";
        private Host _host;

        /// <summary>The table's reset is due 5 s after it was left: it runs here, not in the next test's scene.</summary>
        public void Dispose()
        {
            // 5.5 s gives the 5 s reset half a second of margin.
            _host.Run(5.5f);
        }

        private void Lobby(string account)
        {
            // The manager is cleared before logging in so the wait below can only succeed on the
            // new host's UIRoot.
            UIManager.Ins.Clear();
            _host = Server.LoggedIn(account);
            // Waits until UIManager's UIRoot is this host's own UIRoot object, so panels open in
            // this scene and not in an earlier one.
            Server.Until(_host, () => UIManager.Ins.UIRoot != null && UIManager.Ins.UIRoot.gameObject == _host.Find("UIRoot"));
            _host.Run(0.2f);
        }

        private void Until(Func<bool> done, float seconds)
        {
            // The deadline is wall-clock time while the host is advanced 0.05 s at a time; the
            // final Assert fails the test if the condition never held, e.g. within 2 s for the
            // tier counts.
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            while (!done() && DateTime.UtcNow < end) _host.Run(0.05f);
            Assert.True(done());
        }

        /// <summary>
        /// A missing object gives null rather than throwing, so Until conditions simply stay false
        /// while a panel is still loading.
        /// </summary>
        private string Txt(string key) { GameObject go = _host.Find(key); return go == null ? null : go.GetComponent<Text>().text; }
        private string Sprite(string path) { Sprite s = _host.Find(path).GetComponent<Image>().sprite; return s == null ? null : s.name; }
        /// <summary>
        /// activeInHierarchy makes a child under a hidden parent count as not shown.
        /// </summary>
        private bool Shown(string path) { GameObject go = _host.Find(path); return go != null && go.activeInHierarchy; }
        private void Click(string path) { _host.Command("click " + path); }

        [Fact]
        public void TiersRefuseShortGoldAndTheShortcutWaitsWithACountdownUntilCancelled()
        {
            Lobby("l28wait");
            Click("luck28Btn");
            Until(() => Txt("putongnumber") == "10", 2);
            // The four tiers, in order, show 10, 0, 0 and 0.
            Assert.Equal(new[] { "10", "0", "0", "0" }, new[] { Txt("putongnumber"), Txt("gaojinumber"), Txt("dashinumber"), Txt("zongshinumber") });
            Click("zongshi");
            Until(() => Txt("tipsTxt") == "金币不足，无法进入该幸运28房间", 3);
            // The refused tier must not start matching.
            Assert.False(Shown("UIRoot/PickUI(Clone)"));

            // 10000 gold: the highest tier whose first stake it meets is tier 2, room type 6.
            Click("kuaijie");
            Until(() => Txt("UIRoot/PickUI(Clone)/countdown") == "40", 3);
            Assert.Equal(6, PlayerData.Ins.RoomType);
            // roll1's y must change over 0.2 s, which shows the rolling animation is running.
            RectTransform head = (RectTransform)_host.Find("UIRoot/PickUI(Clone)/rolleffect/roll1").transform;
            float y = head.anchoredPosition.y;
            _host.Run(0.2f);
            Assert.NotEqual(y, head.anchoredPosition.y);
            Click("closematch");
            Until(() => Txt("tipsTxt") == "离开匹配队列成功", 3);
            Assert.False(Shown("UIRoot/PickUI(Clone)"));
            // Past the wait for other clients: the seat was given back, so no room comes.
            _host.Run(3.5f);
            Assert.False(Shown("UIRoot/XingyunsaichangUI(Clone)"));
            Click("modeSelectBack");
            Assert.False(Shown("UIRoot/XingyunnanduUI(Clone)"));
        }

        [Fact]
        public void TablePlaysAStakeAndAGiveUpToTheEndAndAPlayerOutOfGoldCannotContinue()
        {
            Lobby("l28table");
            Click("luck28Btn");
            Click("gaoji");
            // Matched, prepared, started: the second pass of the first turn shows the round and my bar.
            Until(() => Txt("lunshu") == "第1/3轮" && Shown(Table + "anliuguadian"), 15);
            Assert.Equal(PlayerData.Ins.PlayerName, Txt("Myname"));
            Assert.NotEmpty(Txt("leftname"));
            Assert.NotEmpty(Txt("rightname"));
            // The countdown reads 14 when the first turn's bar appears.
            Assert.Equal("14", Txt("daojishiText"));
            // Seat 1 is the local player; its first ball sprite is named after the ball's number.
            Assert.Equal(XingyunsaichangUIDB.Ins.XingyunPlayer[1].PlayerBallList[0].ToString(), Sprite(Table + "shangqiudongbaizhong"));

            // No ball is greyed and does nothing in round 1.
            Assert.Equal(Color.gray, _host.Find("UI_anluilan").GetComponent<Image>().color);
            // In round 1 clicking the greyed ball leaves my bar shown.
            Click("UI_anluilan");
            Assert.True(Shown(Table + "anliuguadian"));

            Click("UI_anluihuang");
            // The stake options show 30000 in wudang.
            Assert.Equal("30000", Txt("wudang"));
            Click("UI_anluihuang3000");
            Assert.False(Shown(Table + "ui-zhujuetuxiang"));
            // After choosing UI_anluihuang3000 the ui-zhujuetuxiang image hides and LvText reads
            // 30000.
            Assert.Equal("30000", Txt("LvText"));
            Click("ui-anniulv");
            // The stake takes all 10000 gold; the dealt ball flies to my row and its points show.
            Until(() => Txt("Mymoney") == "0", 3);
            // After the deal the seat holds two balls; Mydianshu shows only the new ball's points
            // and Mydianshuzong the sum, so balls 5 and 9 would show 9 and a total of 14.
            List<int> mine = XingyunsaichangUIDB.Ins.XingyunPlayer[1].PlayerBallList;
            Assert.Equal(2, mine.Count);
            Assert.Equal(mine[1] + "点", Txt("Mydianshu"));
            Assert.Equal("总点数：" + (mine[0] + mine[1]) + "点", Txt("Mydianshuzong"));
            // The dealt ball's object is named after its number and must come to rest at (-560,
            // -320).
            Until(() => _host.Find(Table + "shangqiudong" + mine[1]).transform.localPosition == new Vector3(-560, -320), 3);

            Until(() => Shown(Table + "anliuguadian") && Txt("lunshu") == "第2/3轮", 8);
            Click("ui-anniuhong");
            // Giving up swaps my icon to the ui-fangqi sprite.
            Assert.Equal("ui-fangqi", Sprite(Table + "Myicon/MyGiveupOrBlast"));
            Until(() => Shown(Table + "VictoryEffect"), 15);
            // One of the two other seats must show the win sprite.
            Assert.Contains("ui-shengliwenzi", new[] { Sprite(Table + "Lefticon/leftfangqi"), Sprite(Table + "righticon/rightfangqi") });
            // The winner's "+N" shows with its clip.
            Assert.Contains(new[] { "zuoaddgoldtext", "youaddgoldtext" }, k => Shown(k) && Txt(k).StartsWith("+"));
            // A Goldfei clone must appear under wangjiaoxingxi.
            Assert.Contains(_host.Find(Table + "wangjiaoxingxi").GetComponentsInChildren<Transform>(), t => t.name == "Goldfei(Clone)");

            // The settlement goes out 7 s later; before the next game the server finds no gold.
            Until(() => Txt("tipsTxt") == "金币不足，无法在该幸运28房间继续游戏", 10);
            Assert.False(Shown("UIRoot/XingyunsaichangUI(Clone)"));
            Assert.True(Shown("UIRoot/XingyunnanduUI(Clone)"));
            // The lost stake leaves exactly 0 gold.
            Assert.Equal(0, PlayerData.Ins.Gold);
            Click("modeSelectBack");
        }

        [Fact]
        public void FollowingARaisedStakeSendsTheStakeTheLabelsShowAndALowerTierIsRefused()
        {
            Lobby("l28follow");
            // A second client takes the first seat of a tier-2 room and raises to the top stake.
            Rival rival = new Rival("l28raise");
            // Room type 6 is the room of the second tier, gaoji, so the local client is matched
            // into the rival's room.
            rival.Send(new CMsgLoginRoomRequest { RoomType = 6 });
            rival.Next<CMsgLoginRoomResponse>();
            Click("luck28Btn");
            Click("gaoji");
            Until(() => Shown("UIRoot/PickUI(Clone)"), 3);
            rival.Next<CMsgGoRoomResponse>(true);
            rival.Send(new CMsgJoinGameRequest());
            Until(() => Txt("lunshu") == "第1/3轮", 15);
            // The rival waits for its turn to shoot and then raises to Shot5.
            rival.Next<CMsgLucky28ShotRoleResponse>(true);
            rival.Send(new CMsgLucky28ShotRequest { shottype = eLucky28ShotType.eLucky28ShotType_Yes, bettype = eLucky28BetType.eLucky28BetType_Shot5 });

            // The test waits until my bar shows the rival's raised stake of 30000.
            Until(() => Shown(Table + "anliuguadian") && Txt("LvText") == "30000", 10);
            Click("UI_anluihuang");
            Click("UI_anluihuang300");
            // Picking the 300 option does not lower the label below the raised stake.
            Assert.Equal("30000", Txt("LvText"));
            int before = Debug.Lines.Count;
            Click("ui-anniulv");
            // The logged send must carry bettype Shot5: following sends the raised stake, not the
            // option clicked.
            Assert.Contains(Debug.Lines.GetRange(before, Debug.Lines.Count - before), l => l.Contains("SendMessage") && l.Contains("CMsgLucky28ShotRequest") && l.Contains("bettype{eLucky28BetType_Shot5:5"));
            // The rival leaves and the local client backs out through the confirm dialog and the
            // mode screen, so the server holds no seat for later tests.
            rival.Send(new CMsgLeaveRoomRequest());
            Click("ui_fanhui");
            Click("queding");
            Click("modeSelectBack");
        }

        [Fact]
        public void PointLevelTiersReachTheTableAndItsBackButtonLeavesTheRoom()
        {
            Lobby("l28point");
            // The point-level panel is opened by host command, not by a lobby button.
            _host.Command("open Luck28PointUI");
            Assert.True(Shown("UIRoot/28PointLevelUI(Clone)"));
            Assert.Equal("10", Txt("putongnumber"));
            Click("putong");
            Until(() => Txt("Myname") == PlayerData.Ins.PlayerName, 6);
            // The first tier's table shows a base stake of 300.
            Assert.Equal("底注300", Txt("duzhushu"));
            Click("ui_fanhui");
            // The back button first asks to confirm with tuichuxuanze; queding then leaves the
            // room.
            Assert.True(Shown("tuichuxuanze"));
            Click("queding");
            Assert.False(Shown("UIRoot/XingyunsaichangUI(Clone)"));
            Assert.True(Shown("UIRoot/XingyunnanduUI(Clone)"));
            Click("modeSelectBack");
        }
    }

    /// <summary>
    /// There is no host here; state lives in the PlayerData and XingyunsaichangUIDB singletons,
    /// which later tests also read.
    /// </summary>
    public class Lucky28RuleTests
    {
        /// <summary>
        /// Every field derives from the id, so id 7 gives name r7, head 7 and 700 gold.
        /// </summary>
        private static PBRoleInfo Role(long id) { return new PBRoleInfo { RoleID = id, Name = "r" + id, HeadID = (int)id, Gold = id * 100 }; }

        [Fact]
        public void SortSeatsTheLocalPlayerInTheMiddleWhereverTheServerListsHim()
        {
            PlayerData.Ins.RoleID = 7;
            // Each rotation of the server list must give the same seats: the local player 7 in
            // seat 1, the one after him in the list (wrapping) in seat 2, the one before him in
            // seat 0; for 8, 9, 7 that is 9, 7, 8.
            foreach (long[] order in new[] { new long[] { 7, 8, 9 }, new long[] { 9, 7, 8 }, new long[] { 8, 9, 7 } })
            {
                XingyunsaichangUIDB.Ins.Playerlist = new List<PBRoleInfo> { Role(order[0]), Role(order[1]), Role(order[2]) };
                XingyunsaichangUIDB.Ins.LuckPlayerSort();
                Dictionary<int, XIngyunplayer> seats = XingyunsaichangUIDB.Ins.XingyunPlayer;
                Assert.Equal(new long[] { 9, 7, 8 }, new[] { seats[0].Timeid, seats[1].Timeid, seats[2].Timeid });
                // Each seat's SeatState equals its seat index.
                Assert.Equal(new[] { 0, 1, 2 }, new[] { seats[0].SeatState, seats[1].SeatState, seats[2].SeatState });
                Assert.Equal("r7", seats[1].PlayerName);
                Assert.Equal(7, seats[1].HeadID);
                Assert.Equal(700, seats[1].PlayerGold);
            }
        }

        /// <summary>The next frame the client sends with the message id, its body decoded.</summary>
        private static T Sent<T>(Stream server, int id)
        {
            while (true)
            {
                // A frame opens with its total length in 2 bytes, those 2 bytes included; bytes
                // 4-5 give the head length, the head starts at byte 6, and the 2 bytes after it
                // give the body length, with the body following, so a 10-byte head puts the body
                // length at byte 16 and the body at byte 18.
                byte[] frame = new byte[2];
                server.Read(frame, 0, 2);
                // Array.Resize keeps the two length bytes already read, so filling resumes at
                // offset 2.
                Array.Resize(ref frame, BitConverter.ToUInt16(frame, 0));
                // Stream.Read may return fewer bytes than asked for, so reading loops until the
                // frame is full.
                for (int n = 2; n < frame.Length;) n += server.Read(frame, n, frame.Length - n);
                int headLen = BitConverter.ToUInt16(frame, 4);
                CMessageHead head = Serializer.Deserialize<CMessageHead>(new MemoryStream(frame, 6, headLen));
                // Frames with other ids are read and dropped; the first frame that matches is
                // returned.
                if (head.MessageID == id)
                {
                    return Serializer.Deserialize<T>(new MemoryStream(frame, 8 + headLen, BitConverter.ToUInt16(frame, 6 + headLen)));
                }
            }
        }

        [Fact]
        public void ShotRequestsTheStakeTierWhoseQbetgoldMatchesAndNoneForOtherStakes()
        {
            SocketMgr socket = SocketMgr.GetInstance();
            try
            {
                // The server side of the socket the client writes to, read directly by Sent.
                Stream server = Server.Direct();
                int id = (int)CMsgLucky28ShotRequest.Msg.MsgID;
                XingyunsaichangUIDB.Ins.LuckType = 1;
                // With LuckType 1 a 900 stake must map to Shot3; across these calls a first
                // argument of 2 gives Yes, 3 gives No and 1 gives GiveUp.
                LoginMsgMgr.Ins.GetCMsgLucky28ShotRequest(2, 900);
                CMsgLucky28ShotRequest shot = Sent<CMsgLucky28ShotRequest>(server, id);
                Assert.Equal(eLucky28ShotType.eLucky28ShotType_Yes, shot.shottype);
                Assert.Equal(eLucky28BetType.eLucky28BetType_Shot3, shot.bettype);
                XingyunsaichangUIDB.Ins.LuckType = 2;
                LoginMsgMgr.Ins.GetCMsgLucky28ShotRequest(3, 30000);
                shot = Sent<CMsgLucky28ShotRequest>(server, id);
                Assert.Equal(eLucky28ShotType.eLucky28ShotType_No, shot.shottype);
                Assert.Equal(eLucky28BetType.eLucky28BetType_Shot5, shot.bettype);
                // With LuckType still 2, a 900 stake matches no tier and the bet type is None.
                LoginMsgMgr.Ins.GetCMsgLucky28ShotRequest(1, 900);
                shot = Sent<CMsgLucky28ShotRequest>(server, id);
                Assert.Equal(eLucky28ShotType.eLucky28ShotType_GiveUp, shot.shottype);
                Assert.Equal(eLucky28BetType.eLucky28BetType_None, shot.bettype);
            }
            finally
            {
                // The shared socket is closed even when an assert fails, so later tests don't
                // inherit the connection.
                socket.Disconnect();
            }
        }

        [Fact]
        public void EndMarksOnlyResultZeroAsTheWinnerAndTakesEachSeatsGoldAndBalls()
        {
            PlayerData.Ins.RoleID = 7;
            XingyunsaichangUIDB.Ins.Playerlist = new List<PBRoleInfo> { Role(7), Role(8), Role(9) };
            // The sort seats 9, 7 and 8 in seats 0, 1 and 2, as in the test above.
            XingyunsaichangUIDB.Ins.LuckPlayerSort();
            XingyunsaichangUIDB.Ins.Gamevictory = false;
            // The last game's winner.
            XingyunsaichangUIDB.Ins.XingyunPlayer[2].Victoryfailure = true;
            CMsgLucky28EndResponse end = new CMsgLucky28EndResponse();
            foreach (long id in new long[] { 7, 8, 9 })
            {
                // Only 9 succeeds, with 1800 added; each total is id*10 and each ball list is the
                // id followed by 1.
                PBLuckey28EndGame r = new PBLuckey28EndGame
                {
                    roleid = id, addgold = id == 9 ? 1800 : 0, totalgold = id * 10,
                    result = id == 9 ? EGameResult.EGameResult_Succeed : EGameResult.EGameResult_Failure
                };
                r.balllist.AddRange(new[] { (int)id, 1 });
                end.results.Add(r);
            }
            _ = LoginMsgMgr.Ins; // registers the replies' handlers
            MemoryStream body = new MemoryStream();
            Serializer.Serialize(body, end);
            body.Position = 0;
            // The end reply goes through the same private RegMsgCore path as a socket message.
            typeof(SocketMgr).GetMethod("RegMsgCore", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(SocketMgr.GetInstance(), new object[] { (uint)CMsgLucky28EndResponse.Msg.MsgID, body });
            Dictionary<int, XIngyunplayer> seats = XingyunsaichangUIDB.Ins.XingyunPlayer;
            Assert.True(XingyunsaichangUIDB.Ins.Gamevictory);
            // Seat 0 (id 9) becomes the winner and seat 2's win from the last game is cleared.
            Assert.Equal(new[] { true, false, false }, new[] { seats[0].Victoryfailure, seats[1].Victoryfailure, seats[2].Victoryfailure });
            Assert.Equal(new long[] { 1800, 0, 0 }, new[] { seats[0].AddGold, seats[1].AddGold, seats[2].AddGold });
            // Each seat's gold is replaced by its totalgold: 90, 70 and 80 for seats 0, 1 and 2.
            Assert.Equal(new long[] { 90, 70, 80 }, new[] { seats[0].PlayerGold, seats[1].PlayerGold, seats[2].PlayerGold });
            Assert.Equal(new List<int> { 8, 1 }, seats[2].PlayerBallList);
        }
    }
}
