namespace roommessage
{
  /// <summary>
  /// Room message ids that LoginMsgMgr registers and sends. Each value is the nested Msg.MsgID of
  /// its message class.
  /// </summary>
  public enum MSGID
  {
    MSGID_CMSG_LUCKY28PREPARE = (int)CMsgLucky28PrepareResponse.Msg.MsgID,
    MSGID_CMSG_LUCKY28START = (int)CMsgLucky28StartResponse.Msg.MsgID,
    MSGID_CMSG_LUCKY28END = (int)CMsgLucky28EndResponse.Msg.MsgID,
    MSGID_CMSG_LUCKY28SHOTROLE = (int)CMsgLucky28ShotRoleResponse.Msg.MsgID,
    MSGID_CMSG_LUCKY28SHOTRESULT = (int)CMsgLucky28ShotResultResponse.Msg.MsgID,
    MSGID_CMSG_8BALLCANNOTCONTINUE = (int)CMsg8BallCannotContinueResponse.Msg.MsgID,
    MSGID_CMSG_LUCKY28SHOT = (int)CMsgLucky28ShotRequest.Msg.MsgID,
    MSGID_CMSG_LUCKY28SETTLEMENTEND = (int)CMsgLucky28SettlementEndRequest.Msg.MsgID,
    MSGID_CMSG_LEAVEROOM = (int)CMsgLeaveRoomRequest.Msg.MsgID
  }
}
