/*
 * Drives the lobby scene and its panels through a test host, then checks UI text, sprites and
 * which UIManager panels are open. Most tests start from one cached MainUI, built once with fixed
 * PlayerData, and act on it with click and key commands, frame advances and directly dispatched
 * events. The host and lobby are static, so state one test leaves behind carries into the next;
 * that is why several tests put back what they changed, such as the offline flag, the quit
 * request, the picking state and looping sounds. The last two tests build their own objects: a
 * view hierarchy from ViewLoader text and a private UIManager with an animated panel.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Assets.Scripts;
using Assets.Scripts.DB;
using Assets.Script.SystemQ.Socket.regMsg;
using Assets.Scripts.Tools;
using UnityEngine;
using UnityEngine.UI;
using wing.net.msg;
using Xunit;

namespace Game.Tests
{
    public class LobbyTests
    {
        /// <summary>
        /// Created with false on first use and kept for the whole run; every test that calls Lobby
        /// shares it.
        /// </summary>
        private static Host _host;
        private static MainUI _lobby;

        /// <summary>A fresh MainUI scene as the host builds it, for a player the lobby reads from PlayerData.</summary>
        private static MainUI Lobby()
        {
            // A live cached lobby is returned as is, so a test sees whatever panels and flags
            // earlier tests left.
            if (_lobby) return _lobby;
            if (_host == null) _host = new Host(false);
            foreach (GameObject root in Engine.Roots()) if (root.name != "GameStart") Engine.DestroyNow(root);
            if (GameObject.Find("GameStart") == null) new GameObject("GameStart").AddComponent<GameStart>();
            // Cleared before the build, so the manager's panel list only holds panels from this
            // scene.
            UIManager.Ins.Clear();
            // The player values are set before BuildScene so the lobby reads them when it is
            // built; the tests compare against these same PlayerData fields rather than literals.
            PlayerData.Ins.PlayerName = "amy";
            PlayerData.Ins.Gold = 5000;
            PlayerData.Ins.Diamond = 20;
            PlayerData.Ins.MyCurrentHeadUrl = LoadManager.Ins.LoadHead(3);
            _host.BuildScene("MainUI");
            // Advances 0.1 s so the scene's start-up runs before MainUI is looked up under UIRoot.
            _host.Run(0.1f);
            return _lobby = GameObject.Find("UIRoot/MainUI").GetComponent<MainUI>();
        }

        private static GameObject Key(string key) { return _host.Find(key); }
        private static string Txt(string key) { return Key(key).GetComponent<Text>().text; }
        private static void Click(string key) { _host.Command("click " + key); }
        /// <summary>
        /// A key the manager has never built gives false here rather than throwing from the
        /// dictionary indexer; a built panel counts only while it is active.
        /// </summary>
        private static bool Open(UIKeys key) { return UIManager.Ins.PanelList.ContainsKey(key) && UIManager.Ins.PanelList[key].activeSelf; }

        [Fact]
        public void LobbyShowsThePlayerAndAnswersUnbuiltButtonsWithATip()
        {
            Lobby();
            Assert.Equal(PlayerData.Ins.PlayerName, Txt("playerNameInMainUI"));
            Assert.Equal(PlayerData.Ins.Gold.ToString(), Txt("gold"));
            Assert.Equal(PlayerData.Ins.Diamond.ToString(), Txt("diamond"));
            // Assert.Same compares references, so the lobby must show the very sprite LoadHead(3)
            // returned, not an equal copy.
            Assert.Same(PlayerData.Ins.MyCurrentHeadUrl, Key("headimage").GetComponent<Image>().sprite);
            // The youjian button has no panel behind it; clicking it must only put the tip text
            // into tipsTxt.
            Click("youjian");
            Assert.Equal("玩命开发中，敬请期待！", Txt("tipsTxt"));
        }

        [Fact]
        public void FirstLobbyOpensRenameWithATableNameAndTheReplyNamesThePlayer()
        {
            Lobby();
            // The flag is set after the lobby exists and a 0.1 s run follows, so the rename panel
            // here comes from the lobby reacting to the flag during that run.
            PlayerData.Ins.IsNeedRename = true;
            _host.Run(0.1f);
            string name = Key("inputName").GetComponent<InputField>().text;
            // The suggested name must start with one of these six characters.
            Assert.Contains(name.Substring(0, 1), "赵钱孙李周吴");
            Click("enterBtn");
            // The server reply is built by hand (Result 0, the suggested name) and dispatched
            // through EventManager under its message name, so no socket is involved.
            var reply = new wing.eventw.MsgS2CEventW<CMsgRenameResponse>("CMsgRenameResponse", new CMsgRenameResponse { Result = 0, rolename = name });
            EventManager.Ins.dispatchEvent("CMsgRenameResponse", reply);
            _host.Run(0.1f);
            Assert.False(Open(UIKeys.UserInfoUI));
            Assert.Equal(name, Txt("playerNameInMainUI"));
        }

        [Fact]
        public void HeadOpensUserSettingsThenSystemSettingsAndBothClose()
        {
            Lobby();
            Click("myhead");
            Assert.Equal(PlayerData.Ins.PlayerName, Txt("playNameUserSettingUI"));
            Click("systemsettingBtn");
            Assert.True(Open(UIKeys.SystemSettingUI));
            // blackbgTop closes the system settings and closesettingBtn then closes the user
            // settings; both panels must end up inactive.
            Click("blackbgTop");
            Click("closesettingBtn");
            Assert.False(Open(UIKeys.SystemSettingUI) || Open(UIKeys.UserSettingUI));
        }

        [Fact]
        public void ChosenHeadBecomesTheLobbyHead()
        {
            Lobby();
            UIManager.Ins.Open(UIKeys.HeadSettingUI);
            _host.Run(0.1f);
            // The head panel must offer 12 selectable items.
            Assert.Equal(12, UIManager.Ins.PanelList[UIKeys.HeadSettingUI].GetComponent<HeadSettingUI>().itemListEnable.Count);
            // Clicking the item keyed 7 must close the panel, show touxiangnv_2 in the lobby and
            // store HeadIndex 8.
            Click("itemEnable7");
            Assert.False(Open(UIKeys.HeadSettingUI));
            Assert.Equal("touxiangnv_2", Key("headimage").GetComponent<Image>().sprite.name);
            Assert.Equal(8, PlayerData.Ins.HeadIndex);
        }

        [Fact]
        public void RankShowsScoreRowsWithHeadsAndTopThreeMedals()
        {
            Lobby();
            Click("rankbtn");
            // Half a second lets the rank rows fill before they are inspected.
            _host.Run(0.5f);
            Transform first = Key("itemScore0").transform, fourth = Key("itemScore3").transform;
            Assert.Equal("touxiangnan_1", first.Find("head").GetComponent<Image>().sprite.name);
            Assert.Equal("ui_jiangpaidiyi", first.Find("rankNum/icon").GetComponent<Image>().sprite.name);
            // Row 3, the fourth, has its medal icon hidden; only the first rows carry medal
            // sprites.
            Assert.False(fourth.Find("rankNum/icon").gameObject.activeSelf);
            // The first gold row's amount is shown shortened with a unit character.
            Assert.Equal("36.58亿", UIManager.Ins.PanelList[UIKeys.RankUI].GetComponent<RankUI>().itemListGold[0].transform.Find("gold").GetComponent<Text>().text);
            Click("closerankBtn");
            Assert.False(Open(UIKeys.RankUI));
        }

        [Fact]
        public void TipsShowTheTextThenHideAfterTwoSeconds()
        {
            Lobby();
            GameObject tips = UIManager.Ins.Open(UIKeys.TipsUI, "hello");
            Engine.Frame(0.02f);
            Assert.Equal("hello", Txt("tipsTxt"));
            // 0.02 s plus seven 0.25 s frames is 1.77 s, so the tip is still shown; one more frame
            // brings it to 2.02 s, past the two seconds, and it must be hidden.
            for (int i = 0; i < 7; i++) Engine.Frame(0.25f);
            Assert.True(tips.activeSelf);
            Engine.Frame(0.25f);
            Assert.False(tips.activeSelf);
        }

        [Fact]
        public void SystemErrorReplyOpensQuitUIWhoseButtonQuits()
        {
            Lobby();
            MemoryStream body = new MemoryStream();
            // A protobuf body with Result -1011 is passed to SocketMgr's private RegMsgCore by
            // reflection, together with the message id, as though it had come off the socket.
            ProtoBuf.Serializer.Serialize(body, new CMsgSystemErrorResponse { Result = -1011 });
            body.Position = 0;
            typeof(SocketMgr).GetMethod("RegMsgCore", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(SocketMgr.GetInstance(), new object[] { (uint)CMsgSystemErrorResponse.Msg.MsgID, body });
            Assert.True(PlayerData.Ins.IsOffLine);
            Assert.True(Open(UIKeys.QuitUI));
            _host.Run(0.1f);
            Click("quitbtn");
            Assert.True(Engine.QuitRequested);
            // The lobby is shared, so the offline flag, the quit request (through its non-public
            // setter) and QuitUI are put back for later tests.
            PlayerData.Ins.IsOffLine = false;
            typeof(Engine).GetProperty("QuitRequested").GetSetMethod(true).Invoke(null, new object[] { false });
            UIManager.Ins.Close(UIKeys.QuitUI);
        }

        [Fact]
        public void TestListAddsARowAndAClickClosesIt()
        {
            Lobby();
            UIManager.Ins.Open(UIKeys.TestUI, "list");
            _host.Run(0.05f);
            Transform grid = Key("grid").transform;
            // The row count is taken first because the grid may not start empty; add must put
            // exactly one row on top of it.
            int rows = grid.childCount;
            Click("add");
            Assert.Equal(rows + 1, grid.childCount);
            Click("title");
            Assert.False(Open(UIKeys.TestUI));
        }

        [Fact]
        public void LuckySixTabsMoveTheFocusAndOtherButtonsTip()
        {
            Lobby();
            Click("luck6Btn");
            Click("selectedBtn");
            // Only the selected tab keeps its focusImg active.
            Assert.True(Key("selectedBtn").transform.Find("focusImg").gameObject.activeSelf);
            Assert.False(Key("numSelectBtn").transform.Find("focusImg").gameObject.activeSelf);
            Click("buyBtn");
            Assert.True(Open(UIKeys.TipsUI));
            Click("closeBtn");
            Assert.False(Open(UIKeys.LuckySixUI));
        }

        [Fact]
        public void LobbyDrawsTheLogAndFps()
        {
            Lobby();
            GameLog.AddLog("lobby line");
            _host.Command("key M");
            // GUI.Drawn holds the strings drawn this frame; after the M key command it must hold a
            // log entry with the new line and an fps readout.
            Assert.Contains(GUI.Drawn, d => d.StartsWith("Log:") && d.Contains("lobby line"));
            Assert.Contains(GUI.Drawn, d => d.StartsWith("fps:"));
        }

        [Fact]
        public void MatchingPlaysItsClipThroughTheAudioManager()
        {
            MainUI lobby = Lobby();
            // Only lines logged after this index are searched, so sounds played by earlier tests
            // don't count.
            int before = Debug.Lines.Count;
            // Setting IsPicking alone must play the Matching clip, logged with the sound tag.
            lobby.IsPicking = 1;
            Assert.Contains("[Log] [sound] Matching", Debug.Lines.Skip(before));
            // Picking is switched off, PickUI hidden and btns shown again so the shared lobby is
            // back in its idle layout.
            lobby.IsPicking = 0;
            lobby.VM["PickUI"].SetActive(false);
            lobby.VM["btns"].SetActive(true);
        }

        [Fact]
        public void AGapLoopedSoundReplaysAfterItsGapThoughAnotherSoundIsAsked()
        {
            Lobby();
            AudioManager audio = AudioManager.Ins;
            int before = Debug.Lines.Count;
            // The clip is asked to replay one second after it ends.
            audio.PlayWithParams("Sounds/gap", loopGap: 1f);
            // The clip ends: the stand-in's sources play until stopped.
            audio.Stop("gap");
            // A different sound is asked for before the gap passes; it must not cancel the pending
            // replay.
            audio.PlayWithParams("Sounds/other");
            _host.Run(2f);
            // Exactly two gap lines over 2 s: the first play and one replay after the 1 s gap.
            Assert.Equal(2, Debug.Lines.Skip(before).Count(l => l == "[Log] [sound] gap"));
            // Everything is removed so the looping gap clip cannot replay during later tests.
            audio.RemoveAllOrOver(true);
        }

        [Fact]
        public void AMouseOutSoundPlaysWhenThePointerLeaves()
        {
            Lobby();
            GameObject go = new GameObject("outSound");
            AudioWithEvent sound = go.AddComponent<AudioWithEvent>();
            sound.AudioPath = "Sounds/out";
            sound.Toggle = AudioWithEvent.ToggleEvent.OnMouseOut;
            // The component is given a 0.1 s run to set itself up before any pointer event is
            // sent.
            _host.Run(0.1f);
            int before = Debug.Lines.Count;
            EventListener.Get(go).OnPointerEnter(new UnityEngine.EventSystems.PointerEventData());
            Assert.DoesNotContain("[Log] [sound] out", Debug.Lines.Skip(before));
            EventListener.Get(go).OnPointerExit(new UnityEngine.EventSystems.PointerEventData());
            Assert.Contains("[Log] [sound] out", Debug.Lines.Skip(before));
            Object.DestroyImmediate(go);
        }

        [Fact]
        public void ViewObjectsRegisterInTheNearestViewModelAboveOnceActive()
        {
            // Indentation nests the objects: a holds b and d, b holds c, b is a view model that
            // also registers itself, and d, marked with "!", starts inactive.
            GameObject view = (GameObject)Object.Instantiate(ViewLoader.Load(
                "a: TBViewModel\n  b: TBViewModel ViewGameObject(RegisterKey=b)\n    c: ViewGameObject(RegisterKey=c)\n  !d: ViewGameObject(RegisterKey=d)", "v"));
            // b registers in outer because its own view model does not take it; c registers in
            // inner, the nearest view model above it.
            TBViewModel outer = view.GetComponent<TBViewModel>(), inner = outer["b"].GetComponent<TBViewModel>();
            Assert.Equal("c", inner["c"].name);
            int before = Debug.Lines.Count;
            // Asking outer for a key registered lower down gives null and logs an error that names
            // the key.
            Assert.Null(outer["c"]);
            Assert.Contains(Debug.Lines.Skip(before), l => l.StartsWith("[Error]") && l.Contains("register key[c]"));
            Assert.Null(outer["d"]);
            view.transform.Find("d").gameObject.SetActive(true);
            Assert.Equal("d", outer["d"].name);
            Object.DestroyImmediate(view);
        }

        [Fact]
        public void OpenPlaysTheInClipAndCloseHidesAfterTheOutClip()
        {
            // A private UIManager rather than the shared one, so no lobby is needed and the shared
            // panel list is left untouched.
            UIManager m = new UIManager();
            m.AddUI(UIKeys.TestUI, new UIParams("Prefabs/MainUI/", "QuitUI", ""));
            GameObject panel = m.Open(UIKeys.TestUI);
            Animation a = panel.AddComponent<Animation>();
            // Each clip is given as name:length in seconds; both are 0.1 s here.
            a.clips = "QuitUI_in:0.1;QuitUI_out:0.1";
            // Close starts the out clip and leaves the panel active until that clip has played.
            m.Close(UIKeys.TestUI);
            Assert.True(a.IsPlaying("QuitUI_out") && panel.activeSelf);
            // The wait is real time, 150 ms against the 0.1 s clip, and DoDelayDo is then run by
            // hand to carry out the delayed hide.
            System.Threading.Thread.Sleep(150);
            DelayDo.DoDelayDo();
            Assert.False(panel.activeSelf);
            // Opening again must play the in clip and show the panel once more.
            m.Open(UIKeys.TestUI);
            Assert.True(a.IsPlaying("QuitUI_in") && panel.activeSelf);
            Object.DestroyImmediate(panel);
        }
    }
}
