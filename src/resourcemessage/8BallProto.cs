/*
 * Declares protobuf-net enum contracts in three namespaces: eight-ball and Lucky28 status, bet and
 * shot kinds, a display flag, room types, gateway commands and request format. Every member
 * carries a ProtoEnum attribute whose Name and Value repeat its C# identifier and number. The
 * integer is what gets serialized, so renumbering a member changes what peers read. There are no
 * methods or shared state; protobuf-net does all the reading and writing from these attributes.
 */
#pragma warning disable CS1591, CS0612, NUnit1032
#region Designer generated code

namespace resourcemessage {

  #region Enums
  /// <summary>
  /// The ten eight-ball status values run 0 through 9 with no gaps, and each ProtoEnum Value must
  /// stay equal to the C# value beside it.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"eEightBallStatus")]
  public enum eEightBallStatus
  {

      [global::ProtoBuf.ProtoEnum(Name=@"eEightBallStatus_StartKick", Value=0)]
      eEightBallStatus_StartKick = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"eEightBallStatus_Wait", Value=1)]
      eEightBallStatus_Wait = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"eEightBallStatus_Kick", Value=2)]
      eEightBallStatus_Kick = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"eEightBallStatus_StartGame", Value=3)]
      eEightBallStatus_StartGame = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"eEightBallStatus_RoundEnd", Value=4)]
      eEightBallStatus_RoundEnd = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"eEightBallStatus_Leave", Value=5)]
      eEightBallStatus_Leave = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"eEightBallStatus_Giveup", Value=6)]
      eEightBallStatus_Giveup = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"eEightBallStatus_EndGame", Value=7)]
      eEightBallStatus_EndGame = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"eEightBallStatus_WaitJoin", Value=8)]
      eEightBallStatus_WaitJoin = 8,
      [global::ProtoBuf.ProtoEnum(Name=@"eEightBallStatus_Join", Value=9)]
      eEightBallStatus_Join = 9,
  }

  [global::ProtoBuf.ProtoContract(Name=@"eGagaleDisplay")]
  public enum eGagaleDisplay
  {

      /// <summary>
      /// A two-state flag: 0 is NotDisplay and 1 is Display.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eGagaleDisplay_NotDisplay", Value=0)]
      eGagaleDisplay_NotDisplay = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"eGagaleDisplay_Display", Value=1)]
      eGagaleDisplay_Display = 1,
  }

  [global::ProtoBuf.ProtoContract(Name=@"eLucky28BetType")]
  public enum eLucky28BetType
  {

      /// <summary>
      /// None takes 0, and the five shot bets take 1 through 5 in the order of their names.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eLucky28BetType_None", Value=0)]
      eLucky28BetType_None = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"eLucky28BetType_Shot1", Value=1)]
      eLucky28BetType_Shot1 = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"eLucky28BetType_Shot2", Value=2)]
      eLucky28BetType_Shot2 = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"eLucky28BetType_Shot3", Value=3)]
      eLucky28BetType_Shot3 = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"eLucky28BetType_Shot4", Value=4)]
      eLucky28BetType_Shot4 = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"eLucky28BetType_Shot5", Value=5)]
      eLucky28BetType_Shot5 = 5,
  }

  [global::ProtoBuf.ProtoContract(Name=@"eLucky28ShotType")]
  public enum eLucky28ShotType
  {

      /// <summary>
      /// Numbering starts at 1, so default(eLucky28ShotType), which is 0, matches no named member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eLucky28ShotType_GiveUp", Value=1)]
      eLucky28ShotType_GiveUp = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"eLucky28ShotType_Yes", Value=2)]
      eLucky28ShotType_Yes = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"eLucky28ShotType_No", Value=3)]
      eLucky28ShotType_No = 3,
  }

  [global::ProtoBuf.ProtoContract(Name=@"eLucky28Status")]
  public enum eLucky28Status
  {

      /// <summary>
      /// These numbers differ from eEightBallStatus for similar names: StartGame is 0 here but 3
      /// there, and WaitJoin is 4 here but 8 there. Casting one status enum to the other by integer
      /// therefore changes the meaning.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"eLucky28Status_StartGame", Value=0)]
      eLucky28Status_StartGame = 0,
      [global::ProtoBuf.ProtoEnum(Name=@"eLucky28Status_Wait", Value=1)]
      eLucky28Status_Wait = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"eLucky28Status_Shot", Value=2)]
      eLucky28Status_Shot = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"eLucky28Status_EndGame", Value=3)]
      eLucky28Status_EndGame = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"eLucky28Status_WaitJoin", Value=4)]
      eLucky28Status_WaitJoin = 4,
      [global::ProtoBuf.ProtoEnum(Name=@"eLucky28Status_Prepare", Value=5)]
      eLucky28Status_Prepare = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"eLucky28Status_Giveup", Value=6)]
      eLucky28Status_Giveup = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"eLucky28Status_Leave", Value=7)]
      eLucky28Status_Leave = 7,
  }

  /// <summary>
  ///房间类型
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"enRoomType")]
  public enum enRoomType
  {

      [global::ProtoBuf.ProtoEnum(Name=@"RT_INVALID", Value=0)]
      RT_INVALID = 0,
      /// <summary>
      /// Eight-ball room types occupy values 1 to 4.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"RT_8BALL_1V1_LV1", Value=1)]
      RT_8BALL_1V1_LV1 = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"RT_8BALL_1V1_LV2", Value=2)]
      RT_8BALL_1V1_LV2 = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"RT_8BALL_1V1_LV3", Value=3)]
      RT_8BALL_1V1_LV3 = 3,
      [global::ProtoBuf.ProtoEnum(Name=@"RT_8BALL_1V1_LV4", Value=4)]
      RT_8BALL_1V1_LV4 = 4,
      /// <summary>
      /// Lucky28 room types occupy values 5 to 8, so a room type's game can be told from its
      /// numeric range.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"RT_LUCKY28_LV1", Value=5)]
      RT_LUCKY28_LV1 = 5,
      [global::ProtoBuf.ProtoEnum(Name=@"RT_LUCKY28_LV2", Value=6)]
      RT_LUCKY28_LV2 = 6,
      [global::ProtoBuf.ProtoEnum(Name=@"RT_LUCKY28_LV3", Value=7)]
      RT_LUCKY28_LV3 = 7,
      [global::ProtoBuf.ProtoEnum(Name=@"RT_LUCKY28_LV4", Value=8)]
      RT_LUCKY28_LV4 = 8,
      /// <summary>
      /// RT_INVALID through RT_LUCKY28_LV4 are nine values, 0 to 8, so this 9 equals the number of
      /// members before it.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"RT_ROOMTYPE_NUM", Value=9)]
      RT_ROOMTYPE_NUM = 9,
  }

  #endregion

}

namespace tcpmessage
{

/// <summary>
/// //网关命令
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"EGateCmd")]
public enum EGateCmd {
    /// <summary>
    /// Gateway command 0 is the null command, and registration and keep-alive follow as 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"EGC_NULL", Value=0)]
    EGC_NULL = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"EGC_REGIST", Value=1)]
    EGC_REGIST = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"EGC_KEEPALIVE", Value=2)]
    EGC_KEEPALIVE = 2,
}

}

namespace webmessage
{

/// <summary>
///协议类型
/// </summary>
[global::ProtoBuf.ProtoContract(Name=@"REQUEST_TYPE")]
public enum REQUEST_TYPE {
    /// <summary>
    /// RT_JSON is 0 and RT_URL is 1. These names share the RT_ prefix with enRoomType, but they
    /// belong to a separate enum in another namespace.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RT_JSON", Value=0)]
    RT_JSON = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"RT_URL", Value=1)]
    RT_URL = 1,
}

}
#endregion
