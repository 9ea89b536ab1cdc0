/*
 * Checks MainUpdate's eight-ball rules and the client's handling of the end-game reply without
 * starting the table. Each test gets a fresh inactive object carrying MainUpdate with only the UI,
 * pocketed-ball images and sixteen numbered balls the rules read, while PlayerData.Ins,
 * EventManager.Ins and the socket are shared across tests. Rule tests put a shot's facts on
 * PlayerData, call a private rule by reflection and read back IsFenQiu, ShotBall or the private
 * _CurRoundResult. The end-game test sends a reply from a game-server connection, polls the socket
 * and checks PlayerData's gold, win flag and the events raised.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Assets.Script.SystemQ.Socket.regMsg;
using Assets.Scripts.DB;
using Assets.Scripts.Net.socket.worker;
using resourcemessage;
using roommessage;
using UnityEngine;
using UnityEngine.UI;
using wing.eventw;
using Xunit;

namespace Game.Tests
{
    public class EightBallRulesTests
    {
        private readonly MainUpdate _table;
        private readonly GameObject _go = new GameObject("rules");

        /// <summary>A table script with the parts its rules touch, on an inactive object so it never starts.</summary>
        public EightBallRulesTests()
        {
            // Must precede the AddComponent calls: components added to an inactive object are not
            // awakened, so none of MainUpdate's own setup runs and each test supplies just what a
            // rule reads.
            _go.SetActive(false);
            _table = _go.AddComponent<MainUpdate>();
            _table.MainUI = _go.AddComponent<EightMainUI>();
            _table.MainUI.TurnMyTip = Part<Image>("tip").gameObject;
            _table.HBalls = _go.AddComponent<HitBalls>();
            _table.HBalls.LeftBalls = new List<Image>();
            _table.HBalls.RightBalls = new List<Image>();
            for (int i = 0; i < 7; i++)
            {
                _table.HBalls.LeftBalls.Add(Part<Image>("left"));
                _table.HBalls.RightBalls.Add(Part<Image>("right"));
            }
            _table.Balls = new List<BallController>();
            for (int n = 1; n <= 16; n++)
            {
                BallController b = Part<BallController>("ball");
                b.BallNum = n;
                _table.Balls.Add(b);
            }
            PlayerData.Ins.Init();
            PlayerData.Ins.Type = PlayerData.FightType.Player;
        }

        private T Part<T>(string name) where T : Component
        {
            GameObject part = new GameObject(name);
            // Parenting under the inactive _go makes each part inactive in the hierarchy, so its
            // component never starts either.
            part.transform.parent = _go.transform;
            return part.AddComponent<T>();
        }

        /// <summary>
        /// Invokes a private, parameterless rule of MainUpdate by name; the rules take their input
        /// from PlayerData.Ins and leave their verdict in PlayerData or the private
        /// _CurRoundResult.
        /// </summary>
        private void Call(string rule) { typeof(MainUpdate).GetMethod(rule, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_table, null); }

        /// <summary>The result code a rule gives a shot: break flag, groups (ShotBall 6 solids, 7 stripes, 0 none), first ball hit, balls potted.</summary>
        private int Result(string rule, int startFlag, int shotBall, int firstHit, params int[] potted)
        {
            PlayerData.Ins.BallStartFlag = startFlag;
            // IsFenQiu is derived from the group: none gives -1, solids (6) give 1 and any other
            // value 9, so stripes (7) give 9.
            PlayerData.Ins.IsFenQiu = shotBall == 0 ? -1 : shotBall == 6 ? 1 : 9;
            PlayerData.Ins.ShotBall = shotBall;
            PlayerData.Ins.FirstShotBall = firstHit;
            PlayerData.Ins.CurrentBalls = new List<int>(potted);
            Call(rule);
            return (int)typeof(MainUpdate).GetField("_CurRoundResult", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_table);
        }

        [Fact]
        public void TheFirstBallPottedInOpenPlayGivesTheGroups()
        {
            PlayerData.Ins.IsShot = true;
            Assert.Equal(-1, Groups(1, 10));   // not on the break
            Assert.Equal(-1, Groups(999, 3, 8)); // nor with the 8
            // 10 is the first ball potted, so IsFenQiu returns 10 and the shooter takes the
            // stripes: ShotBall 7 and Main_Balls 9 to 15.
            Assert.Equal(10, Groups(999, 10, 3));
            Assert.Equal(7, PlayerData.Ins.ShotBall);
            Assert.Equal(new List<int> { 9, 10, 11, 12, 13, 14, 15 }, PlayerData.Ins.Main_Balls);
            // The player who watched the shot takes the other group.
            PlayerData.Ins.Init();
            PlayerData.Ins.IsShot = false;
            Assert.Equal(3, Groups(999, 3));
            // Ball 3 gave the shooter the solids, so the watching player ends with the stripes
            // (ShotBall 7) and the solids 1 to 7 as Other_Balls.
            Assert.Equal(7, PlayerData.Ins.ShotBall);
            Assert.Equal(new List<int> { 1, 2, 3, 4, 5, 6, 7 }, PlayerData.Ins.Other_Balls);
            // The cue ball never decides: alone it leaves the table open, first it gives way to the next ball.
            PlayerData.Ins.Init();
            PlayerData.Ins.IsShot = true;
            Assert.Equal(-1, Groups(999, 16));
            Assert.Equal(3, Groups(999, 16, 3));
            Assert.Equal(6, PlayerData.Ins.ShotBall);
        }

        private int Groups(int startFlag, params int[] potted)
        {
            PlayerData.Ins.BallStartFlag = startFlag;
            PlayerData.Ins.CurrentBalls = new List<int>(potted);
            Call("IsDifColor");
            return PlayerData.Ins.IsFenQiu;
        }

        [Fact]
        public void ShotsGetTheirRoundResults()
        {
            // The break: the 8 loses (even with the cue ball), the cue ball fouls, a miss of every ball fouls.
            Assert.Equal(3, Result("StartEnterBall", 1, 0, 5, 16, 8));
            Assert.Equal(2, Result("StartEnterBall", 1, 0, 5, 16));
            // In these cases 0 comes with a fair shot that pots a ball of the shooter's (any
            // object ball while the table is open), 1 with a fair shot that pots none, 2 with a
            // foul, 3 with a loss and 4 with the win.
            Assert.Equal(0, Result("StartEnterBall", 1, 0, 5, 5));
            Assert.Equal(2, Result("UnEnterBall", 1, 0, 0));
            Assert.Equal(1, Result("UnEnterBall", 1, 0, 5));
            // Open table: any first contact is fair.
            Assert.Equal(1, Result("UnEnterBall", 999, 0, 12));
            // Groups set (solids): own ball first keeps the game going, another first fouls.
            Assert.Equal(1, Result("UnEnterBall", 999, 6, 3));
            Assert.Equal(2, Result("UnEnterBall", 999, 6, 12));
            // With solids, hitting 3 first and potting it gives 0 even though the opponent's 12
            // drops too; potting only the 12 gives 1, and hitting the 12 first fouls even when it
            // drops.
            Assert.Equal(0, Result("EnterBallDif", 999, 6, 3, 3, 12));
            Assert.Equal(1, Result("EnterBallDif", 999, 6, 3, 12));
            Assert.Equal(2, Result("EnterBallDif", 999, 6, 12, 12));
            Assert.Equal(2, Result("EnterBallDif", 999, 6, 3, 3, 16));
            Assert.Equal(3, Result("EnterBallDif", 999, 6, 8, 8, 16));
            // The 8 potted early loses; with every solid down and the 8 hit first it wins.
            Assert.Equal(3, Result("EnterBallDif", 999, 6, 8, 8));
            // Only the table's Balls change between the two calls, so the rule must judge the
            // solids cleared from their DownTable state, not from CurrentBalls.
            _table.Balls.ForEach(b => { if (b.BallNum < 8) b.State = Define.BallState.DownTable; });
            Assert.Equal(4, Result("EnterBallDif", 999, 6, 8, 8));
        }

        [Fact]
        public void TheEndGameReplySetsEachSidesGoldAndTellsWinOrLose()
        {
            SocketMgr socket = SocketMgr.GetInstance();
            var heard = new List<string>();
            ListenerW win = e => heard.Add("win"), lose = e => heard.Add("lose");
            EventManager.Ins.addEventListener(EventManager.EightBallWin, win);
            EventManager.Ins.addEventListener(EventManager.EightBallLose, lose);
            try
            {
                EightBallMsgMgr mgr = EightBallMsgMgr.Ins;
                GameServer.Conn server = new GameServer.Conn { Stream = Server.Direct() };
                PlayerData.Ins.RoleID = 7;
                // A loss of 1000 first, then a win, which is why the events are heard as lose then
                // win.
                foreach (long mine in new long[] { -1000, 1000 })
                {
                    CMsg8BallEndGameResponse end = new CMsg8BallEndGameResponse();
                    end.result.Add(new PB8BallEndResult { roleid = 7, betgold = mine, result = (int)(mine > 0 ? Define.GameResult.Win : Define.GameResult.Lose) });
                    end.result.Add(new PB8BallEndResult { roleid = 8, betgold = -mine, result = (int)(mine > 0 ? Define.GameResult.Lose : Define.GameResult.Win) });
                    GameServer.Hall.Send(server, (int)CMsg8BallEndGameResponse.Msg.MsgID, end);
                    // Gives the sent message time to arrive before Updata handles what the socket
                    // has received.
                    Thread.Sleep(200);
                    socket.Updata();
                    // WinGold takes this player's betgold even when negative: the loss leaves
                    // WinGold -1000 and LoseGold 1000.
                    Assert.Equal(mine, PlayerData.Ins.WinGold);
                    Assert.Equal(-mine, PlayerData.Ins.LoseGold);
                    Assert.Equal(mine > 0, PlayerData.Ins.Win);
                }
                Assert.Equal(new[] { "lose", "win" }, heard);
            }
            finally
            {
                // The event manager and socket outlive the test, so the listeners come off and the
                // socket disconnects even when an assert fails.
                EventManager.Ins.removeEventListener(EventManager.EightBallWin, win);
                EventManager.Ins.removeEventListener(EventManager.EightBallLose, lose);
                socket.Disconnect();
            }
        }
    }
}
