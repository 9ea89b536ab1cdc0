namespace itemmessage
{
  /// <summary>
  /// Item message ids that LoginMsgMgr registers its reply handlers under. Each value is the nested
  /// Msg.MsgID of the reply class; the requests go out with their own class's Msg.MsgID.
  /// </summary>
  public enum MSGID
  {
    MSGID_CMSG_ITEM_DATA = (int)CMsgItemDataResponse.Msg.MsgID,
    MSGID_CMSG_ITEM_USE = (int)CMsgItemUseResponse.Msg.MsgID,
    MSGID_CMSG_SHOP_BUY = (int)CMsgShopBuyResponse.Msg.MsgID
  }
}
