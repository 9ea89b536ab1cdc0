/*
 * Describes a proxy routing header: unsigned source and destination pairs, an EProxyCmd operation
 * flag and a 64-bit unsigned timestamp. All six fields are required, so each is written even when
 * zero, and all use varint encoding.
 */
using ProtoBuf;
using System;

namespace proxymessage
{
  [ProtoContract(Name="CProxyHead")]
  [Serializable]
  public class CProxyHead : IExtensible
  {
    /// <summary>
    /// The SrcFE/SrcID and DstFE/DstID pairs share the DstFE and DstID names of CMessageHead, but
    /// here they are uint rather than int.
    /// </summary>
    private uint _SrcFE;
    private uint _SrcID;
    private uint _DstFE;
    private uint _DstID;
    private EProxyCmd _OpFlag;
    private ulong _TimeStamp;
    private IExtension extensionObject;

    public CProxyHead()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoMember(1, IsRequired=true, Name="SrcFE", DataFormat=DataFormat.TwosComplement)]
    public uint SrcFE
    {
      get { return _SrcFE; }
      set { _SrcFE = value; }
    }

    [ProtoMember(2, IsRequired=true, Name="SrcID", DataFormat=DataFormat.TwosComplement)]
    public uint SrcID
    {
      get { return _SrcID; }
      set { _SrcID = value; }
    }

    [ProtoMember(3, IsRequired=true, Name="DstFE", DataFormat=DataFormat.TwosComplement)]
    public uint DstFE
    {
      get { return _DstFE; }
      set { _DstFE = value; }
    }

    [ProtoMember(4, IsRequired=true, Name="DstID", DataFormat=DataFormat.TwosComplement)]
    public uint DstID
    {
      get { return _DstID; }
      set { _DstID = value; }
    }

    /// <summary>
    /// OpFlag is an enum value; protobuf-net writes it as a varint and maps it back to EProxyCmd on
    /// read.
    /// </summary>
    [ProtoMember(5, IsRequired=true, Name="OpFlag", DataFormat=DataFormat.TwosComplement)]
    public EProxyCmd OpFlag
    {
      get { return _OpFlag; }
      set { _OpFlag = value; }
    }

    [ProtoMember(6, IsRequired=true, Name="TimeStamp", DataFormat=DataFormat.TwosComplement)]
    public ulong TimeStamp
    {
      get { return _TimeStamp; }
      set { _TimeStamp = value; }
    }
  }
}
