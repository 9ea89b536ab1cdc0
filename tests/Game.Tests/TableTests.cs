/*
 * Tests the billiard table in two ways: whole practice games driven through the host, and
 * ColliderFunction's physics checked on bare BallController objects against worked numbers.
 * Practice logs in, opens the practice table from the lobby, closes its rules panel and keeps the
 * MainUpdate in _main, so that Dispose can call OnDestory after each test. Settle advances the
 * engine in fixed frames, and ball positions and states are read after it.
 */
using System;
using System.Linq;
using Assets.Scripts.DB;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class TableTests : IDisposable
    {
        private Host _host;
        /// <summary>
        /// Set only by Practice; the physics tests that build bare balls leave it null, and Dispose
        /// then does nothing.
        /// </summary>
        private MainUpdate _main;

        /// <summary>Takes the table's listeners off, as leaving it by its buttons does.</summary>
        public void Dispose()
        {
            if (_main) _main.OnDestory();
        }

        /// <summary>The practice table the lobby's practice button opens, its rules panel closed.</summary>
        private MainUpdate Practice(string account)
        {
            _host = Server.LoggedIn(account);
            _host.Run(0.3f);
            _host.Command("click lianxibtn");
            Server.Until(_host, () => _host.Find("update") != null);
            _host.Run(0.2f);
            _host.Command("click ruleEnterBtn");
            _host.Run(0.5f);
            return _main = _host.Find("update").GetComponent<MainUpdate>();
        }

        /// <summary>Fixed 0.02 s frames, without waiting in real time, until every ball has stopped and
        /// the pocket animations have ended.</summary>
        private static void Settle()
        {
            // At least 5 frames so a shot just made can set MainUpdate.IsMoving, then on until
            // nothing moves, capped at 10000 frames (200 s of game time); the second loop adds 100
            // frames (2 s).
            for (int i = 0; i < 10000 && (i < 5 || MainUpdate.IsMoving); i++) Engine.Frame(0.02f);
            for (int i = 0; i < 100; i++) Engine.Frame(0.02f);
        }

        /// <summary>
        /// A ball on a new GameObject, belonging to no table, so the ColliderFunction helpers can
        /// be called on it directly.
        /// </summary>
        private static BallController Ball(Vector2 position, Vector2 velocity)
        {
            BallController b = new GameObject("b" + position).AddComponent<BallController>();
            b.position = position;
            b.velocity = velocity;
            return b;
        }

        [Fact]
        public void PracticeBreakMovesTheRackAndEveryBallComesToRestOnTheClothOrInTheTray()
        {
            MainUpdate main = Practice("pia");
            Assert.False(_host.Find("ruleUI"));
            // Rack positions by list order, compared below through BallNum - 1.
            Vector2[] rack = main.Balls.Select(b => b.position).ToArray();
            int before = UnityEngine.Debug.Lines.Count;
            // Dragging the slider to 2.2, pressing and releasing strikes the cue ball with that
            // force.
            _host.Command("drag slider 2.2");
            _host.Command("press slider");
            _host.Command("release slider");
            Settle();
            // One strike clip, of the tier the force falls in.
            Assert.Equal(new[] { "[sound] cue2" }, UnityEngine.Debug.Lines.GetRange(before, UnityEngine.Debug.Lines.Count - before).Where(l => l.Contains("[sound] cue")).Select(l => l.Substring(l.IndexOf("[sound]"))));
            // At least one of the first 15 balls must have moved more than 0.05 from its rack
            // spot.
            Assert.Contains(main.Balls.Take(15), b => (b.position - rack[b.BallNum - 1]).magnitude > 0.05f);
            foreach (BallController b in main.Balls)
            {
                Assert.False(b.IsMovingorSpining);
                if (b.State == Define.BallState.Normal)
                {
                    // On the cloth, or come to rest in a pocket's mouth short of dropping.
                    Vector2 p = new Vector2(Mathf.Abs(b.position.x), Mathf.Abs(b.position.y));
                    // Folds the ball into the first quadrant by symmetry: inside 1.131 by 0.561,
                    // or within PocketRadius of the points (1.159, 0.587) or (0, 0.624).
                    Assert.True(p.x <= 1.131f && p.y <= 0.561f || (p - new Vector2(1.159f, 0.587f)).magnitude < Define.PocketRadius
                        || (p - new Vector2(0, 0.624f)).magnitude < Define.PocketRadius, "ball " + b.BallNum + " off the table at " + b.position);
                    // The transform mirrors the 2D position onto x and z with y at 0.
                    Assert.Equal(new Vector3(b.position.x, 0, b.position.y), b.transform.localPosition);
                }
                else
                {
                    // Every other ball must be DownTable, placed at x -1.37, and ball 16 must not
                    // be among them.
                    Assert.Equal(Define.BallState.DownTable, b.State);
                    Assert.NotEqual(16, b.BallNum);
                    Assert.Equal(-1.37f, b.position.x);
                }
            }
        }

        [Fact]
        public void TheTableWearsTheClothAndCueInUse()
        {
            MainUpdate main = Practice("sol");
            // The table texture and the cue's child come from the items in use, table1 and qiugan1
            // for this account.
            Assert.Equal("table1", main.MainUI.TableBg.material.mainTexture.name);
            Assert.Equal("qiugan1(Clone)", main.MainUI.Qiugan.transform.GetChild(0).name);
        }

        [Fact]
        public void BallsMeetingExchangeTheirNormalComponentsAndTheStruckBallIsDamped()
        {
            // With BallFlag false, a head-on hit along x moves the x component across: the cue
            // keeps only its 0.3 along y and the hit ball takes 0.9 of the 1.0; with BallFlag true
            // the hit ball takes 0.5.
            PlayerData.Ins.BallFlag = false;
            BallController cue = Ball(Vector2.zero, new Vector2(1, 0.3f)), hit = Ball(new Vector2(0.08f, 0), Vector2.zero);
            ColliderFunction.HandleCollisionBallBall(new Define.BallCollision(0, cue, hit, Define.CollisionType.BallBall, 1));
            Assert.Equal(0, cue.velocity.x, 5);
            Assert.Equal(0.3f, cue.velocity.y, 5);
            Assert.Equal(0.9f, hit.velocity.x, 5);
            PlayerData.Ins.BallFlag = true;
            cue = Ball(Vector2.zero, new Vector2(1, 0));
            hit = Ball(new Vector2(0.08f, 0), Vector2.zero);
            ColliderFunction.HandleCollisionBallBall(new Define.BallCollision(0, cue, hit, Define.CollisionType.BallBall, 1));
            Assert.Equal(0.5f, hit.velocity.x, 5);
        }

        [Fact]
        public void CushionReturnsTheNormalSpeedWithRestitutionAndFrictionTakesFromTheSlip()
        {
            BallController b = Ball(Vector2.zero, new Vector2(0.5f, -1));
            ColliderFunction.HandleBallLine(b, 0);
            Assert.Equal(0.42f, b.velocity.x, 4);
            Assert.Equal(0.804f, b.velocity.y, 4);
        }

        [Fact]
        public void CollisionTimesSolveForTheFirstContactAndIgnoreSeparatingMotion()
        {
            // The last argument is a time window. Balls 0.2 apart closing at 1 per second touch at
            // 0.08 between centres, so contact comes at 0.12; a window of 0.1 misses it, and a
            // ball behind gives float.MaxValue. The cushion at y 0.561 is met at 0.121, reached
            // from 0.4, and listing its ends the other way round gives no contact; the point 0.5
            // ahead is met at 0.46, and one 0.1 off the path is never met.
            BallController a = Ball(Vector2.zero, new Vector2(1, 0));
            Assert.Equal(0.12f, ColliderFunction.ballBallCollisionTime(a, Ball(new Vector2(0.2f, 0), Vector2.zero), 1).time, 4);
            Assert.Equal(float.MaxValue, ColliderFunction.ballBallCollisionTime(a, Ball(new Vector2(-0.2f, 0), Vector2.zero), 1).time);
            Assert.Equal(float.MaxValue, ColliderFunction.ballBallCollisionTime(a, Ball(new Vector2(0.2f, 0), Vector2.zero), 0.1f).time);
            BallController up = Ball(new Vector2(0, 0.4f), new Vector2(0, 1));
            Define.BallCollision cushion = ColliderFunction.ballLineCollisionTime(up, new Vector2(1, 0.561f), new Vector2(-1, 0.561f), 1);
            Assert.Equal(0.121f, cushion.time, 4);
            Assert.Equal(Define.CollisionType.BallLine, cushion.Type);
            Assert.Equal(float.MaxValue, ColliderFunction.ballLineCollisionTime(up, new Vector2(-1, 0.561f), new Vector2(1, 0.561f), 1).time);
            Assert.Equal(0.46f, ColliderFunction.ballPointCollisionTime(a, new Vector2(0.5f, 0), 1).time, 4);
            Assert.Equal(float.MaxValue, ColliderFunction.ballPointCollisionTime(a, new Vector2(0.5f, 0.1f), 1).time);
        }

        [Fact]
        public void ClothFrictionTurnsSlidingIntoRollingAndBringsTheBallToRest()
        {
            // Sliding at 1 along x in 0.02 s steps of MoveBall and then friction, the ball must
            // stop between 2.4 and 2.8 without leaving y 0; 2000 steps cap the loop at 40 s.
            BallController b = Ball(Vector2.zero, new Vector2(1, 0));
            int steps = 0;
            while (b.IsMovingorSpining && steps < 2000)
            {
                ColliderFunction.MoveBall(b, 0.02f);
                ColliderFunction.tableBallFriction(b, 0.02f);
                steps++;
            }
            Assert.False(b.IsMovingorSpining);
            Assert.InRange(b.position.x, 2.4f, 2.8f);
            Assert.Equal(0, b.position.y);
        }

        [Fact]
        public void ShotVelocityAndSpinFollowAnglePowerAndTipOffset()
        {
            // calculateShot with 4 and 90 gives the cue ball velocity (0, -4), and the tip offsets
            // 10, 10 give spin (-4, 0, -4) to three decimals. IsLianji and FirstShotBall are
            // preset to 1 and 5 so their reset to 0 by the shot shows.
            MainUpdate main = Practice("ken");
            PlayerData.Ins.IsLianji = 1;
            PlayerData.Ins.FirstShotBall = 5;
            main.calculateShot(main.WhiteBall, 4, 90, 10, 10);
            BallController cue = main.WhiteBall.GetComponent<BallController>();
            Assert.Equal(0, cue.velocity.x, 3);
            Assert.Equal(-4, cue.velocity.y, 3);
            Assert.Equal(-4, cue.Spin.x, 3);
            Assert.Equal(0, cue.Spin.y, 3);
            Assert.Equal(-4, cue.Spin.z, 3);
            Assert.Equal(0, PlayerData.Ins.IsLianji);
            Assert.Equal(0, PlayerData.Ins.FirstShotBall);
        }

        [Fact]
        public void ABallReachingAPocketSinksAndGoesToTheTray()
        {
            MainUpdate main = Practice("lou");
            BallController one = main.GetBallByNum(1);
            // Ball 1 is placed at (1.1, 0.53) with velocity (0.5, 0.5); after Settle it must be
            // DownTable at x -1.37, gone from Main_Balls and listed in CurrentBalls.
            one.position = new Vector2(1.1f, 0.53f);
            one.velocity = new Vector2(0.5f, 0.5f);
            Settle();
            Assert.Equal(Define.BallState.DownTable, one.State);
            Assert.Equal(-1.37f, one.position.x);
            Assert.DoesNotContain(1, PlayerData.Ins.Main_Balls);
            Assert.Contains(1, PlayerData.Ins.CurrentBalls);
        }

        [Fact]
        public void MenuExitAsksFirstAndItsEnterButtonGoesBackToTheLobby()
        {
            Practice("eve");
            // The out button hides the menu's options and shows outUI with its question; closeEnd
            // hides it after a short run, and doing it again through enterBtn loads the MainUI
            // scene.
            _host.Command("click menu");
            _host.Command("click out");
            Assert.False(_host.Find("Table/Tuichuxuanxiang").activeSelf);
            Assert.True(_host.Find("Table/outUI").activeSelf);
            Assert.Equal("是否要退出游戏？", _host.Find("endText").GetComponent<Text>().text);
            _host.Command("click closeEnd");
            _host.Run(0.3f);
            Assert.False(_host.Find("Table/outUI").activeSelf);
            _host.Command("click menu");
            _host.Command("click out");
            _host.Command("click enterBtn");
            Server.Until(_host, () => SceneManager.GetActiveScene().name == "MainUI" && _host.Find("lianxibtn") != null);
            Assert.NotNull(_host.Find("UIRoot/MainUI"));
        }

        [Fact]
        public void PracticeEndsWhenNoObjectBallIsLeftAndItsButtonGoesBackToTheLobby()
        {
            MainUpdate main = Practice("ada");
            // With the first 14 balls in main.Balls down, ball 15 is left and CheckAllIn does not
            // end the game; once 15 is down too it ends, and the end text is shown.
            foreach (BallController b in main.Balls.Take(14)) b.State = Define.BallState.DownTable;
            main.CheckAllIn();
            Assert.False(_host.Find("Table/outUI").activeSelf);
            main.GetBallByNum(15).State = Define.BallState.DownTable;
            main.CheckAllIn();
            Assert.Equal("练习赛结束", _host.Find("endText").GetComponent<Text>().text);
            _host.Command("click enterBtn");
            Server.Until(_host, () => SceneManager.GetActiveScene().name == "MainUI" && _host.Find("lianxibtn") != null);
            Assert.NotNull(_host.Find("UIRoot/MainUI"));
        }
    }
}
