using ProtoBuf;
using System;

namespace roommessage
{
  /// <summary>
  /// Reply to CMsgLoginRoomRequest. Zero or positive means queued; a negative Result is an error
  /// code from the notify table.
  /// </summary>
  [ProtoContract(Name="CMsgLoginRoomResponse")]
  [Serializable]
  public class CMsgLoginRoomResponse : IExtensible
  {
    private int _Result;
    private IExtension extensionObject;

    public CMsgLoginRoomResponse()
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

    [ProtoContract(Name="Msg")]
    public enum Msg
    {
      [ProtoEnum(Name="MsgID", Value=131078)] MsgID = 131078
    }
  }
}
