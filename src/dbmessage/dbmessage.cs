/*
 * Protobuf enum contracts for the dbmessage namespace; each ProtoEnum attribute fixes the name and
 * integer written on the wire.
 */
namespace dbmessage
{
	
	/// <summary>
	/// BLOB and CALLBACK each pair two choices as 1 and 2, with no member at 0, so default(BLOB)
	/// matches no named member.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"BLOB")]
	public enum BLOB
		
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"HASBLOB", Value=1)]
		HASBLOB = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NONEBLOB", Value=2)]
		NONEBLOB = 2
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"CALLBACK")]
	public enum CALLBACK
		
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"MUSTCALLBACK", Value=1)]
		MUSTCALLBACK = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTCALLBACK", Value=2)]
		NOTCALLBACK = 2
	}
	
	[global::ProtoBuf.ProtoContract(Name=@"SQLTYPE")]
	public enum SQLTYPE
		
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"SELECT", Value=1)]
		SELECT = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"INSERT", Value=2)]
		INSERT = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UPDATE", Value=3)]
		UPDATE = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"DELETE", Value=4)]
		DELETE = 4,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CALL", Value=5)]
		CALL = 5
	}
	
}
