/*
 * Groups a lucky-28 round as a protobuf-net contract. It has a repeated PBLucky28RoleInfo list and
 * a repeated int list of balls left, and both are filled in place.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace resourcemessage
{
  /// <summary>
  /// Lucky-28 round state: one entry per role and the balls still left in the pool.
  /// </summary>
  [ProtoContract(Name="PBLucky28RoundInfo")]
  [Serializable]
  public class PBLucky28RoundInfo : IExtensible
  {
    private IExtension extensionObject;
    private readonly List<PBLucky28RoleInfo> _roleinfos = new List<PBLucky28RoleInfo>();
    private readonly List<int> _leftballlist = new List<int>();

    public PBLucky28RoundInfo()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// DataFormat.Default encodes each role as a length-delimited nested message.
    /// </summary>
    [ProtoMember(1, Name="roleinfos", DataFormat=DataFormat.Default)]
    public List<PBLucky28RoleInfo> roleinfos
    {
      get { return _roleinfos; }
    }

    [ProtoMember(2, Name="leftballlist", DataFormat=DataFormat.TwosComplement)]
    public List<int> leftballlist
    {
      get { return _leftballlist; }
    }
  }
}
