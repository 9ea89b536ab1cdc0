/*
 * Defines an empty protobuf-net request message: it has no fields, only an extension store for
 * unknown fields and a nested enum holding its numeric message ID.
 */
using ProtoBuf;
using System;

namespace itemmessage
{
  [ProtoContract(Name="CMsgGagaleType1Request")]
  [Serializable]
  public class CMsgGagaleType1Request : IExtensible
  {
    private IExtension extensionObject;

    public CMsgGagaleType1Request()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name="Msg")]
    public enum Msg
    {
      [ProtoEnum(Name="MsgID", Value=262151)] MsgID = 262151
    }
  }
}
