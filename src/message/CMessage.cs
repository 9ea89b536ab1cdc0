/*
 * Forms an envelope of a required CMessageHead as field 1 and an optional unsigned 64-bit MsgPara
 * as field 2, plus an extension store for unknown fields.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace message
{
  [ProtoContract(Name="CMessage")]
  [Serializable]
  public class CMessage : IExtensible
  {
    private CMessageHead _MsgHead;
    private ulong _MsgPara;
    private IExtension extensionObject;

    public CMessage()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoMember(1, IsRequired=true, Name="MsgHead", DataFormat=DataFormat.Default)]
    public CMessageHead MsgHead
    {
      get { return _MsgHead; }
      set { _MsgHead = value; }
    }

    /// <summary>
    /// MsgPara uses FixedSize, so it is encoded as an eight-byte fixed64 whatever its value, rather
    /// than as a varint.
    /// </summary>
    [DefaultValue(0f)]
    [ProtoMember(2, IsRequired=false, Name="MsgPara", DataFormat=DataFormat.FixedSize)]
    public ulong MsgPara
    {
      get { return _MsgPara; }
      set { _MsgPara = value; }
    }
  }
}
