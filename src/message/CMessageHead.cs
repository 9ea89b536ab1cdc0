/*
 * Describes a message header made of a required MessageID and six optional fields for destination,
 * timestamp, room, role and entity. The optional fields declare a default of zero, so protobuf-net
 * omits them on write when they are zero and leaves them zero when they are absent on read. Every
 * field is a plain varint.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace message
{
  [ProtoContract(Name="CMessageHead")]
  [Serializable]
  public class CMessageHead : IExtensible
  {
    private int _MessageID;
    private int _DstFE;
    private int _DstID;
    private long _TimeStamp;
    private int _RoomID;
    private long _RoleID;
    private int _EntityID;
    private IExtension extensionObject;

    public CMessageHead()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// MessageID is the only required field and is written even when zero.
    /// </summary>
    [ProtoMember(1, IsRequired=true, Name="MessageID", DataFormat=DataFormat.TwosComplement)]
    public int MessageID
    {
      get { return _MessageID; }
      set { _MessageID = value; }
    }

    /// <summary>
    /// A negative DstFE is still written, as a ten-byte varint.
    /// </summary>
    [DefaultValue(0)]
    [ProtoMember(2, IsRequired=false, Name="DstFE", DataFormat=DataFormat.TwosComplement)]
    public int DstFE
    {
      get { return _DstFE; }
      set { _DstFE = value; }
    }

    [DefaultValue(0)]
    [ProtoMember(3, IsRequired=false, Name="DstID", DataFormat=DataFormat.TwosComplement)]
    public int DstID
    {
      get { return _DstID; }
      set { _DstID = value; }
    }

    /// <summary>
    /// TimeStamp and RoleID are 64-bit longs, while the other header fields are 32-bit ints, so
    /// moving a value between them can overflow.
    /// </summary>
    [DefaultValue(0L)]
    [ProtoMember(4, IsRequired=false, Name="TimeStamp", DataFormat=DataFormat.TwosComplement)]
    public long TimeStamp
    {
      get { return _TimeStamp; }
      set { _TimeStamp = value; }
    }

    [DefaultValue(0)]
    [ProtoMember(5, IsRequired=false, Name="RoomID", DataFormat=DataFormat.TwosComplement)]
    public int RoomID
    {
      get { return _RoomID; }
      set { _RoomID = value; }
    }

    [DefaultValue(0L)]
    [ProtoMember(6, IsRequired=false, Name="RoleID", DataFormat=DataFormat.TwosComplement)]
    public long RoleID
    {
      get { return _RoleID; }
      set { _RoleID = value; }
    }

    [DefaultValue(0)]
    [ProtoMember(7, IsRequired=false, Name="EntityID", DataFormat=DataFormat.TwosComplement)]
    public int EntityID
    {
      get { return _EntityID; }
      set { _EntityID = value; }
    }
  }
}
