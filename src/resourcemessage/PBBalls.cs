/*
 * Groups PBSingleBall records into one repeated field, BallList, so a whole set can be sent as a
 * single message. An empty list encodes as zero bytes apart from unknown fields.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace resourcemessage
{
  [ProtoContract(Name="PBBalls")]
  [Serializable]
  public class PBBalls : IExtensible
  {
    private IExtension extensionObject;
    private readonly List<PBSingleBall> _BallList = new List<PBSingleBall>();

    public PBBalls()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoMember(1, Name="BallList", DataFormat=DataFormat.Default)]
    public List<PBSingleBall> BallList
    {
      get { return _BallList; }
    }
  }
}
