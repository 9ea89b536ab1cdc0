/*
 * Protobuf-net contract for the match-found reply with its room id, room server id and room type.
 * Its nested Msg enum fixes the id at 131081. EightBallRoom sends it to both matched roles with
 * RoomServerID 1.
 */
using ProtoBuf;
using System;

namespace roommessage
{
  /// <summary>
  /// Sent when a match is found: the room and room server to route to, and the room type.
  /// </summary>
  [ProtoContract(Name="CMsgGoRoomResponse")]
  [Serializable]
  public class CMsgGoRoomResponse : IExtensible
  {
    private int _RoomID;
    private int _RoomServerID;
    /// <summary>
    /// The room type enum lives in resourcemessage, so it is written with its namespace.
    /// </summary>
    private resourcemessage.enRoomType _RoomType;
    private IExtension extensionObject;

    public CMsgGoRoomResponse()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoMember(1, IsRequired=true, Name="RoomID", DataFormat=DataFormat.TwosComplement)]
    public int RoomID
    {
      get { return _RoomID; }
      set { _RoomID = value; }
    }

    [ProtoMember(2, IsRequired=true, Name="RoomServerID", DataFormat=DataFormat.TwosComplement)]
    public int RoomServerID
    {
      get { return _RoomServerID; }
      set { _RoomServerID = value; }
    }

    [ProtoMember(3, IsRequired=true, Name="RoomType", DataFormat=DataFormat.TwosComplement)]
    public resourcemessage.enRoomType RoomType
    {
      get { return _RoomType; }
      set { _RoomType = value; }
    }

    /// <summary>
    /// The nested enum gives the message id to MessageID.MESSAGE_GO_ROOM_RES and the server stub.
    /// </summary>
    [ProtoContract(Name="Msg")]
    public enum Msg
    {
      [ProtoEnum(Name="MsgID", Value=131081)] MsgID = 131081
    }
  }
}
