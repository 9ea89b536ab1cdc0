/*
 * Each of the four level buttons grows to 1.1 scale on press and shrinks back on click, then
 * passes a gold check before a match starts. InitUI fills the labels from global int row 1 and
 * wires the handlers. On click, CheckModel compares the player's gold with that level's 1v1 table
 * row; if it passes, ClickHandler sends a Click8Ball event carrying the mode name. The back button
 * hides this screen, shows the mode select screen and queues the main screen's entry animation.
 * InitUI must run first, because the back handler uses the screens it finds.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

   /// <summary>
   /// Table-level picker: each button checks the player's gold against that level's limits before
   /// starting a match.
   /// </summary>
   class LevelSelectMenuUI : TBUI
    {
        GameObject ModeSelectBack;
        GameObject uiroot;
        /// <summary>
        /// Set only in InitUI by searching this screen's parent, so they stay null until then.
        /// </summary>
        GameObject mainUI;
        GameObject SelectMenuUI;

        GameObject CommonBtn;

        public override UIKeys UIKey
        {
            get
            {
                return UIKeys.LevelSelectMenuUI;
            }
        }

        public override void InitUI()
        {
            ModeSelectBack = VM["modeSelectBack"];
            // If the row is missing, an error is logged and the four labels keep whatever text the
            // prefab already had.
            Assets.Resources.Config.DBGlobalintVO vo = Assets.Resources.Config.DBTableMgr.Ins.GetDBGlobalintVObyKey(1);
            if(vo != null)
            {
                // Each label shows the gold requirement stored in global int row 1.
                VM["commonText"].GetComponent<Text>().text = "携带金币达到" + vo.qlimitgold1;
                VM["allInText"].GetComponent<Text>().text = "携带金币达到" + vo.qlimitgold2;
                VM["seniorText"].GetComponent<Text>().text = "携带金币达到" + vo.qlimitgold3;
                VM["masterText"].GetComponent<Text>().text = "携带金币达到" + vo.qlimitgold4;
            }
            else
            {
                Debug.LogError("Globalint.bytes文件出错，DBGlobalintVODic数据为空！");
            }

            CommonBtn = VM["commonMode"];
            EventListener.Get(CommonBtn).onClick = OpenCommonMode;
            EventListener.Get(CommonBtn).onDown = OpenCommonEff;
            EventListener.Get(VM["allInMode"]).onClick = OpenAllINMode;
            EventListener.Get(VM["allInMode"]).onDown = OpenAllINEff;
            EventListener.Get(VM["seniorMode"]).onClick = OpenSeniorMode;
            EventListener.Get(VM["seniorMode"]).onDown = OpenSeniorEff;
            EventListener.Get(VM["masterMode"]).onClick = OpenMasterMode;
            EventListener.Get(VM["masterMode"]).onDown = OpenMasterEff;
            EventListener.Get(ModeSelectBack).onClick = ModeSelectQuit;

            // The parent is expected to be the root that also holds MainUI; if a child is not
            // found, reading gameObject from the null result throws here.
            uiroot = transform.parent.gameObject;
            mainUI = uiroot.transform.FindChild("MainUI").gameObject;
            // Found by the instantiated clone name, so it relies on that screen already existing
            // under the same root.
            SelectMenuUI = uiroot.transform.FindChild("ModelSelectMenuUI(Clone)").gameObject;
        }

        public override void RefreshUI()
        {
        }

        /// <summary>
        /// PlayQueued starts MainUI_in only after any clip already playing on the main screen
        /// finishes.
        /// </summary>
        public void ModeSelectQuit(PointerEventData data)
        {
            gameObject.SetActive(false);
            SelectMenuUI.SetActive(true);
            print(SelectMenuUI.name);
            mainUI.GetComponent<Animation>().PlayQueued("MainUI_in");
        }

        /// <summary>
        /// Example: with qmingold 1000 and qmaxgold 50000, 999 gold shows the shortage tip with
        /// 1000 and returns false, 1000 and 50000 pass, and 50001 shows the over-limit tip.
        /// </summary>
        public bool CheckModel(int id)
        {
           // Throws if the id has no row; both limits are inclusive, so gold equal to the minimum
           // or maximum passes.
           Assets.Resources.Config.DBBall1v1VO vo = Assets.Resources.Config.DBTableMgr.Ins.DBBall1v1VODic[id];
            if(Assets.Scripts.DB.PlayerData.Ins.Gold < vo.qmingold)
            {
                UIManager.Ins.Open(UIKeys.TipsUI, "金币不足:" + vo.qmingold);
                return false;
            }
            else if(Assets.Scripts.DB.PlayerData.Ins.Gold > vo.qmaxgold)
            {
                UIManager.Ins.Open(UIKeys.TipsUI, "金币超过上限:" + vo.qmaxgold);
                return false;
            }
            return true;
        }

        public void OpenCommonEff(PointerEventData data)
        {
            OnDownBtnEff(CommonBtn);
        }

        public void OpenAllINEff(PointerEventData data)
        {
            OnDownBtnEff(VM["allInMode"]);
        }

        public void OpenSeniorEff(PointerEventData data)
        {
            OnDownBtnEff(VM["seniorMode"]);
        }

        public void OpenMasterEff(PointerEventData data)
        {
            OnDownBtnEff(VM["masterMode"]);
        }

        /// <summary>
        /// The onExit handler is assigned rather than added, so repeated presses replace it instead
        /// of stacking handlers.
        /// </summary>
        public void OnDownBtnEff(GameObject go)
        {
            iTween.ScaleTo(go, new Vector3(1.1f, 1.1f, 1.1f), 0.1f);
            // Shrinks the button back if the pointer leaves it after a press.
            EventListener.Get(go).onExit = p =>
            {
                iTween.ScaleTo(go, Vector3.one, 0.1f);
            }; 
        }

        public void OpenCommonMode(PointerEventData data)
        {
            // The button shrinks back before the gold check, so it returns to normal size even
            // when the check fails and no match starts.
            iTween.ScaleTo(CommonBtn, Vector3.one, 0.1f);
            if (!CheckModel(1))
            {
                return;
            }
            ClickHandler("EightBallCommonMode");
        }

        public void OpenAllINMode(PointerEventData data)
        {
            iTween.ScaleTo(VM["allInMode"], Vector3.one, 0.1f);
            // The All-In button checks row 3, and Senior checks row 2.
            if(!CheckModel(3))
            {
                return;
            }
            ClickHandler("EightBallAllInMode");
        }

        public void OpenSeniorMode(PointerEventData data)
        {
            iTween.ScaleTo(VM["seniorMode"], Vector3.one, 0.1f);

            if (!CheckModel(2))
            {
                return;
            }
            ClickHandler("EightBallSeniorMode");
        }

        public void OpenMasterMode(PointerEventData data)
        {
            iTween.ScaleTo(VM["masterMode"], Vector3.one, 0.1f);

            if (!CheckModel(4))
            {
                return;
            }
            ClickHandler("EightBallMasterMode");
        }

        /// <summary>
        /// Each click builds a new event object of type Click8Ball and dispatches it under the same
        /// key.
        /// </summary>
        void ClickHandler(String modeName)
        {
            Assets.scripts.core.eventw.EventW evt =new Assets.scripts.core.eventw.EventW(EventManager.Click8Ball);
            // The mode name string is what event listeners receive as the event object.
            evt.Obj = modeName;
            EventManager.Ins.dispatchEvent(EventManager.Click8Ball, evt);
        }
    }
