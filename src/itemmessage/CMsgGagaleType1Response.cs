/*
 * Describes the protobuf-net reply to the empty request with ID 262151. It carries a required
 * integer result code, a repeated list of PBGagaleType1SingleInfo entries, and a store for unknown
 * fields.
 */
using ProtoBuf;
using resourcemessage;
using System;
using System.Collections.Generic;

namespace itemmessage
{
  [ProtoContract(Name="CMsgGagaleType1Response")]
  [Serializable]
  public class CMsgGagaleType1Response : IExtensible
  {
    private int _Result;
    private IExtension extensionObject;
    private readonly List<PBGagaleType1SingleInfo> _data = new List<PBGagaleType1SingleInfo>();

    public CMsgGagaleType1Response()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoMember(1, IsRequired=true, Name="Result", DataFormat=DataFormat.TwosComplement)]
    public int Result
    {
      get { return _Result; }
      set { _Result = value; }
    }

    /// <summary>
    /// The list is created once and has no setter, so protobuf-net appends decoded entries to it.
    /// An empty list writes nothing to the wire.
    /// </summary>
    [ProtoMember(2, Name="data", DataFormat=DataFormat.Default)]
    public List<PBGagaleType1SingleInfo> data
    {
      get { return _data; }
    }

    [ProtoContract(Name="Msg")]
    public enum Msg
    {
      [ProtoEnum(Name="MsgID", Value=262152)] MsgID = 262152
    }
  }
}
