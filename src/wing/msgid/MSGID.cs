using message;
using wing.net.msg;

namespace wing.msgid
{
    /// <summary>
    /// Hall message ids as int constants, the type SocketMgr.AddMsgHandle takes. Each value is the
    /// nested Msg.MsgID of its message class.
    /// </summary>
    public static class MSGID
    {
        /// <summary>
        /// The ping carries no reply; its id is CMsgPingRequest's.
        /// </summary>
        public const int MSGIDNULL = (int)CMsgPingRequest.Msg.MsgID;
        public const int MSGID_CMSG_LOGIN_HALL_REQUEST = (int)CMsgLoginHallRequest.Msg.MsgID;
        public const int MSGID_CMSG_LOGIN_HALL_RESPONSE = (int)CMsgLoginHallResponse.Msg.MsgID;
        public const int MSGID_CMSG_LEAVE_HALL_REQUEST = (int)CMsgLeaveHallRequest.Msg.MsgID;
        public const int MSGID_CMSG_LEAVE_HALL_RESPONSE = (int)CMsgLeaveHallResponse.Msg.MsgID;
        public const int MSGID_CMSG_EXCHANGERESOURCE_REQUEST = (int)CMsgExchangeResourceRequest.Msg.MsgID;
        public const int MSGID_CMSG_EXCHANGERESOURCE_RESPONSE = (int)CMsgExchangeResourceResponse.Msg.MsgID;
        public const int MSGID_CMSG_RENAME_REQUEST = (int)CMsgRenameRequest.Msg.MsgID;
        public const int MSGID_CMSG_RENAME_RESPONSE = (int)CMsgRenameResponse.Msg.MsgID;
        public const int MSGID_CMSG_UPDATE_RESOURCE_RESPONSE = (int)CMsgUpdateResourceResponse.Msg.MsgID;
        public const int MSGID_CMSG_ALMS_RESPONSE = (int)CMsgAlmsResponse.Msg.MsgID;
        public const int MSGID_CMSG_BACK_HALL_OK = (int)CMsgBackHallOKRequest.Msg.MsgID;
    }
}
