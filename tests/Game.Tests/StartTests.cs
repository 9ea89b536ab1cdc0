/*
 * Covers start-up and the small runtime services: booting the Login scene and its script bundle,
 * number and date parsing under a non-invariant culture, UIManager's registration and sort depths,
 * and DelayDo and TimerMgr scheduling. The assembly attribute turns off xunit's parallel runs,
 * since these tests share static state such as UIManager.Ins, PlayerData.Ins, the Debug.Lines log
 * and the delay queues.
 */
using System;
using System.Globalization;
using System.Linq;
using Assets.Resources.Config;
using Assets.Scripts.Tools;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLoadsTheBundleAndRegistersEveryScreen()
        {
            // Log position taken before start, so only this run's lines are searched for
            // exceptions.
            int start = Debug.Lines.Count;
            Host host = new Host(false);
            host.Start();
            // Steps the host in 0.05 s frames until the bundle's main assembly is loaded, for at
            // most 30 s of real time.
            DateTime end = DateTime.UtcNow.AddSeconds(30);
            while (LoadAssembly.MainScript == null && DateTime.UtcNow < end) host.Run(0.05f);

            Assert.NotNull(LoadAssembly.MainScript);
            Assert.Equal("Game", LoadAssembly.MainScript.GetName().Name);
            Assert.NotNull(host.Find("LoginUI/loginbtn"));
            Assert.NotNull(GameObject.Find("GameStart").GetComponent<LoadManager>());
            // Every key GameStart registers is known to UIManager: adding one again is refused.
            int before = Debug.Lines.Count;
            // A duplicate key is logged rather than thrown, so the first line logged after before
            // must name PickUI.
            UIManager.Ins.AddUI(UIKeys.PickUI, new UIParams("", "", ""));
            Assert.Contains("the same key = PickUI exists", Debug.Lines[before]);
            Assert.DoesNotContain(Debug.Lines.GetRange(start, Debug.Lines.Count - start), l => l.StartsWith("[Exception]"));

            // The Login scene again: its bootstrap object gives way to the one kept.
            host.Start();
            host.Run(0.1f);
            Assert.Single(Engine.Roots(), r => r.name == "GameStart");
        }

        [Fact]
        public void SoundTimesAndDatesReadTheSameUnderACultureWithCommaDecimalsAndDottedDates()
        {
            // Kept so that finally restores it even if an assertion fails, leaving later tests
            // with the usual culture.
            CultureInfo was = CultureInfo.CurrentCulture;
            // A clone of the invariant culture with comma decimals and dot grouping; under it a
            // culture-aware float.Parse of "1.5" would read the dot as a group separator and give
            // 15.
            CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            comma.NumberFormat.NumberDecimalSeparator = ",";
            comma.NumberFormat.NumberGroupSeparator = ".";
            comma.DateTimeFormat.DateSeparator = ".";
            comma.DateTimeFormat.ShortDatePattern = "yyyy.MM.dd";
            CultureInfo.CurrentCulture = comma;
            try
            {
                DBSoundVO sound = new DBSoundVO();
                // Fills the field through the string indexer, as from config text.
                sound["qsoundtime"] = "1.5";
                Assert.Equal(1.5f, sound.qsoundtime);
                // 2023-11-15 12:00 UTC.
                Assert.Equal("2023-11-15", Utils.getTime("1700049600"));
            }
            finally
            {
                CultureInfo.CurrentCulture = was;
            }
        }
    }

    public class UIManagerTests
    {
        /// <summary>
        /// A fresh UIManager rather than the shared Ins; both keys load the LoginUI prefab, so any
        /// screen it opens is a LoginUI clone.
        /// </summary>
        private static UIManager Manager()
        {
            UIManager m = new UIManager();
            m.AddUI(UIKeys.TestUI, new UIParams("Prefabs/MainUI/", "LoginUI", ""));
            m.AddUI(UIKeys.RankUI, new UIParams("Prefabs/MainUI/", "LoginUI", ""));
            return m;
        }

        [Fact]
        public void AddUIWithAKeyTwiceKeepsTheFirst()
        {
            UIManager m = Manager();
            // The second registration names a prefab called Missing; the opened clone still being
            // LoginUI shows that the first one was kept.
            m.AddUI(UIKeys.TestUI, new UIParams("Prefabs/MainUI/", "Missing", ""));
            Assert.Equal("LoginUI(Clone)", m.Open(UIKeys.TestUI).name);
        }

        [Fact]
        public void OpenPutsEachScreenAboveTheOpenOnesAndCloseForgetsItsDepth()
        {
            UIManager m = Manager();
            // Depths rise by 2 per screen: the first open takes 102 and the second 104; reopening
            // the top screen keeps 104, while reopening TestUI under it lifts it to 106 on both
            // UIDepth.order and the Canvas sortingOrder.
            GameObject test = m.Open(UIKeys.TestUI);
            m.Open(UIKeys.RankUI);
            Assert.Equal(102, test.GetComponent<UIDepth>().order);
            Assert.Equal(104, m.OpeningDepthList[UIKeys.RankUI]);
            // Reopening the top screen keeps its order; reopening a lower one lifts it over the rest.
            m.Open(UIKeys.RankUI);
            Assert.Equal(104, m.OpeningDepthList[UIKeys.RankUI]);
            m.Open(UIKeys.TestUI);
            Assert.Equal(106, test.GetComponent<Canvas>().sortingOrder);

            // Close hides the screen and drops its depth, so reopening assigns the top depth plus
            // 2, which is 106 again because RankUI at 104 is now on top.
            m.Close(UIKeys.TestUI);
            Assert.False(test.activeSelf);
            Assert.False(m.OpeningDepthList.ContainsKey(UIKeys.TestUI));
            m.Open(UIKeys.TestUI);
            Assert.Equal(106, m.OpeningDepthList[UIKeys.TestUI]);
        }
    }

    public class DelayTests
    {
        /// <summary>
        /// Sleeps 20 ms before each call, so the calls span about times × 20 ms of real time, e.g.
        /// Tick(15, ...) about 0.3 s.
        /// </summary>
        private static void Tick(int times, Action tick)
        {
            for (int i = 0; i < times; i++)
            {
                System.Threading.Thread.Sleep(20);
                tick();
            }
        }

        [Fact]
        public void DelayDoRunsInTimeOrderOnceAndNotWhenDeleted()
        {
            string log = "";
            // b is due at 0.1 s and a at 0.01 s; c is removed by the id its own call returned
            // before any run. An immediate DoDelayDo runs nothing, and after about 0.3 s the log
            // reads "ab": a before b though b was added first, and each ran once.
            DelayDo.DelayDoWithTime("b", () => log += "b", 0.1f);
            DelayDo.DelayDoWithTime("a", () => log += "a", 0.01f);
            string cancelled = DelayDo.DelayDoWithTime("c", () => log += "c", 0.01f);
            DelayDo.DeleteDelayDo(cancelled);
            DelayDo.DoDelayDo();
            Assert.Equal("", log);
            Tick(15, DelayDo.DoDelayDo);
            Assert.Equal("ab", log);
        }

        [Fact]
        public void TimerTicksItsCountThenStopsAndTimerDelayDoCanBeCancelled()
        {
            int ticks = 0, finished = 0, delayed = 0;
            // Ticking every 0.03 s for a count of 2, the timer must stop at 2 ticks and call its
            // finish once over about 0.24 s of Updata calls; "gone" would have added 10 to delayed
            // had it run.
            GameTimer timer = new GameTimer(() => ticks++, () => finished++);
            timer.StartTimer(0.03f, 2);
            string kept = TimerMgr.DelayDo("kept", () => delayed++, 0.03f);
            string gone = TimerMgr.DelayDo("gone", () => delayed += 10, 0.03f);
            TimerMgr.DeleteDelayDo(gone);
            Tick(12, TimerMgr.Ins.Updata);
            Assert.Equal(2, ticks);
            Assert.Equal(1, finished);
            Assert.False(timer.IsStart);
            Assert.Equal(1, delayed);
            // AddTimer refuses the finished timer's name again by throwing Exception.
            Assert.Throws<Exception>(() => TimerMgr.Ins.AddTimer(timer.timername, timer));
        }
    }
}
