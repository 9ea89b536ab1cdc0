namespace roommessage
{
#if UNITY_EDITOR || UNITY_ANDROID|| UNITY_IOS
  using ProtoBuf;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;

  [Serializable, ProtoContract(Name="CMsgJoinGameResponse")]
  public class CMsgJoinGameResponse : IExtensible
  {
    public CMsgJoinGameResponse() {}
    
    private int _Result;
     [ProtoMember(1, IsRequired = true, Name="Result", DataFormat = DataFormat.TwosComplement)]
    public int Result
    {
      get { return this._Result; }
      set { this._Result = value; }
    }
    
    private resourcemessage.EGoRoomType _GoRoomType;
     [ProtoMember(2, IsRequired = true, Name="GoRoomType", DataFormat = DataFormat.TwosComplement)]
    public resourcemessage.EGoRoomType GoRoomType
    {
      get { return this._GoRoomType; }
      set { this._GoRoomType = value; }
    }

    private readonly List<PBRoleInfo> _RoleInfos = new List<PBRoleInfo>();
     [ProtoMember(3, Name="RoleInfos", DataFormat = DataFormat.Default)]
    public List<PBRoleInfo> RoleInfos
    {
      get { return this._RoleInfos; }
    }
  
    private resourcemessage.enRoomType _RoomType;
     [ProtoMember(4, IsRequired = true, Name="RoomType", DataFormat = DataFormat.TwosComplement)]
    public resourcemessage.enRoomType RoomType
    {
      get { return this._RoomType; }
      set { this._RoomType = value; }
    }
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=131083)]
      MsgID = 131083
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsgUpdateRoleInfoResponse")]
  public class CMsgUpdateRoleInfoResponse : IExtensible
  {
    public CMsgUpdateRoleInfoResponse() {}
    
    private readonly List<PBRoleInfo> _RoleInfos = new List<PBRoleInfo>();
     [ProtoMember(1, Name="RoleInfos", DataFormat = DataFormat.Default)]
    public List<PBRoleInfo> RoleInfos
    {
      get { return this._RoleInfos; }
    }
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=131086)]
      MsgID = 131086
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [Serializable, ProtoContract(Name=@"CMsgLeaveRoomRequest")]
  public class CMsgLeaveRoomRequest : IExtensible
  {
    public CMsgLeaveRoomRequest() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=16908303)]
      MsgID = 16908303
    }
    private resourcemessage.ELeaveRoomType _leavetype;
    [ProtoMember(1, IsRequired = true, Name="leavetype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public resourcemessage.ELeaveRoomType leavetype
    {
        get { return _leavetype; }
        set { _leavetype = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsgR2HLeaveRoomResponse")]
  public class CMsgR2HLeaveRoomResponse : IExtensible
  {
    public CMsgR2HLeaveRoomResponse() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=131088)]
      MsgID = 131088
    }
    private long _roleid;
    [ProtoMember(1, IsRequired = true, Name="roleid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long roleid
    {
        get { return _roleid; }
        set { _roleid = value; }
    }
    private resourcemessage.ELeaveRoomType _leavetype;
    [ProtoMember(2, IsRequired = true, Name="leavetype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public resourcemessage.ELeaveRoomType leavetype
    {
        get { return _leavetype; }
        set { _leavetype = value; }
    }
    private resourcemessage.enRoomType _roomtype;
    [ProtoMember(3, IsRequired = true, Name="roomtype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public resourcemessage.enRoomType roomtype
    {
        get { return _roomtype; }
        set { _roomtype = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsgR2HUpdateRoleDataResponse")]
  public class CMsgR2HUpdateRoleDataResponse : IExtensible
  {
    public CMsgR2HUpdateRoleDataResponse() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=131089)]
      MsgID = 131089
    }
    private long _roleid;
    [ProtoMember(1, IsRequired = true, Name="roleid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long roleid
    {
        get { return _roleid; }
        set { _roleid = value; }
    }
    private long _gold;
    [ProtoMember(2, IsRequired = true, Name="gold", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long gold
    {
        get { return _gold; }
        set { _gold = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsgLucky28ShotRequest")]
  public class CMsgLucky28ShotRequest : IExtensible
  {
    public CMsgLucky28ShotRequest() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=16908306)]
      MsgID = 16908306
    }
    private resourcemessage.eLucky28ShotType _shottype;
    [ProtoMember(1, IsRequired = true, Name="shottype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public resourcemessage.eLucky28ShotType shottype
    {
        get { return _shottype; }
        set { _shottype = value; }
    }
    private resourcemessage.eLucky28BetType _bettype;
    [ProtoMember(2, IsRequired = true, Name="bettype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public resourcemessage.eLucky28BetType bettype
    {
        get { return _bettype; }
        set { _bettype = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsgLucky28PrepareResponse")]
  public class CMsgLucky28PrepareResponse : IExtensible
  {
    public CMsgLucky28PrepareResponse() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=131091)]
      MsgID = 131091
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsgLucky28StartResponse")]
  public class CMsgLucky28StartResponse : IExtensible
  {
    public CMsgLucky28StartResponse() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=131092)]
      MsgID = 131092
    }
    private resourcemessage.PBLucky28RoundInfo _roundinfo;
    [ProtoMember(1, IsRequired = true, Name="roundinfo", DataFormat = ProtoBuf.DataFormat.Default)]
    public resourcemessage.PBLucky28RoundInfo roundinfo
    {
        get { return _roundinfo; }
        set { _roundinfo = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsgLucky28EndResponse")]
  public class CMsgLucky28EndResponse : IExtensible
  {
    public CMsgLucky28EndResponse() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=131093)]
      MsgID = 131093
    }
    
    private readonly List<resourcemessage.PBLuckey28EndGame> _results = new List<resourcemessage.PBLuckey28EndGame>();
     [ProtoMember(1, Name="results", DataFormat = DataFormat.Default)]
    public List<resourcemessage.PBLuckey28EndGame> results
    {
      get { return this._results; }
    }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsgLucky28ShotRoleResponse")]
  public class CMsgLucky28ShotRoleResponse : IExtensible
  {
    public CMsgLucky28ShotRoleResponse() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=131094)]
      MsgID = 131094
    }
    private long _shotroleid;
    [ProtoMember(1, IsRequired = true, Name="shotroleid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long shotroleid
    {
        get { return _shotroleid; }
        set { _shotroleid = value; }
    }
    private int _roundnum;
    [ProtoMember(2, IsRequired = true, Name="roundnum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int roundnum
    {
        get { return _roundnum; }
        set { _roundnum = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsgLucky28ShotResultResponse")]
  public class CMsgLucky28ShotResultResponse : IExtensible
  {
    public CMsgLucky28ShotResultResponse() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=131095)]
      MsgID = 131095
    }
    private long _shotroleid;
    [ProtoMember(1, IsRequired = true, Name="shotroleid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long shotroleid
    {
        get { return _shotroleid; }
        set { _shotroleid = value; }
    }
    private int _getball;
    [ProtoMember(2, IsRequired = true, Name="getball", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int getball
    {
        get { return _getball; }
        set { _getball = value; }
    }
    private resourcemessage.eLucky28ShotType _shottype;
    [ProtoMember(3, IsRequired = true, Name="shottype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public resourcemessage.eLucky28ShotType shottype
    {
        get { return _shottype; }
        set { _shottype = value; }
    }
    private resourcemessage.eLucky28BetType _bettype;
    [ProtoMember(4, IsRequired = true, Name="bettype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public resourcemessage.eLucky28BetType bettype
    {
        get { return _bettype; }
        set { _bettype = value; }
    }
    private resourcemessage.PBLucky28RoundInfo _roundinfo;
    [ProtoMember(5, IsRequired = true, Name="roundinfo", DataFormat = ProtoBuf.DataFormat.Default)]
    public resourcemessage.PBLucky28RoundInfo roundinfo
    {
        get { return _roundinfo; }
        set { _roundinfo = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsg8BallStartGameRequest")]
  public class CMsg8BallStartGameRequest : IExtensible
  {
    public CMsg8BallStartGameRequest() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=16908312)]
      MsgID = 16908312
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsg8BallRoundStartResponse")]
  public class CMsg8BallRoundStartResponse : IExtensible
  {
    public CMsg8BallRoundStartResponse() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=131097)]
      MsgID = 131097
    }
    private int _selfstatus;
    [ProtoMember(1, IsRequired = true, Name="selfstatus", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int selfstatus
    {
        get { return _selfstatus; }
        set { _selfstatus = value; }
    }
    private long _roleid;
    [ProtoMember(2, IsRequired = true, Name="roleid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public long roleid
    {
        get { return _roleid; }
        set { _roleid = value; }
    }
    private int _LastResult;
    [ProtoMember(3, IsRequired = true, Name="LastResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int LastResult
    {
        get { return _LastResult; }
        set { _LastResult = value; }
    }
    private resourcemessage.PBBalls _balllist = null;
    [ProtoMember(4, IsRequired = false, Name="balllist", DataFormat = ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public resourcemessage.PBBalls balllist
    {
        get { return _balllist; }
        set { _balllist = value; }
    }
    
    private readonly List<resourcemessage.PB8BallGroup> _ballgroup = new List<resourcemessage.PB8BallGroup>();
     [ProtoMember(5, Name="ballgroup", DataFormat = DataFormat.Default)]
    public List<resourcemessage.PB8BallGroup> ballgroup
    {
      get { return this._ballgroup; }
    }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsg8BallKickInfoRequest")]
  public class CMsg8BallKickInfoRequest : IExtensible
  {
    public CMsg8BallKickInfoRequest() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=16908314)]
      MsgID = 16908314
    }
    private resourcemessage.PBKickBallInfo _kickinfo;
    [ProtoMember(1, IsRequired = true, Name="kickinfo", DataFormat = ProtoBuf.DataFormat.Default)]
    public resourcemessage.PBKickBallInfo kickinfo
    {
        get { return _kickinfo; }
        set { _kickinfo = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsg8BallKickInfoResponse")]
  public class CMsg8BallKickInfoResponse : IExtensible
  {
    public CMsg8BallKickInfoResponse() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=131099)]
      MsgID = 131099
    }
    private resourcemessage.PBKickBallInfo _kickinfo;
    [ProtoMember(1, IsRequired = true, Name="kickinfo", DataFormat = ProtoBuf.DataFormat.Default)]
    public resourcemessage.PBKickBallInfo kickinfo
    {
        get { return _kickinfo; }
        set { _kickinfo = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsg8BallPositionRequest")]
  public class CMsg8BallPositionRequest : IExtensible
  {
    public CMsg8BallPositionRequest() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=16908316)]
      MsgID = 16908316
    }
    private resourcemessage.PBBalls _balllist;
    [ProtoMember(1, IsRequired = true, Name="balllist", DataFormat = ProtoBuf.DataFormat.Default)]
    public resourcemessage.PBBalls balllist
    {
        get { return _balllist; }
        set { _balllist = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsg8BallPositionResponse")]
  public class CMsg8BallPositionResponse : IExtensible
  {
    public CMsg8BallPositionResponse() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=131101)]
      MsgID = 131101
    }
    private resourcemessage.PBBalls _balllist;
    [ProtoMember(1, IsRequired = true, Name="balllist", DataFormat = ProtoBuf.DataFormat.Default)]
    public resourcemessage.PBBalls balllist
    {
        get { return _balllist; }
        set { _balllist = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsg8BallRoundEndRequest")]
  public class CMsg8BallRoundEndRequest : IExtensible
  {
    public CMsg8BallRoundEndRequest() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=16908318)]
      MsgID = 16908318
    }
    private int _result;
    [ProtoMember(1, IsRequired = true, Name="result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
        get { return _result; }
        set { _result = value; }
    }
    private resourcemessage.PBBalls _balllist;
    [ProtoMember(2, IsRequired = true, Name="balllist", DataFormat = ProtoBuf.DataFormat.Default)]
    public resourcemessage.PBBalls balllist
    {
        get { return _balllist; }
        set { _balllist = value; }
    }
    
    private readonly List<resourcemessage.PB8BallGroup> _ballgroup = new List<resourcemessage.PB8BallGroup>();
     [ProtoMember(3, Name="ballgroup", DataFormat = DataFormat.Default)]
    public List<resourcemessage.PB8BallGroup> ballgroup
    {
      get { return this._ballgroup; }
    }
    private long _sucroleid = default(long);
    [ProtoMember(4, IsRequired = false, Name="sucroleid", DataFormat = ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(long))]
    public long sucroleid
    {
        get { return _sucroleid; }
        set { _sucroleid = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsg8BallEndGameResponse")]
  public class CMsg8BallEndGameResponse : IExtensible
  {
    public CMsg8BallEndGameResponse() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=131103)]
      MsgID = 131103
    }
    
    private readonly List<resourcemessage.PB8BallEndResult> _result = new List<resourcemessage.PB8BallEndResult>();
     [ProtoMember(1, Name="result", DataFormat = DataFormat.Default)]
    public List<resourcemessage.PB8BallEndResult> result
    {
      get { return this._result; }
    }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsg8BallCannotContinueResponse")]
  public class CMsg8BallCannotContinueResponse : IExtensible
  {
    public CMsg8BallCannotContinueResponse() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=131104)]
      MsgID = 131104
    }
    private resourcemessage.enRoomType _roomtype;
    [ProtoMember(1, IsRequired = true, Name="roomtype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public resourcemessage.enRoomType roomtype
    {
        get { return _roomtype; }
        set { _roomtype = value; }
    }
    private int _result;
    [ProtoMember(2, IsRequired = true, Name="result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
        get { return _result; }
        set { _result = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsgLucky28SettlementEndRequest")]
  public class CMsgLucky28SettlementEndRequest : IExtensible
  {
    public CMsgLucky28SettlementEndRequest() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=16908321)]
      MsgID = 16908321
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsg8BallLeaveMatchRequest")]
  public class CMsg8BallLeaveMatchRequest : IExtensible
  {
    public CMsg8BallLeaveMatchRequest() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=131106)]
      MsgID = 131106
    }
    private resourcemessage.enRoomType _roomtype;
    [ProtoMember(1, IsRequired = true, Name="roomtype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public resourcemessage.enRoomType roomtype
    {
        get { return _roomtype; }
        set { _roomtype = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [Serializable, ProtoContract(Name=@"CMsg8BallLeaveMatchResponse")]
  public class CMsg8BallLeaveMatchResponse : IExtensible
  {
    public CMsg8BallLeaveMatchResponse() {}
    
    [ProtoContract(Name=@"Msg")]
    public enum Msg
    {
            
      [ProtoEnum(Name=@"MsgID", Value=131107)]
      MsgID = 131107
    }
    private int _result;
    [ProtoMember(1, IsRequired = true, Name="result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
        get { return _result; }
        set { _result = value; }
    }
    private resourcemessage.enRoomType _roomtype;
    [ProtoMember(2, IsRequired = true, Name="roomtype", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public resourcemessage.enRoomType roomtype
    {
        get { return _roomtype; }
        set { _roomtype = value; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

#endif
}
