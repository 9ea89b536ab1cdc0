/*
 * Defines a field-less ping request. On the wire its content is empty apart from any unknown
 * fields, and its ID lives in the nested enum.
 */
using ProtoBuf;
using System;

namespace message
{
  [ProtoContract(Name="CMsgPingRequest")]
  [Serializable]
  public class CMsgPingRequest : IExtensible
  {
    private IExtension extensionObject;

    public CMsgPingRequest()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name="Msg")]
    public enum Msg
    {
      [ProtoEnum(Name="MsgID", Value=16777215)] MsgID = 16777215
    }
  }
}
