/*
 * Declares the ListenerW callback taking an EventW, and the UIKeys interface identifiers.
 */
using Assets.scripts.core.eventw;


public delegate void ListenerW(EventW ev);
//*************************************************** 界面控制

#region UICONTROLLER
public enum UIKeys
{
    /// <summary>
    /// No explicit values: each key is numbered by position from 0, so inserting or reordering
    /// renumbers every later key.
    /// </summary>
    TBUI,
    Luck28PointUI,
    BagUI,
    ComfirmUI,
    EightMainUI,
    FightResultUI,
    HeadSettingUI,
    LevelSelectMenuUI,
    LoginPhone,
    LoginUI,
    MainUI,
    ModelSelectMenuUI,
    QuitUI,
    RankUI,
    RechargeUI,
    ShopAndBagUI,
    SystemSettingUI,
    TestUI,
    TipsUI,
    UserSettingUI,
    UserInfoUI,
    XingyunnanduUI,//幸运难度
    XingyunsaichangUI,//幸运赛场

    PreviewQiuzhuoUI,
    BuyUI,
    LuckySixUI,
    PickUI
}
#endregion 
