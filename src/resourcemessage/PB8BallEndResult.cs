/*
 * Records an end result as three required varint fields: a 64-bit roleid, an int result and a
 * 64-bit betgold amount, each written even when zero.
 */
using ProtoBuf;
using System;

namespace resourcemessage
{
  [ProtoContract(Name="PB8BallEndResult")]
  [Serializable]
  public class PB8BallEndResult : IExtensible
  {
    private long _roleid;
    private int _result;
    private long _betgold;
    private IExtension extensionObject;

    public PB8BallEndResult()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoMember(1, IsRequired=true, Name="roleid", DataFormat=DataFormat.TwosComplement)]
    public long roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }

    [ProtoMember(2, IsRequired=true, Name="result", DataFormat=DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// Because betgold is a long, amounts beyond the int range fit; negative values encode as
    /// ten-byte varints.
    /// </summary>
    [ProtoMember(3, IsRequired=true, Name="betgold", DataFormat=DataFormat.TwosComplement)]
    public long betgold
    {
      get { return _betgold; }
      set { _betgold = value; }
    }
  }
}
