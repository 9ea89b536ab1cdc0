/*
 * Carries a repeated list of PBItem records as the reply to the field-less item data request. The
 * message has no result code, and unknown fields are kept in the extension store.
 */
using ProtoBuf;
using resourcemessage;
using System;
using System.Collections.Generic;

namespace itemmessage
{
  [ProtoContract(Name="CMsgItemDataResponse")]
  [Serializable]
  public class CMsgItemDataResponse : IExtensible
  {
    private IExtension extensionObject;
    /// <summary>
    /// Created once and never replaced, so deserialization fills this same instance.
    /// </summary>
    private readonly List<PBItem> _Items = new List<PBItem>();

    public CMsgItemDataResponse()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoMember(1, Name="Items", DataFormat=DataFormat.Default)]
    public List<PBItem> Items
    {
      get { return _Items; }
    }

    [ProtoContract(Name="Msg")]
    public enum Msg
    {
      [ProtoEnum(Name="MsgID", Value=262146)] MsgID = 262146
    }
  }
}
