using ProtoBuf;
using System;

namespace resourcemessage
{
  /// <summary>
  /// One scratch-card entry. The client reads no field of it.
  /// </summary>
  [ProtoContract(Name="PBGagaleType1SingleInfo")]
  [Serializable]
  public class PBGagaleType1SingleInfo : IExtensible
  {
    private IExtension extensionObject;

    public PBGagaleType1SingleInfo()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
