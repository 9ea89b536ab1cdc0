/*
 * Holds one role's lucky-28 round state as a protobuf-net contract. Fields 1 to 3 are required
 * 64-bit numbers and field 4 is a repeated int ball list. PBLucky28RoundInfo carries these in its
 * roleinfos list.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace resourcemessage
{
  /// <summary>
  /// State of one lucky-28 role in a round: its bet, its gold left and the balls it holds.
  /// </summary>
  [ProtoContract(Name="PBLucky28RoleInfo")]
  [Serializable]
  public class PBLucky28RoleInfo : IExtensible
  {
    private long _roleid;
    private long _betgold;
    private long _remaingold;
    private IExtension extensionObject;
    /// <summary>
    /// Readonly and created up front, so the getter never returns null and incoming balls are
    /// appended to it.
    /// </summary>
    private readonly List<int> _balllist = new List<int>();

    public PBLucky28RoleInfo()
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

    [ProtoMember(2, IsRequired=true, Name="betgold", DataFormat=DataFormat.TwosComplement)]
    public long betgold
    {
      get { return _betgold; }
      set { _betgold = value; }
    }

    /// <summary>
    /// Required: serialization always writes it, even when it is zero.
    /// </summary>
    [ProtoMember(3, IsRequired=true, Name="remaingold", DataFormat=DataFormat.TwosComplement)]
    public long remaingold
    {
      get { return _remaingold; }
      set { _remaingold = value; }
    }

    [ProtoMember(4, Name="balllist", DataFormat=DataFormat.TwosComplement)]
    public List<int> balllist
    {
      get { return _balllist; }
    }
  }
}
