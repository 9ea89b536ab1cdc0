/*
 * Declares protobuf-net message contracts for hall login and leave, a test echo, resource
 * exchange, renaming, head change, resource updates, a system error and two field-less messages.
 * Each class nests a Msg enum whose MsgID is distinct, running from 2 to 16. Most scalar members
 * are IsRequired = true, so protobuf-net writes them even when they hold 0, false or an empty
 * value. The test request and response are the exception: their fields are optional with
 * DefaultValue attributes and are left out when they hold the default. Repeated members are
 * read-only lists that the deserializer fills in place, and no code here links a request to its
 * response.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using ProtoBuf;
using resourcemessage;

#pragma warning disable 1591

namespace wing.net.msg
{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMsgLoginHallResponse")]
  public partial class CMsgLoginHallResponse : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Required, so it is always written, even when 0. TwosComplement on a negative int writes a
    /// ten-byte varint, so -1 costs ten bytes where 1 costs one.
    /// </summary>
    private int _Result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
    /// <summary>
    /// EntityID is a 32-bit int, while RoleID at tag 3 is a 64-bit long. Both use varints, so an
    /// int value and the same value as a long encode to identical bytes.
    /// </summary>
    private int _EntityID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"EntityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int EntityID
    {
      get { return _EntityID; }
      set { _EntityID = value; }
    }
    private long _RoleID;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"RoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long RoleID
    {
      get { return _RoleID; }
      set { _RoleID = value; }
    }
    /// <summary>
    /// Has no initializer, so a new instance holds null here. The optional strings in the test
    /// messages, by contrast, start empty.
    /// </summary>
    private string _RoleName;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"RoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RoleName
    {
      get { return _RoleName; }
      set { _RoleName = value; }
    }
    /// <summary>
    /// The lists at tags 5 to 7 have no setters: callers fill them with Add, and protobuf-net
    /// appends decoded elements to the same instances.
    /// </summary>
    private readonly System.Collections.Generic.List<PBUpdateResource> _resources = new System.Collections.Generic.List<PBUpdateResource>();
    [global::ProtoBuf.ProtoMember(5, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<PBUpdateResource> resources
    {
      get { return _resources; }
    }
  
    /// <summary>
    /// Each entry is written as its own length-prefixed nested message under tag 6, and an empty
    /// list writes nothing at all.
    /// </summary>
    private readonly System.Collections.Generic.List<PBGagaleType1SingleInfo> _data = new System.Collections.Generic.List<PBGagaleType1SingleInfo>();
    [global::ProtoBuf.ProtoMember(6, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<PBGagaleType1SingleInfo> data
    {
      get { return _data; }
    }
  
    private readonly System.Collections.Generic.List<PBItem> _Items = new System.Collections.Generic.List<PBItem>();
    [global::ProtoBuf.ProtoMember(7, Name=@"Items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<PBItem> Items
    {
      get { return _Items; }
    }
  
    /// <summary>
    /// A required bool is always written, so false still costs a key byte and a value byte.
    /// </summary>
    private bool _HasFirstChangeName;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"HasFirstChangeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool HasFirstChangeName
    {
      get { return _HasFirstChangeName; }
      set { _HasFirstChangeName = value; }
    }
    /// <summary>
    /// Shares only its name and type with headid in CMsgChangeHeadResponse. Nothing here keeps the
    /// two in step.
    /// </summary>
    private int _headid;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"headid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int headid
    {
      get { return _headid; }
      set { _headid = value; }
    }
    /// <summary>
    /// Stores fields with undeclared tags so they survive a round trip. The storage is created only
    /// on request.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// MsgID 2 is this message's number. Each class in this file uses a different value, so reusing
    /// one would make two messages indistinguishable to code that switches on it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=2)]
      MsgID = 2
    }
  
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMsgLeaveHallRequest")]
  public partial class CMsgLeaveHallRequest : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// The request and the response both put a required int LeaveType at tag 1, so the bytes of one
    /// decode as the other.
    /// </summary>
    private int _LeaveType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LeaveType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LeaveType
    {
      get { return _LeaveType; }
      set { _LeaveType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=3)]
      MsgID = 3
    }
  
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMsgLeaveHallResponse")]
  public partial class CMsgLeaveHallResponse : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Mirrors the request field exactly, at the same tag with the same encoding.
    /// </summary>
    private int _LeaveType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LeaveType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int LeaveType
    {
      get { return _LeaveType; }
      set { _LeaveType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=4)]
      MsgID = 4
    }
  
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMsgSystemErrorResponse")]
  public partial class CMsgSystemErrorResponse : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// The only field; because it is required, a zero result still appears on the wire.
    /// </summary>
    private int _Result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=5)]
      MsgID = 5
    }
  
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMsgTestRequest")]
  public partial class CMsgTestRequest : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Unlike most messages in this file, these fields are optional with defaults. A request with
    /// EntityID 0, RoleID 0, TimeStamp 0 and an empty Name serializes to zero bytes.
    /// </summary>
    private int _EntityID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"EntityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int EntityID
    {
      get { return _EntityID; }
      set { _EntityID = value; }
    }
    private long _RoleID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long RoleID
    {
      get { return _RoleID; }
      set { _RoleID = value; }
    }
    /// <summary>
    /// A signed long, so a negative timestamp takes ten bytes under TwosComplement.
    /// </summary>
    private long _TimeStamp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long TimeStamp
    {
      get { return _TimeStamp; }
      set { _TimeStamp = value; }
    }
    /// <summary>
    /// Starts as an empty string and carries DefaultValue("") in the same attribute list, so an
    /// empty name is skipped when writing.
    /// </summary>
    private string _Name = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=6)]
      MsgID = 6
    }
  
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMsgTestResponse")]
  public partial class CMsgTestResponse : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Same tags, types and defaults as CMsgTestRequest, so bytes written from one decode field for
    /// field into the other.
    /// </summary>
    private int _EntityID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"EntityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int EntityID
    {
      get { return _EntityID; }
      set { _EntityID = value; }
    }
    private long _RoleID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"RoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long RoleID
    {
      get { return _RoleID; }
      set { _RoleID = value; }
    }
    private long _TimeStamp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long TimeStamp
    {
      get { return _TimeStamp; }
      set { _TimeStamp = value; }
    }
    private string _Name = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string Name
    {
      get { return _Name; }
      set { _Name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=7)]
      MsgID = 7
    }
  
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMsgExchangeResourceRequest")]
  public partial class CMsgExchangeResourceRequest : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Required, so even id 0 is sent.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=8)]
      MsgID = 8
    }
  
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMsgExchangeResourceResponse")]
  public partial class CMsgExchangeResourceResponse : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Lowercase here but Result in other messages. The ProtoMember Name does not affect the binary
    /// form; only tag 1 and the encoding do.
    /// </summary>
    private int _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Read-only list filled in place, as with resources in CMsgLoginHallResponse, which uses the
    /// same element type at tag 5 instead of 2.
    /// </summary>
    private readonly System.Collections.Generic.List<PBUpdateResource> _resources = new System.Collections.Generic.List<PBUpdateResource>();
    [global::ProtoBuf.ProtoMember(2, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<PBUpdateResource> resources
    {
      get { return _resources; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=9)]
      MsgID = 9
    }
  
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMsgRenameRequest")]
  public partial class CMsgRenameRequest : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Required and without an initializer, so it is null until set.
    /// </summary>
    private string _RoleName;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RoleName
    {
      get { return _RoleName; }
      set { _RoleName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=10)]
      MsgID = 10
    }
  
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMsgRenameResponse")]
  public partial class CMsgRenameResponse : global::ProtoBuf.IExtensible
  {
    
    private int _Result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
    /// <summary>
    /// Lowercase name at tag 2 here, while the request carries RoleName at tag 1. Both are
    /// length-prefixed strings.
    /// </summary>
    private string _rolename;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rolename
    {
      get { return _rolename; }
      set { _rolename = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=11)]
      MsgID = 11
    }
  
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMsgChangeHeadRequest")]
  public partial class CMsgChangeHeadRequest : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// A required int, so HeadId 0 is written like any other value.
    /// </summary>
    private int _HeadId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"HeadId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HeadId
    {
      get { return _HeadId; }
      set { _HeadId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=12)]
      MsgID = 12
    }
  
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMsgChangeHeadResponse")]
  public partial class CMsgChangeHeadResponse : global::ProtoBuf.IExtensible
  {
    
    private int _Result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Result
    {
      get { return _Result; }
      set { _Result = value; }
    }
    /// <summary>
    /// Same tag-2 int encoding as the other headid fields in this file.
    /// </summary>
    private int _headid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"headid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int headid
    {
      get { return _headid; }
      set { _headid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=13)]
      MsgID = 13
    }
  
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMsgUpdateResourceResponse")]
  public partial class CMsgUpdateResourceResponse : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// The only field. An empty list makes the whole message body empty, since repeated fields
    /// write nothing when they have no elements.
    /// </summary>
    private readonly System.Collections.Generic.List<PBUpdateResource> _resources = new System.Collections.Generic.List<PBUpdateResource>();
    [global::ProtoBuf.ProtoMember(1, Name=@"resources", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<PBUpdateResource> resources
    {
      get { return _resources; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=14)]
      MsgID = 14
    }
  
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMsgAlmsResponse")]
  public partial class CMsgAlmsResponse : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Has no declared fields, so a fresh instance serializes to zero bytes. Only unknown fields
    /// read into the extension storage would add content.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=15)]
      MsgID = 15
    }
  
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMsgBackHallOKRequest")]
  public partial class CMsgBackHallOKRequest : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Like CMsgAlmsResponse, this message has no fields, so its MsgID alone distinguishes it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      /// <summary>
      /// 16 is the highest MsgID in this file.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=16)]
      MsgID = 16
    }
  
}
}
