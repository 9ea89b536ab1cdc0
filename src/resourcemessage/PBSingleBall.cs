/*
 * Describes one ball as four required ints encoded as varints: BallType, PositionX, PositionY and
 * IsPocket. PBBalls collects these records in its BallList.
 */
using ProtoBuf;
using System;

namespace resourcemessage
{
  [ProtoContract(Name="PBSingleBall")]
  [Serializable]
  public class PBSingleBall : IExtensible
  {
    private int _BallType;
    private int _PositionX;
    private int _PositionY;
    private int _IsPocket;
    private IExtension extensionObject;

    public PBSingleBall()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoMember(1, IsRequired=true, Name="BallType", DataFormat=DataFormat.TwosComplement)]
    public int BallType
    {
      get { return _BallType; }
      set { _BallType = value; }
    }

    /// <summary>
    /// Positions are whole numbers; negative ones are legal and encode as ten-byte varints.
    /// </summary>
    [ProtoMember(2, IsRequired=true, Name="PositionX", DataFormat=DataFormat.TwosComplement)]
    public int PositionX
    {
      get { return _PositionX; }
      set { _PositionX = value; }
    }

    [ProtoMember(3, IsRequired=true, Name="PositionY", DataFormat=DataFormat.TwosComplement)]
    public int PositionY
    {
      get { return _PositionY; }
      set { _PositionY = value; }
    }

    /// <summary>
    /// IsPocket is an int rather than a bool, so any integer value passes through; nothing here
    /// limits it to zero and one.
    /// </summary>
    [ProtoMember(4, IsRequired=true, Name="IsPocket", DataFormat=DataFormat.TwosComplement)]
    public int IsPocket
    {
      get { return _IsPocket; }
      set { _IsPocket = value; }
    }
  }
}
