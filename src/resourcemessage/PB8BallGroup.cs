/*
 * Pairs a required 64-bit roleid with a repeated list of integers, balllist, sent unpacked under
 * field 2.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace resourcemessage
{
  [ProtoContract(Name="PB8BallGroup")]
  [Serializable]
  public class PB8BallGroup : IExtensible
  {
    private long _roleid;
    private IExtension extensionObject;
    /// <summary>
    /// The list has no setter, so deserialization appends to this instance, and an empty list
    /// leaves field 2 absent.
    /// </summary>
    private readonly List<int> _balllist = new List<int>();

    public PB8BallGroup()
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

    [ProtoMember(2, Name="balllist", DataFormat=DataFormat.TwosComplement)]
    public List<int> balllist
    {
      get { return _balllist; }
    }
  }
}
