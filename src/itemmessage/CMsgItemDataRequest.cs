/*
 * Defines a field-less protobuf-net request message whose only content is its numeric ID in the
 * nested enum; its reply class in this namespace uses ID 262146.
 */
using ProtoBuf;
using System;

namespace itemmessage
{
  [ProtoContract(Name="CMsgItemDataRequest")]
  [Serializable]
  public class CMsgItemDataRequest : IExtensible
  {
    private IExtension extensionObject;

    public CMsgItemDataRequest()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name="Msg")]
    public enum Msg
    {
      [ProtoEnum(Name="MsgID", Value=262145)] MsgID = 262145
    }
  }
}
