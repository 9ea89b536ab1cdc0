/*
 * A settings panel whose only behavior is closing: both the close button and the "blackbgTop"
 * backdrop route clicks to DoClose, which calls the base Close.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Resources.Config;
using UnityEngine;
using UnityEngine.UI;

    public class SystemSettingUI : TBUI
    {
        private GameObject _blackBgTop;

        public override UIKeys UIKey
        {
            get { return UIKeys.SystemSettingUI; }
        }

        public override void InitUI()
        {
            _blackBgTop = VM["blackbgTop"];

            EventListener.Get(VM["closesystemBtn"]).onClick = DoClose;
            EventListener.Get(_blackBgTop).onClick = DoClose;
            
        
        }

        public override void RefreshUI()
        {
        }

        private void DoClose(UnityEngine.EventSystems.PointerEventData data)
        {
            Close();
        }

        /// <summary>
        /// Waits 0.15 seconds before turning on the backdrop, so it needs InitUI to have set
        /// _blackBgTop first.
        /// </summary>
        private IEnumerator ShowBlack()
        {
            yield return new WaitForSeconds(0.15f);
            _blackBgTop.SetActive(true);
        }
    
    }
