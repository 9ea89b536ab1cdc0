/*
 * Shows the mode-choice menu over MainUI. The submenu1v1 button hides this menu, queues the
 * nanduUI animation on MainUI and opens the level menu. The submenu3ren and submenu8ren buttons
 * show a tip, and submenuback closes the menu with the MainUI_moshixuanze_in animation. Buttons
 * shrink to 0.9 on press and return to full size on exit or release.
 */
using UnityEngine;
using UnityEngine.EventSystems;

class ModelSelectMenuUI : TBUI
{
    GameObject Submenu;
    GameObject SubmenuBack;
    GameObject Submenu1v1;
    GameObject Submenu3ren;
    GameObject Submenu8ren;
    GameObject uiroot;
    GameObject mainUI;

    public override UIKeys UIKey
    {
        get
        {
            return UIKeys.ModelSelectMenuUI;
        }
    }

    public override void InitUI()
    {
        SubmenuBack = VM["submenuback"];
        Submenu1v1 = VM["submenu1v1"];
        Submenu3ren = VM["submenu3ren"];
        Submenu8ren = VM["submenu8ren"];

        EventListener.Get(SubmenuBack).onClick = SubmenuQuit;
        EventListener.Get(Submenu1v1).onClick = OpenSubmenu1v1Menu;
        EventListener.Get(Submenu1v1).onDown = OpenSubmenu1v1Eff;
        EventListener.Get(Submenu3ren).onClick = OpenTestUI;
        EventListener.Get(Submenu3ren).onDown = OpenSubmenu3renEff;
        EventListener.Get(Submenu8ren).onClick = OpenTestUI;
        EventListener.Get(Submenu8ren).onDown = OpenSubmenu8renEff;

        // Needs MainUI as a child of this menu's own parent; otherwise the lookup finds no object.
        this.uiroot = this.transform.parent.gameObject;
        this.mainUI = this.uiroot.transform.FindChild("MainUI").gameObject;
    }
    public override void RefreshUI()
    {
    }

    #region 拖拽松手播放

    public void OpenSubmenu1v1Eff(PointerEventData data)
    {
        OnDownBtnEff(Submenu1v1);
    }
    public void OpenSubmenu3renEff(PointerEventData data)
    {
        OnDownBtnEff(Submenu3ren);
    }
    public void OpenSubmenu8renEff(PointerEventData data)
    {
        OnDownBtnEff(Submenu8ren);
    }

    public void OnDownBtnEff(GameObject go)
    {
        iTween.ScaleTo(go, new Vector3(0.9f, 0.9f, 0.9f), 0.1f);
        // Reassigned on each press; it captures go, so it restores the button that was pressed.
        EventListener.Get(go).onExit = delegate (PointerEventData p) { iTween.ScaleTo(go, Vector3.one, 0.1f); };
    }
    #endregion

    void OpenTestUI(PointerEventData data)
    {
        // Restores the pressed button, the 3-player or the 8-player one.
        iTween.ScaleTo(data.pointerPress, Vector3.one, 0.1f);
        UIManager.Ins.Open(UIKeys.TipsUI, "玩命开发中，敬请期待！");
    }
    public void OpenSubmenu1v1Menu(PointerEventData data)
    {
        iTween.ScaleTo(Submenu1v1, Vector3.one, 0.1f);
        // Hides this menu by deactivating it instead of calling UIManager.Close, as SubmenuQuit
        // does.
        this.gameObject.SetActive(false);
        mainUI.GetComponent<Animation>().PlayQueued("nanduUI");
        UIManager.Ins.Open(UIKeys.LevelSelectMenuUI);
    }

    public void SubmenuQuit(PointerEventData data)
    {
        UIManager.Ins.Close(UIKeys.ModelSelectMenuUI);
        mainUI.GetComponent<Animation>().PlayQueued("MainUI_moshixuanze_in");
    }
}
