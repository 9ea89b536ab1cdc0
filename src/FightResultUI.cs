/*
 * Shows the end-of-fight panel from values held in PlayerData. InitUI hides the panel and hooks
 * its close button. RefreshUI shows it only while ShowResult is set, then places the win marker
 * and gold effect on one side depending on Win. It shows the signed gold change, clears it, and
 * fills in both players' names and head sprites. Closing clears ShowResult, so a later refresh
 * leaves the panel hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.DB;
using UnityEngine.EventSystems;

    class FightResultUI : TBUI
    {
        GameObject Win;
        GameObject GoldEffect;
        Text WinGold;
        GameObject Result;
        GameObject CloseResult;

        public override UIKeys UIKey
        {
            get
            {
                return UIKeys.FightResultUI;
            }
        }

        public override void InitUI()
        {
            Win = VM["win"];
            GoldEffect = VM["goldeffect"];
            WinGold = VM["goldnum"].GetComponent<Text>();
            Result = VM["FightResultUI"];
            CloseResult = VM["closeresult"];

            // The panel stays hidden until RefreshResult finds ShowResult set.
            Result.SetActive(false);
            EventListener.Get(CloseResult).onClick = DoCloseResult;
        }

        public override void RefreshUI()
        {
            RefreshResult();
        }
        public void DoCloseResult(PointerEventData data)
        {
            PlayerData.Ins.ShowResult = false;
            Result.SetActive(false);
        }
        public void RefreshResult()
        {
            if (PlayerData.Ins.ShowResult)
            {
                Result.SetActive(true);
                // A win puts the marker at x = -237 and the gold effect at x = 125, turned 180°
                // about Y. A loss mirrors this, with the marker at x = 120 and the effect at x =
                // -235 with no rotation.
                if (PlayerData.Ins.Win)
                {
                    (Win.transform as RectTransform).anchoredPosition = new Vector2(-237, 70);
                    GoldEffect.transform.localPosition = new Vector3(125, -22, -200);
                    GoldEffect.transform.localRotation = Quaternion.identity;
                    GoldEffect.transform.localRotation = Quaternion.AngleAxis(180, new Vector3(0, 1, 0));
                }
                else
                {
                    (Win.transform as RectTransform).anchoredPosition = new Vector2(120, 70);
                    GoldEffect.transform.localPosition = new Vector3(-235, -22, -200);
                    GoldEffect.transform.localRotation = Quaternion.identity;
                }
                // The sign is handled by case. For example, -50 prints "-50" through ToString, 30
                // prints "+30", and 0 prints "+0" with the gold effect hidden.
                if (PlayerData.Ins.WinGold < 0)
                {
                    GoldEffect.SetActive(true);
                    WinGold.text = PlayerData.Ins.WinGold.ToString();
                }
                else if (PlayerData.Ins.WinGold > 0)
                {
                    GoldEffect.SetActive(true);
                    WinGold.text = "+" + PlayerData.Ins.WinGold;
                }
                else
                {
                    GoldEffect.SetActive(false);
                    WinGold.text = "+" + PlayerData.Ins.WinGold;
                }
                // WinGold is cleared after it is shown, so a second refresh while ShowResult is
                // still set shows "+0".
                PlayerData.Ins.WinGold = 0;
                VM["myresultname"].GetComponent<Text>().text = PlayerData.Ins.PlayerName;
                VM["otherresultname"].GetComponent<Text>().text = PlayerData.Ins.EnemyName;
                // LoadHead maps head index 0 to a fixed default sprite. Other indexes go through
                // the player icon table.
                VM["myresulthead"].GetComponent<Image>().sprite=LoadManager.Ins.LoadHead(PlayerData.Ins.HeadIndex);
                VM["enemyresulthead"].GetComponent<Image>().sprite= LoadManager.Ins.LoadHead(PlayerData.Ins.EnemyHead);
            }
        }
    }
