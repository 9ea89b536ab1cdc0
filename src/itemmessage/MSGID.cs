namespace itemmessage
{
  /// <summary>
  /// Item request ids that LoginMsgMgr sends with. Each value is the nested Msg.MsgID of the
  /// request class.
  /// </summary>
  public enum MSGID
  {
    MSGID_CMSG_ITEM_DATA = (int)CMsgItemDataRequest.Msg.MsgID,
    MSGID_CMSG_ITEM_USE = (int)CMsgItemUseRequest.Msg.MsgID,
    MSGID_CMSG_SHOP_BUY = (int)CMsgShopBuyRequest.Msg.MsgID
  }
}
