/*
 * Gathers reply ids from the item, room and wing.net.msg namespaces into one enum. The using
 * directives bring those reply classes into scope. Each member is a cast of a constant, so the
 * enum holds the same numbers as the classes.
 */
using itemmessage;
using roommessage;
using wing.net.msg;

namespace message
{
  /// <summary>
  /// Ids of the server replies that SocketMgr.RegMsgCore decodes. Each value is the nested
  /// Msg.MsgID of the reply class, so the two cannot drift apart.
  /// </summary>
  public enum MessageID
  {
    MESSAGE_SYSTEM_ERROR_RES = (int)CMsgSystemErrorResponse.Msg.MsgID,
    MESSAGE_LOGIN_HALL_RES = (int)CMsgLoginHallResponse.Msg.MsgID,
    MESSAGE_LEAVE_HALL_RES = (int)CMsgLeaveHallResponse.Msg.MsgID,
    /// <summary>
    /// Equals 131078, CMsgLoginRoomResponse's id.
    /// </summary>
    MESSAGE_LOGIN_ROOM_RES = (int)CMsgLoginRoomResponse.Msg.MsgID,
    MESSAGE_EXCHANGE_RESOURCE_RES = (int)CMsgExchangeResourceResponse.Msg.MsgID,
    /// <summary>
    /// Equals 131081, CMsgGoRoomResponse's id.
    /// </summary>
    MESSAGE_GO_ROOM_RES = (int)CMsgGoRoomResponse.Msg.MsgID,
    MESSAGE_JOIN_GAME_RES = (int)CMsgJoinGameResponse.Msg.MsgID,
    /// <summary>
    /// These three item replies answer the three item requests listed in itemmessage.MSGID.
    /// </summary>
    MESSAGE_ITEM_DATA_RES = (int)CMsgItemDataResponse.Msg.MsgID,
    MESSAGE_ITEM_USE_RES = (int)CMsgItemUseResponse.Msg.MsgID,
    MESSAGE_Shop_BUY_RES = (int)CMsgShopBuyResponse.Msg.MsgID,
    MESSAGE_RENAME_RES = (int)CMsgRenameResponse.Msg.MsgID,
    MESSAGE_UPDATE_RESOURCE_RES = (int)CMsgUpdateResourceResponse.Msg.MsgID,
    MESSAGE_ALMS_RES = (int)CMsgAlmsResponse.Msg.MsgID,
    /// <summary>
    /// The 8-ball replies the room stub sends are round start, kick info, position, end game and
    /// leave match.
    /// </summary>
    MESSAGE_8BALL_ROUND_START_RES = (int)CMsg8BallRoundStartResponse.Msg.MsgID,
    MESSAGE_8BALL_KICK_INFO_RES = (int)CMsg8BallKickInfoResponse.Msg.MsgID,
    MESSAGE_8BALL_POSITION_RES = (int)CMsg8BallPositionResponse.Msg.MsgID,
    MESSAGE_8BALL_END_GAME_RES = (int)CMsg8BallEndGameResponse.Msg.MsgID,
    MESSAGE_8BALL_LEAVE_MATCH_RES = (int)CMsg8BallLeaveMatchResponse.Msg.MsgID,
    MESSAGE_8BALL_CANNOT_CONTINUE_RES = (int)CMsg8BallCannotContinueResponse.Msg.MsgID,
    /// <summary>
    /// The lucky-28 replies also appear in roommessage.MSGID under other names, so each of these
    /// numbers has two names.
    /// </summary>
    MESSAGE_LUCKY28_PREPARE_RES = (int)CMsgLucky28PrepareResponse.Msg.MsgID,
    MESSAGE_LUCKY28_START_RES = (int)CMsgLucky28StartResponse.Msg.MsgID,
    MESSAGE_LUCKY28_END_RES = (int)CMsgLucky28EndResponse.Msg.MsgID,
    MESSAGE_LUCKY28_SHOT_ROLE_RES = (int)CMsgLucky28ShotRoleResponse.Msg.MsgID,
    MESSAGE_LUCKY28_SHOT_RESULT_RES = (int)CMsgLucky28ShotResultResponse.Msg.MsgID
  }
}
