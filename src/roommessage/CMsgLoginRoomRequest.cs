using ProtoBuf;
using System;

namespace roommessage
{
  /// <summary>
  /// Asks to be matched into a room of the given type. The reply is CMsgLoginRoomResponse (131078).
  /// </summary>
  [ProtoContract(Name="CMsgLoginRoomRequest")]
  [Serializable]
  public class CMsgLoginRoomRequest : IExtensible
  {
    private int _RoomType;
    private IExtension extensionObject;

    public CMsgLoginRoomRequest()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoMember(1, IsRequired=true, Name="RoomType", DataFormat=DataFormat.TwosComplement)]
    public int RoomType
    {
      get { return _RoomType; }
      set { _RoomType = value; }
    }

    [ProtoContract(Name="Msg")]
    public enum Msg
    {
      [ProtoEnum(Name="MsgID", Value=131077)] MsgID = 131077
    }
  }
}
