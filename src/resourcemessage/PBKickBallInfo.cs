/*
 * Packs a single kick as four required int fields: angle, power and the two coordinates kickpointX
 * and kickpointY, each written as a varint even when zero.
 */
using ProtoBuf;
using System;

namespace resourcemessage
{
  [ProtoContract(Name="PBKickBallInfo")]
  [Serializable]
  public class PBKickBallInfo : IExtensible
  {
    /// <summary>
    /// All four values are integers, so any fractional angle, power or point has to be scaled or
    /// rounded before it is stored.
    /// </summary>
    private int _angle;
    private int _power;
    private int _kickpointX;
    private int _kickpointY;
    private IExtension extensionObject;

    public PBKickBallInfo()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoMember(1, IsRequired=true, Name="angle", DataFormat=DataFormat.TwosComplement)]
    public int angle
    {
      get { return _angle; }
      set { _angle = value; }
    }

    [ProtoMember(2, IsRequired=true, Name="power", DataFormat=DataFormat.TwosComplement)]
    public int power
    {
      get { return _power; }
      set { _power = value; }
    }

    /// <summary>
    /// The type allows negative coordinates, and each one costs ten bytes as a varint.
    /// </summary>
    [ProtoMember(3, IsRequired=true, Name="kickpointX", DataFormat=DataFormat.TwosComplement)]
    public int kickpointX
    {
      get { return _kickpointX; }
      set { _kickpointX = value; }
    }

    [ProtoMember(4, IsRequired=true, Name="kickpointY", DataFormat=DataFormat.TwosComplement)]
    public int kickpointY
    {
      get { return _kickpointY; }
      set { _kickpointY = value; }
    }
  }
}
