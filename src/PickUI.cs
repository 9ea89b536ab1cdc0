/*
 * Runs a waiting panel for a match: a looping roll of head images, plus a countdown that closes
 * the panel when it runs out. InitUI wires the close button and a success event, and RefreshUI
 * starts the countdown again. Every close path goes through DoClose, which sends a leave-match
 * request, removes the success listener and closes the panel. When the success event arrives,
 * another UI is opened before that close.
 */
using UnityEngine;
using System.Collections;
using Assets.Scripts.Net.socket.worker;

public class PickUI : TBUI
{
    private const int countDownTime = 40;
    public override UIKeys UIKey
    {
        get { return UIKeys.PickUI; }
    }
    private GameObject closeBtn;
    private GameObject logoImg;
    private GameObject countDownText;
    Trimming Roll;
    private Coroutine timerRoutine;

    public override void InitUI()
    {
        closeBtn = VM["closematch"];
        logoImg = VM["LogoImg"];
        countDownText = VM["countdown"];
        logoImg.GetComponent<UnityEngine.UI.Image>().sprite = LoadManager.Ins.LoadSprite("Textures/ui/TongYong/ui_xingyun28");
        EventListener.Get(closeBtn).onClick = DoClose;
        EventManager.Ins.addEventListener(EventManager.XingyunFightingSucceed, PickUIClose);

        Roll = VM["rolleffect"].AddTBComponent("Trimming") as Trimming;
        Roll.Height = 104;
        Roll.MaxH = 104;
        Roll.Trim = VM["roll1"].GetComponent<UnityEngine.UI.Image>();
        Roll.Trim.GetComponent<UnityEngine.UI.Image>().sprite = LoadManager.Ins.LoadHead(0);
        Roll.Trim2 = VM["roll2"].GetComponent<UnityEngine.UI.Image>();
        Roll.Trim2.GetComponent<UnityEngine.UI.Image>().sprite = LoadManager.Ins.LoadHead(1);
        Roll.Trim3 = VM["roll3"].GetComponent<UnityEngine.UI.Image>();
        Roll.Trim3.GetComponent<UnityEngine.UI.Image>().sprite = LoadManager.Ins.LoadHead(0);
    }
    public override void RefreshUI()
    {
        if (timerRoutine != null)
            StopCoroutine(timerRoutine);
        // The previous coroutine is stopped first so only one countdown runs. With 40, the text
        // shows 40 down to 0, one value per second, and DoClose runs about 41 seconds after the
        // start.
        timerRoutine = StartCoroutine(Timer(countDownTime));
    }
    void DoClose(UnityEngine.EventSystems.PointerEventData data)
    {
        EightBallMsgMgr.Ins.OnCMsg8BallLeaveMatchRequest();
        EventManager.Ins.removeEventListener(EventManager.XingyunFightingSucceed, PickUIClose);
        UIManager.Ins.Close(UIKeys.PickUI);
    }

    void PickUIClose(Assets.scripts.core.eventw.EventW ev)
    {
        UIManager.Ins.Open(UIKeys.XingyunsaichangUI, null);
        DoClose(null);
    }

    void PickUIFailClose(Assets.scripts.core.eventw.EventW ev)
    {
        DoClose(null);
    }

    IEnumerator Timer(int totleTime)
    {
        while (totleTime >= 0)
        {
            countDownText.GetComponent<UnityEngine.UI.Text>().text = totleTime.ToString();
            totleTime--;
            yield return new WaitForSeconds(1);
        }
        DoClose(null);
    }

    void Update()
    {
        // Advances the roll by 12 on every frame while the panel is active.
        Roll.Move(12);
    }
}
