using ProtoBuf;
using System;

namespace resourcemessage
{
  /// <summary>
  /// Item list saved with the role data. The client reads no field of it.
  /// </summary>
  [ProtoContract(Name="PBDataItemList")]
  [Serializable]
  public class PBDataItemList : IExtensible
  {
    private IExtension extensionObject;

    public PBDataItemList()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
