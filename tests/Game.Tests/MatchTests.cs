using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using Assets.Scripts.DB;
using Assets.Scripts.Net.socket.worker;
using message;
using ProtoBuf;
using resourcemessage;
using roommessage;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using wing.net.msg;
using Xunit;

namespace Game.Tests
{
    /// <summary>A second player straight on the stand-in server's socket, in SocketMgr's framing.</summary>
    public class Rival
    {
        private readonly GameServer.Conn _conn;
        public readonly long Id;

        public Rival(string account)
        {
            TcpClient tcp = new TcpClient("127.0.0.1", Server.Tcp) { ReceiveTimeout = 10000 };
            _conn = new GameServer.Conn { Stream = tcp.GetStream() };
            Send(new CMsgLoginHallRequest { Account = account, Password = "", Session = "" });
            Id = Next<CMsgLoginHallResponse>().RoleID;
        }

        private static int IdOf(Type t) { return (int)Enum.Parse(t.GetNestedType("Msg"), "MsgID"); }

        public void Send<T>(T msg) { GameServer.Hall.Send(_conn, IdOf(typeof(T)), msg); }

        /// <summary>The next message from the server, which must be a T (with skip, the next T).</summary>
        public T Next<T>(bool skip = false)
        {
            BinaryReader r = new BinaryReader(_conn.Stream);
            while (true)
            {
                byte[] frame = r.ReadBytes(r.ReadUInt16() - 2);
                int headLen = BitConverter.ToUInt16(frame, 2);
                int id = Serializer.Deserialize<CMessageHead>(new MemoryStream(frame, 4, headLen)).MessageID;
                if (skip && id != IdOf(typeof(T))) continue;
                Assert.Equal(IdOf(typeof(T)), id);
                return Serializer.Deserialize<T>(new MemoryStream(frame, 6 + headLen, BitConverter.ToUInt16(frame, 4 + headLen)));
            }
        }
    }

    public class MatchTests : IDisposable
    {
        private Host _host;

        /// <summary>A table left open takes its listeners off, as leaving it by its buttons does.</summary>
        public void Dispose()
        {
            MainUpdate table = UnityEngine.Object.FindObjectOfType<MainUpdate>();
            if (table) table.OnDestory();
        }

        private void Login(string account)
        {
            UIManager.Ins.Clear();
            _host = Server.LoggedIn(account);
            Server.Until(_host, () => UIManager.Ins.UIRoot != null && UIManager.Ins.UIRoot.gameObject == _host.Find("UIRoot"));
            _host.Run(0.2f);
        }

        private string Txt(string key) { return _host.Find(key).GetComponent<Text>().text; }
        private bool Shown(UIKeys key) { return UIManager.Ins.PanelList.ContainsKey(key) && UIManager.Ins.PanelList[key].activeSelf; }

        private void ToLevels()
        {
            _host.Command("click 8ballbtn");
            _host.Command("click submenu1v1");
        }

        /// <summary>The queued rival's side of a match with the host's player: sent to the room, joined.</summary>
        private void Seated(Rival rival, string name)
        {
            rival.Next<CMsgGoRoomResponse>();
            rival.Send(new CMsgJoinGameRequest());
            Assert.Equal(2, rival.Next<CMsgJoinGameResponse>().RoleInfos.Count);
            Server.Until(_host, () => PlayerData.Ins.EnemyName == name);
        }

        [Fact]
        public void ModeMenuLeadsToLevelsWithTheirGoldAndTipsWhereGoldIsShort()
        {
            Login("mode17");
            ToLevels();
            Assert.False(Shown(UIKeys.ModelSelectMenuUI));
            Assert.Equal("携带金币达到1000", Txt("commonText"));
            Assert.Equal("携带金币达到20000", Txt("allInText"));
            _host.Command("click masterMode");
            Assert.Equal("金币不足:100000", Txt("tipsTxt"));
            _host.Command("click modeSelectBack");
            Assert.True(Shown(UIKeys.ModelSelectMenuUI));
            Assert.False(Shown(UIKeys.LevelSelectMenuUI));
            _host.Command("click submenu3ren");
            Assert.Equal("玩命开发中，敬请期待！", Txt("tipsTxt"));
        }

        [Fact]
        public void LevelCountsDownCancelsAndIsMatchedWithASecondPlayer()
        {
            Login("find18");
            ToLevels();
            _host.Command("click commonMode");
            Assert.Equal("40", Txt("countdown"));
            Assert.NotNull(_host.Find("rolleffect"));
            _host.Command("click closematch");
            Server.Until(_host, () => Txt("tipsTxt") == "离开匹配队列成功");
            Assert.True(Shown(UIKeys.LevelSelectMenuUI));
            Assert.Null(_host.Find("PickUI"));

            _host.Command("click commonMode");
            int before = UnityEngine.Debug.Lines.Count;
            Rival rival = new Rival("rival18");
            rival.Send(new CMsgLoginRoomRequest { RoomType = 1 });
            rival.Next<CMsgLoginRoomResponse>();
            Seated(rival, "rival18");
            Assert.Equal(1, PlayerData.Ins.EnemyHead);
            Server.Until(_host, () => SceneManager.GetActiveScene().name == "8Ball");
            _host.Run(0.1f); // the table starts, so that Dispose takes its listeners off
            Assert.Equal("8Ball", SceneManager.GetActiveScene().name);
            // Once: the cancelled attempt no longer answers the match.
            Assert.Single(UnityEngine.Debug.Lines.GetRange(before, UnityEngine.Debug.Lines.Count - before), l => l.EndsWith("[sound] MatchSuccess"));
        }

