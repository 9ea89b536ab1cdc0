/*
 * Encodes a request that names one item by both its ID and its ArrayIndex. Each is a required
 * varint field that is written even when zero, and the nested enum holds a message ID one less
 * than the reply's.
 */
using ProtoBuf;
using System;

namespace itemmessage
{
  [ProtoContract(Name="CMsgItemUseRequest")]
  [Serializable]
  public class CMsgItemUseRequest : IExtensible
  {
    private int _ItemID;
    private int _ArrayIndex;
    private IExtension extensionObject;

    public CMsgItemUseRequest()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Negative values are still legal, but under TwosComplement each one encodes as a ten-byte
    /// varint.
    /// </summary>
    [ProtoMember(1, IsRequired=true, Name="ItemID", DataFormat=DataFormat.TwosComplement)]
    public int ItemID
    {
      get { return _ItemID; }
      set { _ItemID = value; }
    }

    [ProtoMember(2, IsRequired=true, Name="ArrayIndex", DataFormat=DataFormat.TwosComplement)]
    public int ArrayIndex
    {
      get { return _ArrayIndex; }
      set { _ArrayIndex = value; }
    }

    [ProtoContract(Name="Msg")]
    public enum Msg
    {
      [ProtoEnum(Name="MsgID", Value=262147)] MsgID = 262147
    }
  }
}
