using UnityEngine;
using UnityEngine.EventSystems;
using System;
using Assets.Scripts.Net.socket.worker;
using Assets.Script;
using Assets.Script.SystemQ.Socket.worker;
using Object = UnityEngine.Object;
using Assets.scripts.core.eventw;
/// <summary>
/// Screen with a single button that asks the server to leave the hall.
/// </summary>
class QuitUI : TBUI
{
    public override UIKeys UIKey
    {
        get { return UIKeys.QuitUI; }
    }

    public override void InitUI()
    {
        EventListener.Get(VM["quitbtn"]).onClick=DoQuit;
    }

    public override void RefreshUI()
    { 

    }

    void DoQuit(PointerEventData data)
    {
        // Asks to leave the hall, then quits the game as the table's own lost-connection notice does.
        LoginMsgMgr.Ins.RequestLeaveHall() ; 
        Application.Quit();
    }

 
}
