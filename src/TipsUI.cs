/*
 * Transient tip popup: each refresh sizes the panel to the message, moves it in front of the UI
 * root's children, and restarts a two-second timer that hides it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

    public class TipsUI : TBUI
    {
        public Text TipsTxt;

        private Coroutine _closeTipsCoroutine;

        public override UIKeys UIKey
        {
            get
            {
                return UIKeys.TipsUI;
            }
        }

        public override void InitUI()
        {
            TipsTxt = VM["tipsTxt"].GetComponent<Text>();
        }

        private IEnumerator CloseTips()
        {
            yield return new WaitForSeconds(2f);
            gameObject.SetActive(false);
        }

        public override void RefreshUI()
        {
            // Width grows with message length plus 4 characters at 25 units each, so a 6-character
            // message gives 250 by 72.
            GetComponent<RectTransform>().sizeDelta = new Vector2((Param.ToString().Length + 4) * 25, 72);
            this.TipsTxt.text = Param.ToString();
            this.transform.SetSiblingIndex(UIManager.Ins.UIRoot.childCount);
            // Stopping the earlier timer gives each new tip a full two seconds instead of being
            // hidden by a previous tip's timer.
            if (_closeTipsCoroutine != null)
            {
                StopCoroutine(_closeTipsCoroutine);
            }
            _closeTipsCoroutine = StartCoroutine(CloseTips());
        }

        void Update()
        {

        }

       
    }
