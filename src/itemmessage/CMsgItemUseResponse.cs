/*
 * Replies to the item-use request with a required integer result and a repeated list of PBItem
 * records. The list is field 2 and may be empty, in which case it is absent on the wire.
 */
using ProtoBuf;
using resourcemessage;
using System;
using System.Collections.Generic;

namespace itemmessage
{
  [ProtoContract(Name="CMsgItemUseResponse")]
  [Serializable]
  public class CMsgItemUseResponse : IExtensible
  {
    private int _Result;
    private IExtension extensionObject;
    private readonly List<PBItem> _Items = new List<PBItem>();

    public CMsgItemUseResponse()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Result is field 1 and is always serialized, so a zero code still reaches the reader.
    /// </summary>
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

    [ProtoContract(Name="Msg")]
    public enum Msg
    {
      [ProtoEnum(Name="MsgID", Value=262148)] MsgID = 262148
    }
  }
}
