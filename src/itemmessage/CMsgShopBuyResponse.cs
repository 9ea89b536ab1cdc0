/*
 * Replies to the shop purchase with a required result code, a repeated PBItem list and a repeated
 * PBUpdateResource list. Both lists are read-only and are filled in place during decoding, and an
 * empty list adds no bytes.
 */
using ProtoBuf;
using resourcemessage;
using System;
using System.Collections.Generic;

namespace itemmessage
{
  [ProtoContract(Name="CMsgShopBuyResponse")]
  [Serializable]
  public class CMsgShopBuyResponse : IExtensible
  {
    private int _Result;
    private IExtension extensionObject;
    private readonly List<PBItem> _Items = new List<PBItem>();
    private readonly List<PBUpdateResource> _resources = new List<PBUpdateResource>();

    public CMsgShopBuyResponse()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoMember(1, IsRequired=true, Name="Result", DataFormat=DataFormat.TwosComplement)]
    public int Result
    {
      get { return _Result; }
      set { _Result = value; }
    }

    [ProtoMember(2, Name="Items", DataFormat=DataFormat.Default)]
    public List<PBItem> Items
    {
      get { return _Items; }
    }

    /// <summary>
    /// Here resources can hold several PBUpdateResource entries, whereas the open reply carries a
    /// single one in its gold field.
    /// </summary>
    [ProtoMember(3, Name="resources", DataFormat=DataFormat.Default)]
    public List<PBUpdateResource> resources
    {
      get { return _resources; }
    }

    [ProtoContract(Name="Msg")]
    public enum Msg
    {
      [ProtoEnum(Name="MsgID", Value=262150)] MsgID = 262150
    }
  }
}
