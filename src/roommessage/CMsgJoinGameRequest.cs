using ProtoBuf;
using System;

namespace roommessage
{
  /// <summary>
  /// Body-less request to enter the room named by the last CMsgGoRoomResponse. The reply is
  /// CMsgJoinGameResponse (131083).
  /// </summary>
  [ProtoContract(Name="CMsgJoinGameRequest")]
  [Serializable]
  public class CMsgJoinGameRequest : IExtensible
  {
    private IExtension extensionObject;

    public CMsgJoinGameRequest()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name="Msg")]
    public enum Msg
    {
      [ProtoEnum(Name="MsgID", Value=16908298)] MsgID = 16908298
    }
  }
}
