/*
 * Protobuf enum contracts for the resourcemessage namespace: game outcome, room kind, pocket flag,
 * shop item category, leave-room kind, currency kind, per-shot result and ball identity. Each
 * ProtoEnum attribute pins the wire name and integer, so a peer decoding the same schema gets the
 * same member. Every enum here defines a member at 0, which is also the value default(T) gives.
 */
namespace resourcemessage
{
	
	/// <summary>
	/// Because EGameResult_Succeed is 0, an EGameResult variable that is never assigned holds
	/// Succeed, not Failure or Draw.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"EGameResult")]
	public enum EGameResult
		
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"EGameResult_Succeed", Value=0)]
		EGameResult_Succeed = 0,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EGameResult_Failure", Value=1)]
		EGameResult_Failure = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EGameResult_Draw", Value=2)]
		EGameResult_Draw = 2
	}
	
	/// <summary>
	/// Only 0 and 1 are named; any other integer cast to EGoRoomType is legal in C# but has no
	/// member name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"EGoRoomType")]
	public enum EGoRoomType
		
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"EGoRoomType_Hall", Value=0)]
		EGoRoomType_Hall = 0,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EGoRoomType_Room", Value=1)]
		EGoRoomType_Room = 1
	}
	
	/// <summary>
	/// Acts as a yes/no flag in integer form: 0 maps to EIsPocket_No and 1 to EIsPocket_Yes, the
	/// same order as false and true.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"EIsPocket")]
	public enum EIsPocket
		
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"EIsPocket_No", Value=0)]
		EIsPocket_No = 0,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EIsPocket_Yes", Value=1)]
		EIsPocket_Yes = 1
	}
	
	/// <summary>
	/// EItemShopType_Invalid takes 0, so a default value marks no category; the three real
	/// categories use 1 to 3.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"EItemShopType")]
	public enum EItemShopType
		
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"EItemShopType_Invalid", Value=0)]
		EItemShopType_Invalid = 0,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EItemShopType_BallGun", Value=1)]
		EItemShopType_BallGun = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EItemShopType_BallDesk", Value=2)]
		EItemShopType_BallDesk = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EItemShopType_BallItem", Value=3)]
		EItemShopType_BallItem = 3
	}
	
	/// <summary>
	/// ELeaveRoomType_NotMatch is 0 and therefore the default; ELeaveRoomType_Match is 1.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ELeaveRoomType")]
	public enum ELeaveRoomType
		
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"ELeaveRoomType_NotMatch", Value=0)]
		ELeaveRoomType_NotMatch = 0,
			
		[global::ProtoBuf.ProtoEnum(Name=@"ELeaveRoomType_Match", Value=1)]
		ELeaveRoomType_Match = 1
	}
	
	/// <summary>
	/// Currency kinds use 1 to 3, leaving 0 as EResourceType_Invalid; reusing or shifting a number
	/// would change how values already sent or stored decode.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"EResourceType")]
	public enum EResourceType
		
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"EResourceType_Invalid", Value=0)]
		EResourceType_Invalid = 0,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EResourceType_Diamond", Value=1)]
		EResourceType_Diamond = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EResourceType_Gold", Value=2)]
		EResourceType_Gold = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"EResourceType_RMB", Value=3)]
		EResourceType_RMB = 3
	}
	
	/// <summary>
	/// Shot outcomes run 0 to 4; eBallResult_Pot is 0 and thus the default, while eBallResult_None
	/// sits at 4 rather than 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"eBallResult")]
	public enum eBallResult
		
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallResult_Pot", Value=0)]
		eBallResult_Pot = 0,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallResult_Unpot", Value=1)]
		eBallResult_Unpot = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallResult_Foul", Value=2)]
		eBallResult_Foul = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallResult_End", Value=3)]
		eBallResult_End = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallResult_None", Value=4)]
		eBallResult_None = 4
	}
	
	/// <summary>
	/// Sixteen members, 0 through 15, where each value equals its ball number, so (eBallType)8
	/// yields eBallType_Eight and (int)eBallType_FifTeen is 15; eBallType_Write takes 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"eBallType")]
	public enum eBallType
		
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallType_Write", Value=0)]
		eBallType_Write = 0,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallType_One", Value=1)]
		eBallType_One = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallType_Two", Value=2)]
		eBallType_Two = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallType_Three", Value=3)]
		eBallType_Three = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallType_Four", Value=4)]
		eBallType_Four = 4,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallType_Five", Value=5)]
		eBallType_Five = 5,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallType_Six", Value=6)]
		eBallType_Six = 6,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallType_Seven", Value=7)]
		eBallType_Seven = 7,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallType_Eight", Value=8)]
		eBallType_Eight = 8,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallType_Nine", Value=9)]
		eBallType_Nine = 9,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallType_Ten", Value=10)]
		eBallType_Ten = 10,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallType_Eleven", Value=11)]
		eBallType_Eleven = 11,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallType_Twelve", Value=12)]
		eBallType_Twelve = 12,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallType_Thirteen", Value=13)]
		eBallType_Thirteen = 13,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallType_FourTeen", Value=14)]
		eBallType_FourTeen = 14,
			
		[global::ProtoBuf.ProtoEnum(Name=@"eBallType_FifTeen", Value=15)]
		eBallType_FifTeen = 15
	}
	
}
