/*
 * Describes one item record as five required int fields: ArraryIndex, TempID, Num, Status and
 * EndTime. Several response messages in itemmessage carry lists of it, and each field is always
 * written as a varint.
 */
using ProtoBuf;
using System;

namespace resourcemessage
{
  [ProtoContract(Name="PBItem")]
  [Serializable]
  public class PBItem : IExtensible
  {
    private int _ArraryIndex;
    private int _TempID;
    private int _Num;
    private int _Status;
    private int _EndTime;
    private IExtension extensionObject;

    public PBItem()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Field numbers 1 to 5 identify the fields on the wire, so renaming a property leaves the
    /// encoding unchanged, but renumbering one breaks existing data.
    /// </summary>
    [ProtoMember(1, IsRequired=true, Name="ArraryIndex", DataFormat=DataFormat.TwosComplement)]
    public int ArraryIndex
    {
      get { return _ArraryIndex; }
      set { _ArraryIndex = value; }
    }

    [ProtoMember(2, IsRequired=true, Name="TempID", DataFormat=DataFormat.TwosComplement)]
    public int TempID
    {
      get { return _TempID; }
      set { _TempID = value; }
    }

    [ProtoMember(3, IsRequired=true, Name="Num", DataFormat=DataFormat.TwosComplement)]
    public int Num
    {
      get { return _Num; }
      set { _Num = value; }
    }

    [ProtoMember(4, IsRequired=true, Name="Status", DataFormat=DataFormat.TwosComplement)]
    public int Status
    {
      get { return _Status; }
      set { _Status = value; }
    }

    /// <summary>
    /// EndTime is a 32-bit int, and its unit is not defined here.
    /// </summary>
    [ProtoMember(5, IsRequired=true, Name="EndTime", DataFormat=DataFormat.TwosComplement)]
    public int EndTime
    {
      get { return _EndTime; }
      set { _EndTime = value; }
    }
  }
}
