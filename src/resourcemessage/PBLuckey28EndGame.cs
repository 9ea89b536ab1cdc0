/*
 * Carries one role's lucky-28 settlement as a protobuf-net contract. Fields 1 to 5 are three
 * required 64-bit numbers, a repeated int ball list and a required result enum. Scalars have
 * setters. The list has only a getter and is filled in place when deserialized.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace resourcemessage
{
  /// <summary>
  /// Lucky-28 end of game for one role: gold won, gold now, balls held and the result.
  /// </summary>
  [ProtoContract(Name="PBLuckey28EndGame")]
  [Serializable]
  public class PBLuckey28EndGame : IExtensible
  {
    private long _roleid;
    private long _addgold;
    private long _totalgold;
    private EGameResult _result;
    private IExtension extensionObject;
    /// <summary>
    /// Created with the object, so balllist never returns null and deserialization appends to this
    /// same list.
    /// </summary>
    private readonly List<int> _balllist = new List<int>();

    public PBLuckey28EndGame()
    {
    }

    /// <summary>
    /// protobuf-net keeps fields not in this contract here, so they survive a round trip.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// TwosComplement is a plain varint, so a negative value takes ten bytes on the wire.
    /// </summary>
    [ProtoMember(1, IsRequired=true, Name="roleid", DataFormat=DataFormat.TwosComplement)]
    public long roleid
    {
      get { return _roleid; }
      set { _roleid = value; }
    }

    [ProtoMember(2, IsRequired=true, Name="addgold", DataFormat=DataFormat.TwosComplement)]
    public long addgold
    {
      get { return _addgold; }
      set { _addgold = value; }
    }

    [ProtoMember(3, IsRequired=true, Name="totalgold", DataFormat=DataFormat.TwosComplement)]
    public long totalgold
    {
      get { return _totalgold; }
      set { _totalgold = value; }
    }

    [ProtoMember(4, Name="balllist", DataFormat=DataFormat.TwosComplement)]
    public List<int> balllist
    {
      get { return _balllist; }
    }

    /// <summary>
    /// EGameResult_Succeed (0) is a win.
    /// </summary>
    [ProtoMember(5, IsRequired=true, Name="result", DataFormat=DataFormat.TwosComplement)]
    public EGameResult result
    {
      get { return _result; }
      set { _result = value; }
    }
  }
}
