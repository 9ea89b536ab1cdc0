/*
 * Protobuf enum of message source endpoints, a timer, the client and a set of server roles,
 * numbered contiguously from 0 to 13.
 */
namespace message
{
	
	/// <summary>
	/// FE_TIMER is 0, so default(enMessageFE) and any unassigned variable of this type read as
	/// FE_TIMER.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"enMessageFE")]
	public enum enMessageFE
		
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"FE_TIMER", Value=0)]
		FE_TIMER = 0,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FE_CLIENT", Value=1)]
		FE_CLIENT = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FE_GAMESERVER", Value=2)]
		FE_GAMESERVER = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FE_LOGINSERVER", Value=3)]
		FE_LOGINSERVER = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FE_DBSERVER", Value=4)]
		FE_DBSERVER = 4,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FE_PROXYSERVER", Value=5)]
		FE_PROXYSERVER = 5,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FE_WORLDSERVER", Value=6)]
		FE_WORLDSERVER = 6,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FE_WEBSERVER", Value=7)]
		FE_WEBSERVER = 7,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FE_OFFLINESERVER", Value=8)]
		FE_OFFLINESERVER = 8,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FE_CHECKSERVER", Value=9)]
		FE_CHECKSERVER = 9,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FE_HALLSERVER", Value=10)]
		FE_HALLSERVER = 10,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FE_GATESERVER", Value=11)]
		FE_GATESERVER = 11,
			
		[global::ProtoBuf.ProtoEnum(Name=@"FE_TCPSERVER", Value=12)]
		FE_TCPSERVER = 12,
			
		/// <summary>
		/// FE_ROOMSERVER at 13 is the highest value; a new entry needs an unused number so existing
		/// numbers keep decoding to the same member.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"FE_ROOMSERVER", Value=13)]
		FE_ROOMSERVER = 13
	}
	
}
