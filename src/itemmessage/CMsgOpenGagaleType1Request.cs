/*
 * Builds a request that carries only a repeated list of integers, openindex, sent as unpacked
 * varints under field 1, with the message ID in the nested enum.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace itemmessage
{
  [ProtoContract(Name="CMsgOpenGagaleType1Request")]
  [Serializable]
  public class CMsgOpenGagaleType1Request : IExtensible
  {
    private IExtension extensionObject;
    private readonly List<int> _openindex = new List<int>();

    public CMsgOpenGagaleType1Request()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Duplicates and order in the list are kept as added; nothing here checks them.
    /// </summary>
    [ProtoMember(1, Name="openindex", DataFormat=DataFormat.TwosComplement)]
    public List<int> openindex
    {
      get { return _openindex; }
    }

    [ProtoContract(Name="Msg")]
    public enum Msg
    {
      [ProtoEnum(Name="MsgID", Value=262153)] MsgID = 262153
    }
  }
}
