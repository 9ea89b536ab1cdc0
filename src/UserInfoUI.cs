/*
 * Rename panel: InitUI prefills a random name, wires the enter and random buttons, and subscribes
 * to "CMsgRenameResponse", which OnDestroy removes. DoRenameAndHead sends the new name and sets
 * _IsSendingMsg so repeated clicks are ignored until OnRename or a delayed reset clears it. On a
 * Result of 0 the response updates PlayerData and the shown name, shows a success tip and closes
 * the panel; any other response shows a failure tip.
 */
using System;
using System.Linq;
using Assets.Resources.Config;
using Assets.Script.SystemQ.Socket.worker;
using Assets.Scripts.DB;
using Assets.Scripts.Tools;
using UnityEngine;
using UnityEngine.UI;
using wing.net.msg;

    public class UserInfoUI : TBUI
    {

        public override UIKeys UIKey
        {
            get { return UIKeys.UserInfoUI; }
        }

        private GameObject EscBtn;
        private GameObject EnterBtn;

        private int SelectHead = -1;
        private GameObject HeadBoy1;
        private GameObject HeadGirl1;

        private InputField InputName;
        private Text NameDefaultText;
        private Text NameText;

        
        private bool _IsSendingMsg;
        private string _PlayerName = string.Empty;
        private string _ResetDelayDoName = string.Empty;

        public override void InitUI()
        {
            EnterBtn = VM["enterBtn"];
            
            InputName = VM["inputName"].GetComponent<InputField>();
            NameDefaultText = VM["namedefaultText"].GetComponent<Text>();
            NameText = VM["nameText"].GetComponent<Text>();
            
            //随机名字
            InputName.text = RandomName();
            
            EventListener.Get(EnterBtn).onClick = DoRenameAndHead;

            EventListener.Get(VM["randomBtn"]).onClick = SetRDName;
            
            EventManager.Ins.addEventListener("CMsgRenameResponse", OnRename);
        }

        public void OnDestroy()
        {
            EventManager.Ins.removeEventListener("CMsgRenameResponse", OnRename);
        }


        //随机名字
        private string RandomName()
        {
            // Draws one random number in 0 to Count - 1 for xing and a separate one for ming; a
            // part is filled only when a dictionary key equals the number drawn. An unfilled part
            // stays null, which concatenation treats as empty, so an empty table returns an empty
            // name.
            var data = DBTableMgr.Ins.DBPlayernameVODic;
            string xing = null;
            string ming = null;
            
            int ran;

            if (data.Count > 0)
            {
                
                ran = UnityEngine.Random.Range(0, data.Count);
                foreach (var kv in data)
                {
                    
                    if (kv.Key == ran)
                    {
                        xing = kv.Value.qplayernamexing;
                    }
                }

                ran = UnityEngine.Random.Range(0, data.Count);
                foreach (var kv in data)
                {
                    if (kv.Key == ran)
                    {
                        ming = kv.Value.qplayernameming;
                    }
                }
            }
            else
            {
                UnityEngine.Debug.LogError("Playername.bytes文件出错，DBPlayernameVODic数据为空！");
            }

            return string.Format(xing + ming);
        }

        void SetRDName(UnityEngine.EventSystems.PointerEventData data)
        {
            InputName.text = string.Empty;
             
            InputName.text = RandomName();
            
        }
        
        private void DoRenameAndHead(UnityEngine.EventSystems.PointerEventData data)
        {
            if (_IsSendingMsg) return;
            MainUI.BtnEffect(data);
            
            // Empty input, or input equal to the current name, sends nothing and leaves the flag
            // unset.
            if (string.IsNullOrEmpty(InputName.text) || InputName.text.Equals(PlayerData.Ins.PlayerName)) return;

            _IsSendingMsg = true;
            _PlayerName = InputName.text;
            LoginMsgMgr.Ins.Rename(InputName.text + "\0");
            // The previous reset timer is deleted before a new one is scheduled, so only one
            // pending reset exists; if no response arrives, it clears _IsSendingMsg after 20
            // DelayDo time units.
            DelayDo.DeleteDelayDo(_ResetDelayDoName);
            _ResetDelayDoName = DelayDo.DelayDoWithTime("resetFlag", () => { _IsSendingMsg = false; },20);
        }

        private void OnRename(Assets.scripts.core.eventw.EventW e)
        {
            // An event of another type casts to null and falls through to the failure tip.
            var data = e as wing.eventw.MsgS2CEventW<CMsgRenameResponse>;
            // Any response clears the flag and cancels the pending reset, whether the rename
            // succeeded or not.
            _IsSendingMsg = false;
            DelayDo.DeleteDelayDo(_ResetDelayDoName);
            if (data != null && data.MsgBody.Result == 0)
            {
                PlayerData.Ins.PlayerName = data.MsgBody.rolename;
                NameDefaultText.text = data.MsgBody.rolename;
                
                UIManager.Ins.Open(UIKeys.TipsUI, "设置成功！");
                UIManager.Ins.Close(UIKeys.UserInfoUI);
                MainUI.SetNeedRefreshData();
                return;
            }
            UIManager.Ins.Open(UIKeys.TipsUI, "设置失败！");
        }

        public override void RefreshUI()
        {

        }

        public static void OpenRename()
        {
            UIManager.Ins.Open(UIKeys.UserInfoUI, null);
        }
    }
