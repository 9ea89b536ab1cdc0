/*
 * Settings panel that shows the player's name and current head sprite from PlayerData.Ins and
 * wires buttons for close, system settings, head settings and quitting. InitUI looks up the
 * widgets, binds the handlers and then calls RefreshUI. RefreshUI writes to PlayerName and
 * PlayHeadImg, so it needs InitUI to have assigned them first.
 */
using Assets.Scripts.DB;
using message;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UserSettingUI : TBUI
{
    private GameObject _blackBg;

    private Text PlayerName;
    private Image PlayHeadImg;

    public UserSettingUI() { }
    public override UIKeys UIKey
    {
        get
        {
            return UIKeys.UserSettingUI;
        }
    }

    public override void InitUI()
    {
        _blackBg = this.VM["blackbg"];
        EventListener.Get(this.VM["closesettingBtn"]).onClick = this.DoClose;
        // Clicking the dark background closes the panel, the same way the close button does.
        EventListener.Get(_blackBg).onClick = this.DoClose;


        EventListener.Get(this.VM["systemsettingBtn"]).onClick = this.OpenSystmeSettingUI;
        EventListener.Get(this.VM["headsettingBtn"]).onClick = this.OpenHeadSettingUI;
        EventListener.Get(this.VM["quitBtn"]).onClick = this.DoQuit;

        this.PlayerName = this.VM["playNameUserSettingUI"].GetComponent<Text>();
        this.PlayHeadImg = this.VM["playerHeadUserSettingUI"].GetComponent<Image>();

        // Refreshes once at init, so the name and head are shown as soon as the panel opens.
        RefreshUI();
    }

    public override void RefreshUI()
    {
        PlayerName.text = Assets.Scripts.DB.PlayerData.Ins.PlayerName;
        PlayHeadImg.sprite = Assets.Scripts.DB.PlayerData.Ins.MyCurrentHeadUrl;
    }

    private void DoClose(PointerEventData data)
    {
        base.Close();
    }

    private void OpenSystmeSettingUI(PointerEventData data)
    {
        UIManager.Ins.Open(UIKeys.SystemSettingUI);
    }

    private void OpenHeadSettingUI(PointerEventData data)
    {
        // This button opens no head-setting screen; it only shows a tips popup saying the feature
        // is not yet open.
        UIManager.Ins.Open(UIKeys.TipsUI, "功能暂未开启");
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    private void DoQuit(PointerEventData data)
    {
        Application.Quit();
    }
}
