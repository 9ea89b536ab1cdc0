/*
 * Carries one status integer for a 64-bit roleid. Both are required varint fields and are written
 * even when zero.
 */
using ProtoBuf;
using System;

namespace resourcemessage
{
  [ProtoContract(Name="PBEightBallStatus")]
  [Serializable]
  public class PBEightBallStatus : IExtensible
  {
    private long _roleid;
    private int _status;
    private IExtension extensionObject;

    public PBEightBallStatus()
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

    /// <summary>
    /// No status values are defined here; any int is accepted and passed through unchanged,
    /// including negatives, which cost ten bytes.
    /// </summary>
    [ProtoMember(2, IsRequired=true, Name="status", DataFormat=DataFormat.TwosComplement)]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
  }
}
