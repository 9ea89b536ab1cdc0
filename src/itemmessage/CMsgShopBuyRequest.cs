/*
 * Encodes a shop purchase request as three required varint integers: ShopSerial, Num and
 * ContinueTime, fields 1 to 3, each written even when zero. The nested enum holds message ID
 * 262149, and the reply uses 262150.
 */
using ProtoBuf;
using System;

namespace itemmessage
{
  [ProtoContract(Name="CMsgShopBuyRequest")]
  [Serializable]
  public class CMsgShopBuyRequest : IExtensible
  {
    private int _ShopSerial;
    private int _Num;
    private int _ContinueTime;
    private IExtension extensionObject;

    public CMsgShopBuyRequest()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoMember(1, IsRequired=true, Name="ShopSerial", DataFormat=DataFormat.TwosComplement)]
    public int ShopSerial
    {
      get { return _ShopSerial; }
      set { _ShopSerial = value; }
    }

    [ProtoMember(2, IsRequired=true, Name="Num", DataFormat=DataFormat.TwosComplement)]
    public int Num
    {
      get { return _Num; }
      set { _Num = value; }
    }

    /// <summary>
    /// This class gives ContinueTime no unit or range; the integer is passed through unchanged.
    /// </summary>
    [ProtoMember(3, IsRequired=true, Name="ContinueTime", DataFormat=DataFormat.TwosComplement)]
    public int ContinueTime
    {
      get { return _ContinueTime; }
      set { _ContinueTime = value; }
    }

    [ProtoContract(Name="Msg")]
    public enum Msg
    {
      [ProtoEnum(Name="MsgID", Value=262149)] MsgID = 262149
    }
  }
}
