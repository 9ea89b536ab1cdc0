/*
 * Protobuf proxy command codes; CMD_NULL holds 0, so a default-initialized EProxyCmd reads as
 * CMD_NULL.
 */
namespace proxymessage
{
	
	[global::ProtoBuf.ProtoContract(Name=@"EProxyCmd")]
	public enum EProxyCmd
		
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_NULL", Value=0)]
		CMD_NULL = 0,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_REGIST", Value=1)]
		CMD_REGIST = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_KEEPALIVE", Value=2)]
		CMD_KEEPALIVE = 2
	}
	
}
