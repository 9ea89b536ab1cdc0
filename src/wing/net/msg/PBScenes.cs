/*
 * Holds scene data as five int fields: three required ones, Star, Times and RandDrop, and two
 * optional ones, ScenesID and RefreshTimes, that default to zero. All five are encoded as varints.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace wing.net.msg
{
  [ProtoContract(Name="PBScenes")]
  [Serializable]
  public class PBScenes : IExtensible
  {
    private int _Star;
    private int _Times;
    private int _RandDrop;
    private int _ScenesID;
    private int _RefreshTimes;
    private IExtension extensionObject;

    public PBScenes()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The required fields are written even when zero.
    /// </summary>
    [ProtoMember(1, IsRequired=true, Name="Star", DataFormat=DataFormat.TwosComplement)]
    public int Star
    {
      get { return _Star; }
      set { _Star = value; }
    }

    [ProtoMember(2, IsRequired=true, Name="Times", DataFormat=DataFormat.TwosComplement)]
    public int Times
    {
      get { return _Times; }
      set { _Times = value; }
    }

    [ProtoMember(3, IsRequired=true, Name="RandDrop", DataFormat=DataFormat.TwosComplement)]
    public int RandDrop
    {
      get { return _RandDrop; }
      set { _RandDrop = value; }
    }

    /// <summary>
    /// With DefaultValue(0), protobuf-net skips ScenesID on write when it is zero and leaves it
    /// zero when it is absent on read, so a zero value and a missing one cannot be told apart.
    /// </summary>
    [DefaultValue(0)]
    [ProtoMember(4, IsRequired=false, Name="ScenesID", DataFormat=DataFormat.TwosComplement)]
    public int ScenesID
    {
      get { return _ScenesID; }
      set { _ScenesID = value; }
    }

    [DefaultValue(0)]
    [ProtoMember(5, IsRequired=false, Name="RefreshTimes", DataFormat=DataFormat.TwosComplement)]
    public int RefreshTimes
    {
      get { return _RefreshTimes; }
      set { _RefreshTimes = value; }
    }
  }
}
