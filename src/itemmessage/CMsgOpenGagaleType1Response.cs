/*
 * Replies to the open request with a required result code, a repeated list of
 * PBGagaleType1SingleInfo entries and a required nested PBUpdateResource named gold. The three
 * parts use field numbers 1 to 3, and unknown fields go to the extension store.
 */
using ProtoBuf;
using resourcemessage;
using System;
using System.Collections.Generic;

namespace itemmessage
{
  [ProtoContract(Name="CMsgOpenGagaleType1Response")]
  [Serializable]
  public class CMsgOpenGagaleType1Response : IExtensible
  {
    private int _Result;
    private PBUpdateResource _gold;
    private IExtension extensionObject;
    private readonly List<PBGagaleType1SingleInfo> _data = new List<PBGagaleType1SingleInfo>();

    public CMsgOpenGagaleType1Response()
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

    [ProtoMember(2, Name="data", DataFormat=DataFormat.Default)]
    public List<PBGagaleType1SingleInfo> data
    {
      get { return _data; }
    }

    /// <summary>
    /// Unlike data, gold has a setter and starts as null rather than as an empty object.
    /// </summary>
    [ProtoMember(3, IsRequired=true, Name="gold", DataFormat=DataFormat.Default)]
    public PBUpdateResource gold
    {
      get { return _gold; }
      set { _gold = value; }
    }

    [ProtoContract(Name="Msg")]
    public enum Msg
    {
      [ProtoEnum(Name="MsgID", Value=262154)] MsgID = 262154
    }
  }
}
