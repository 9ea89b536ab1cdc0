/*
 * Holds one resource change as a protobuf-net contract: a resource type enum and a 64-bit amount.
 */
using ProtoBuf;
using System;

namespace resourcemessage
{
  /// <summary>
  /// New amount of one resource of the role. Both fields are required.
  /// </summary>
  [ProtoContract(Name="PBUpdateResource")]
  [Serializable]
  public class PBUpdateResource : IExtensible
  {
    private EResourceType _type;
    private long _num;
    private IExtension extensionObject;

    public PBUpdateResource()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The enum goes on the wire as the varint of its numeric value.
    /// </summary>
    [ProtoMember(1, IsRequired=true, Name="type", DataFormat=DataFormat.TwosComplement)]
    public EResourceType type
    {
      get { return _type; }
      set { _type = value; }
    }

    [ProtoMember(2, IsRequired=true, Name="num", DataFormat=DataFormat.TwosComplement)]
    public long num
    {
      get { return _num; }
      set { _num = value; }
    }
  }
}
