/*
 * Protobuf-net contract for one seated role: id, name, head id and gold. All four fields are
 * required.
 */
using ProtoBuf;
using System;

namespace roommessage
{
  /// <summary>
  /// One role seated in a room, as the join-game reply lists it.
  /// </summary>
  [ProtoContract(Name="PBRoleInfo")]
  [Serializable]
  public class PBRoleInfo : IExtensible
  {
    private long _RoleID;
    private string _Name;
    private int _HeadID;
    private long _Gold;
    private IExtension extensionObject;

    public PBRoleInfo()
    {
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoMember(1, IsRequired=true, Name="RoleID", DataFormat=DataFormat.TwosComplement)]
    public long RoleID
    {
      get { return _RoleID; }
      set { _RoleID = value; }
    }

    /// <summary>
    /// Default format writes the string as UTF-8, length-prefixed.
    /// </summary>
    [ProtoMember(2, IsRequired=true, Name="Name", DataFormat=DataFormat.Default)]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }

    [ProtoMember(3, IsRequired=true, Name="HeadID", DataFormat=DataFormat.TwosComplement)]
    public int HeadID
    {
      get { return _HeadID; }
      set { _HeadID = value; }
    }

    /// <summary>
    /// EightBallRoom fills this from the role's gold when the join-game reply is built.
    /// </summary>
    [ProtoMember(4, IsRequired=true, Name="Gold", DataFormat=DataFormat.TwosComplement)]
    public long Gold
    {
      get { return _Gold; }
      set { _Gold = value; }
    }
  }
}