        [Fact]
        public void OnlineGameReplaysTheRivalsShotSendsTheHostsWithItsSpinAndEndsWithTheStake()
        {
            Login("host20");
            Rival rival = new Rival("rival20");
            rival.Send(new CMsgLoginRoomRequest { RoomType = 1 });
            rival.Next<CMsgLoginRoomResponse>();
            ToLevels();
            _host.Command("click commonMode");
            Seated(rival, "rival20");
            Server.Until(_host, () => _host.Find("update") != null);
            _host.Run(0.3f);
            MainUpdate main = _host.Find("update").GetComponent<MainUpdate>();
            rival.Send(new CMsg8BallStartGameRequest());
            Assert.Equal(0, rival.Next<CMsg8BallRoundStartResponse>().selfstatus);
            Server.Until(_host, () => _host.Find("slider") == null);
            Assert.False(PlayerData.Ins.IsShot);

            // The rival breaks: the host replays the shot, takes the rival's positions (ball 3 potted there) and ends its round.
            rival.Send(new CMsg8BallKickInfoRequest { kickinfo = new PBKickBallInfo { angle = 0, power = 100000 } });
            Server.Until(_host, () => MainUpdate.IsMoving);
            Server.Until(_host, () => !MainUpdate.IsMoving);
            PBBalls positions = new PBBalls();
            foreach (BallController b in main.Balls)
            {
                positions.BallList.Add(new PBSingleBall { BallType = b.BallNum, PositionX = b.BallNum * 10000 - 80000, PositionY = 0, IsPocket = b.BallNum == 3 ? 1 : 0 });
            }
            rival.Send(new CMsg8BallPositionRequest { balllist = positions });
            rival.Send(new CMsg8BallRoundEndRequest { result = 1, balllist = positions });
            Server.Until(_host, () => PlayerData.Ins.IsShot);
            Assert.Equal(1, rival.Next<CMsg8BallRoundStartResponse>().selfstatus);
            Assert.Equal(Define.BallState.DownTable, main.GetBallByNum(3).State);
            Assert.Equal(-0.6f, main.GetBallByNum(2).position.x, 5);

            // The host's shot reaches the rival with the spin it was played with; the cue ball, alone
            // on its line, stops before its side spin does, and the round still ends once.
            PlayerData.Ins.englishX = 150;
            main.Angle = 90;
            int before = UnityEngine.Debug.Lines.Count;
            _host.Command("drag slider 1");
            _host.Command("release slider");
            PBKickBallInfo kick = rival.Next<CMsg8BallKickInfoResponse>().kickinfo;
            Assert.Equal(Define.GetFloat2int(150, 5), kick.kickpointX);
            Assert.Equal(Define.GetFloat2int(1, 5), kick.power);
            Server.Until(_host, () => !MainUpdate.IsMoving);
            _host.Run(1f);
            Assert.Single(UnityEngine.Debug.Lines.GetRange(before, UnityEngine.Debug.Lines.Count - before), l => l.Contains("SendMessage") && l.Contains("CMsg8BallRoundEndRequest"));
            // The host goes on from exactly the positions the rival receives.
            foreach (PBSingleBall sent in rival.Next<CMsg8BallPositionResponse>().balllist.BallList)
            {
                Assert.Equal(Define.GetInt2Float(sent.PositionX, 5), main.GetBallByNum(sent.BallType).position.x);
            }

            // The rival leaves the room: the host wins the level's stake and goes back to a lobby with it.
            rival.Send(new CMsgLeaveRoomRequest());
            Server.Until(_host, () => _host.Find("goldnum") != null);
            Assert.Equal("+1000", Txt("goldnum"));
            Assert.True(PlayerData.Ins.Win);
            _host.Command("click closeresult");
            Server.Until(_host, () => _host.Find("gold") != null && Txt("gold") == "11000");
            Assert.Equal("11000", Txt("gold"));
        }

        [Fact]
        public void ResultScreenShowsTheLastGameAndCloses()
        {
            Login("win22");
            PlayerData.Ins.WinGold = 0;
            Rival rival = new Rival("lose22");
            rival.Send(new CMsgLoginRoomRequest { RoomType = 1 });
            rival.Next<CMsgLoginRoomResponse>();
            // What the level button and then the table send, through the game's own requests.
            EightBallMsgMgr.Ins.OnCMsgLoginRoomRequest(1);
            Seated(rival, "lose22");
            EightBallMsgMgr.Ins.OnCMsg8BallStartGameRequest();
            rival.Send(new CMsg8BallStartGameRequest());
            Assert.Equal(0, rival.Next<CMsg8BallRoundStartResponse>().selfstatus);
            // The rival breaks and pots the 8: it sends the end with the host's id, the host its 4.
            rival.Send(new CMsg8BallRoundEndRequest { result = 3, balllist = new PBBalls(), sucroleid = PlayerData.Ins.RoleID });
            EightBallMsgMgr.Ins.OnCMsg8BallRoundEndRequest(new List<BallController>());
            Server.Until(_host, () => PlayerData.Ins.WinGold != 0);
            PlayerData.Ins.ShowResult = true; // as the table's Quit does on the way back to the lobby

            _host.Command("open FightResultUI");
            Assert.Equal("+1000", Txt("goldnum"));
            Assert.Equal(new Vector2(-237, 70), ((RectTransform)_host.Find("win").transform).anchoredPosition);
            Assert.Equal("win22", Txt("myresultname"));
            Assert.Equal("lose22", Txt("otherresultname"));
            Assert.Equal("touxiangnan_1", _host.Find("enemyresulthead").GetComponent<Image>().sprite.name);
            _host.Command("click closeresult");
            Assert.False(_host.Find("UIRoot/FightResultUI(Clone)/FightResultUI").activeSelf);
            Assert.False(PlayerData.Ins.ShowResult);
        }
    }
}
