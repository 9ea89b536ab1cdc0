/*
 * Declares protobuf-net message contracts for a SQL execution request, its tabular response and a
 * role-save payload. The ProtoMember tag numbers decide the binary layout, not the order of
 * declaration. The request and the response use the same tags 1 to 4 for LogicType, SessionID,
 * TimeStamp and TeamID, so equal values land in matching fields, but no code here copies them
 * across. The two SQL messages nest a Msg enum with a MsgID constant. Being a type rather than a
 * member, it is never written into the message bytes.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using ProtoBuf;
using resourcemessage;

#pragma warning disable 1591

namespace dbmessage
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMsgExecuteSqlRequest")]
  public partial class CMsgExecuteSqlRequest : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// protobuf-net skips an optional member whose value equals its DefaultValue, and a reader that
    /// sees no value keeps the field initializer. The initializer and the DefaultValue must
    /// therefore name the same value, SELECT here. Otherwise a sender that sets SELECT would write
    /// nothing, and the receiver would end up with whatever the initializer holds.
    /// </summary>
    private SQLTYPE _SqlType = SQLTYPE.SELECT;
    /// <summary>
    /// Tag 5 is declared first, but protobuf-net writes in tag order, so moving this block changes
    /// nothing on the wire. Changing the number breaks decoding against any other side that still
    /// uses 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"SqlType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(SQLTYPE.SELECT)]
    public SQLTYPE SqlType
    {
      get { return _SqlType; }
      set { _SqlType = value; }
    }
    /// <summary>
    /// Both the initializer and the DefaultValue give MUSTCALLBACK, so a request that never touches
    /// Callback spends no bytes on it.
    /// </summary>
    private CALLBACK _Callback = CALLBACK.MUSTCALLBACK;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(CALLBACK.MUSTCALLBACK)]
    public CALLBACK Callback
    {
      get { return _Callback; }
      set { _Callback = value; }
    }
    /// <summary>
    /// TwosComplement on a uint writes a plain varint. For example, 300 takes two bytes, while 0
    /// takes none because it equals the default and is skipped.
    /// </summary>
    private uint _LogicType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"LogicType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint LogicType
    {
      get { return _LogicType; }
      set { _LogicType = value; }
    }
    private uint _SessionID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SessionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SessionID
    {
      get { return _SessionID; }
      set { _SessionID = value; }
    }
    /// <summary>
    /// A ulong varint needs from one byte, for values below 128, up to ten bytes for the largest
    /// values.
    /// </summary>
    private ulong _TimeStamp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong TimeStamp
    {
      get { return _TimeStamp; }
      set { _TimeStamp = value; }
    }
    private ulong _TeamID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"TeamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong TeamID
    {
      get { return _TeamID; }
      set { _TeamID = value; }
    }
    /// <summary>
    /// Starts empty rather than null, so a fresh object returns a usable string. An empty Sql
    /// matches DefaultValue("") and is not written.
    /// </summary>
    private string _Sql = string.Empty;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Sql", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string Sql
    {
      get { return _Sql; }
      set { _Sql = value; }
    }
    /// <summary>
    /// BufSize and Buffer are separate fields. Nothing in this class keeps BufSize equal to
    /// Buffer.Length, so code that fills one has to set the other itself.
    /// </summary>
    private uint _BufSize;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"BufSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint BufSize
    {
      get { return _BufSize; }
      set { _BufSize = value; }
    }
    /// <summary>
    /// Null by default, matching DefaultValue(null), so an absent buffer adds nothing. A set array
    /// is written as length-prefixed raw bytes under tag 9.
    /// </summary>
    private byte[] _Buffer = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"Buffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] Buffer
    {
      get { return _Buffer; }
      set { _Buffer = value; }
    }
    /// <summary>
    /// Travels as its own string at tag 10, apart from Sql at tag 7. Like Sql, it is left out when
    /// empty.
    /// </summary>
    private string _SQLWhere = string.Empty;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"SQLWhere", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string SQLWhere
    {
      get { return _SQLWhere; }
      set { _SQLWhere = value; }
    }
    private uint _OutNumber;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"OutNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint OutNumber
    {
      get { return _OutNumber; }
      set { _OutNumber = value; }
    }
    /// <summary>
    /// The initializer and the DefaultValue both give HASBLOB, so an untouched request omits this
    /// field and the reader falls back to HASBLOB.
    /// </summary>
    private BLOB _HasBlob = BLOB.HASBLOB;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"HasBlob", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BLOB.HASBLOB)]
    public BLOB HasBlob
    {
      get { return _HasBlob; }
      set { _HasBlob = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare, so they survive a read-then-write round
    /// trip. The helper creates the storage only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Code outside the class can read CMsgExecuteSqlRequest.Msg.MsgID as a number for this
    /// message, and the value must differ from the response's.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=65537)]
      MsgID = 65537
    }
  
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMsgExecuteSqlResponse")]
  public partial class CMsgExecuteSqlResponse : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Tags 1 to 4 carry the same names and types as in the request, so values copied from a
    /// request decode identically here.
    /// </summary>
    private uint _LogicType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"LogicType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint LogicType
    {
      get { return _LogicType; }
      set { _LogicType = value; }
    }
    private uint _SessionID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SessionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint SessionID
    {
      get { return _SessionID; }
      set { _SessionID = value; }
    }
    private ulong _TimeStamp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong TimeStamp
    {
      get { return _TimeStamp; }
      set { _TimeStamp = value; }
    }
    private ulong _TeamID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"TeamID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong TeamID
    {
      get { return _TeamID; }
      set { _TeamID = value; }
    }
    /// <summary>
    /// ResultCode defaults to 0 and is optional, so a result of 0 is never written and a missing
    /// field reads back as 0.
    /// </summary>
    private uint _ResultCode;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ResultCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ResultCode
    {
      get { return _ResultCode; }
      set { _ResultCode = value; }
    }
    /// <summary>
    /// RowCount and ColCount are plain counters. Nothing here checks them against the number of
    /// entries in FieldValue.
    /// </summary>
    private uint _RowCount;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"RowCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint RowCount
    {
      get { return _RowCount; }
      set { _RowCount = value; }
    }
    private uint _ColCount;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ColCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint ColCount
    {
      get { return _ColCount; }
      set { _ColCount = value; }
    }
    /// <summary>
    /// This is a read-only list with no setter, because protobuf-net appends decoded entries to
    /// this existing instance. Deserializing into a reused object therefore adds to entries already
    /// present. Each byte array is one length-prefixed entry under tag 8.
    /// </summary>
    private readonly System.Collections.Generic.List<byte[]> _FieldValue = new System.Collections.Generic.List<byte[]>();
    [global::ProtoBuf.ProtoMember(8, Name=@"FieldValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<byte[]> FieldValue
    {
      get { return _FieldValue; }
    }
  
    /// <summary>
    /// Not packed, so each length carries its own tag-9 key; three lengths cost three keys plus
    /// three varints. No code here checks that its count matches FieldValue.
    /// </summary>
    private readonly System.Collections.Generic.List<uint> _FieldValueLen = new System.Collections.Generic.List<uint>();
    [global::ProtoBuf.ProtoMember(9, Name=@"FieldValueLen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public System.Collections.Generic.List<uint> FieldValueLen
    {
      get { return _FieldValueLen; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=65538)]
      MsgID = 65538
    }
  
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PBSaveRoleData")]
  public partial class PBSaveRoleData : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// This message, unlike the two above, has no Msg enum. itemlist is a nested message, and a
    /// null value, the default, leaves tag 1 out entirely.
    /// </summary>
    private resourcemessage.PBDataItemList _itemlist = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public resourcemessage.PBDataItemList itemlist
    {
      get { return _itemlist; }
      set { _itemlist = value; }
    }
    /// <summary>
    /// false equals the DefaultValue and is skipped, so only true appears in the serialized bytes.
    /// </summary>
    private bool _hasrename = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hasrename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool hasrename
    {
      get { return _hasrename; }
      set { _hasrename = value; }
    }
    /// <summary>
    /// Keeps unrecognised fields so that re-serializing a read object does not lose them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
