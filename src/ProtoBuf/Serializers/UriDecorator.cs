#if PLAT_SERIALIZER_SUPPORT
using System;
using ProtoBuf;
using ProtoBuf.Serializers;
using ProtoBuf.Meta;
namespace ProtoBuf.Serializers
{
    internal sealed class UriDecorator : ProtoDecoratorBase
    {
        public UriDecorator(TypeModel model, IProtoSerializer tail) : base(tail)
        {
        }

        public override Type ExpectedType
        {
            get { return expectedType; }
        }

        private static readonly Type expectedType = typeof(Uri);
        public override bool RequiresOldValue { get { return false; } }
        public override bool ReturnsValue { get { return true; } }

        public override void Write(object value, ProtoWriter dest)
        {
            Tail.Write(((Uri)value).AbsoluteUri, dest);
        }

        public override object Read(object value, ProtoReader source)
        {
            string s = (string)Tail.Read(null, source);
            return s.Length == 0 ? null : new Uri(s);
        }
    }
}
#endif

namespace ProtoBuf
{
    /// <summary>
    /// Indicates the wire-format used to store data
    /// </summary>
    public enum DataFormat
    {
        /// <summary>
        /// When applied to signed integer-based data (including Decimal),
        /// this indicates that zigzag variant encoding will be used.
        /// This means that values with small magnitude (regardless of sign)
        /// take a small amount of space to encode.
        /// </summary>
        /// <remarks>Wire-type: variant</remarks>
        ZigZag = 1,
        /// <summary>
        /// Indicates that variant encoding will be used, which is more efficient
        /// for encoding positive numbers, and idential to the default encoding for Int32/Int64.
        /// With this encoding, negative numbers are always encoded as 10 bytes, so should
        /// generally be avoided.
        /// </summary>
        /// <remarks>Wire-type: variant</remarks>
        TwosComplement = 2,
        /// <summary>
        /// Uses the default encoding for the data-type.
        /// </summary>
        Default = 0,
        /// <summary>
        /// When applied to signed integer-based data (including Decimal),
        /// this indicates that fixed-length encoding will be used
        /// </summary>
        /// <remarks>Wire-type: 32-bit or 64-bit, depending on the data size</remarks>
        FixedSize = 3,
        /// <summary>
        /// Indicates that the data should be treated as a group, which
        /// essentially means a "sealed" sub-object; inner fields
        /// are encoded in the same way, but without any length prefix.
        /// The specification for group encoding is to look for "StartGroup"
        /// and "EndGroup" to know when to stop. This can be useful when
        /// serializing existing sub-objects.
        /// </summary>
        /// <remarks>Wire-type: start/end-group</remarks>
        Group = 4
    }
}
namespace ProtoBuf
{
    /// <summary>
    /// Implemented by types that can hold unexpected fields encountered
    /// during deserialization.
    /// </summary>
    public interface IExtensible
    {
        /// <summary>
        /// Provides access to the storage of unexpected data
        /// </summary>
        /// <param name="createIfMissing">Specifies whether a new instance should be created
        /// if it does not exist</param>
        /// <returns>An instance of IExtension that can be used to access the unexpected data</returns>
        IExtension GetExtensionObject(bool createIfMissing);
    }
}
namespace ProtoBuf
{
    /// <summary>
    /// Provides access to unexpected data stored on an object that supports IExtensible
    /// </summary>
    public interface IExtension
    {
        /// <summary>
        /// Retrieves the length of the unexpected data
        /// </summary>
        int GetLength();
        /// <summary>
        /// Requests a stream to append unexpected data
        /// </summary>
        /// <returns>A Stream that can be used to append values</returns>
        System.IO.Stream BeginAppend();
        /// <summary>
        /// Completes an append operation
        /// </summary>
        /// <param name="stream">The Stream that was used to append data</param>
        /// <param name="commit">Indicates whether the append operation was successful</param>
        void EndAppend(System.IO.Stream stream, bool commit);
        /// <summary>
        /// Requests a stream representing previously appeneded data
        /// </summary>
        /// <returns>A Stream that can be used to read appended values</returns>
        System.IO.Stream BeginQuery();
        /// <summary>
        /// Completes a query operation
        /// </summary>
        /// <param name="stream">The Stream that was used to read data</param>
        void EndQuery(System.IO.Stream stream);
    }
}
namespace ProtoBuf
{
    /// <summary>
    /// Indicates fields/properties that should be inferred as part of the serialization contract
    /// </summary>
    public enum ImplicitFields
    {
        /// <summary>
        /// No members are included by default; members must be explicitly marked with [ProtoMember]
        /// </summary>
        /// <remarks>This is the default behaviour</remarks>
        None,
        /// <summary>
        /// All public properties/fields are automatically serialized; members can be explicitly excluded using [ProtoIgnore]
        /// </summary>
        AllPublic,
        /// <summary>
        /// All properties/fields (public or private) are automatically serialized; members can be explicitly excluded using [ProtoIgnore]
        /// </summary>
        AllFields
    }
}
namespace ProtoBuf
{
    /// <summary>
    /// Describes the potential options for a serialized value
    /// </summary>
    [System.Flags]
    public enum MemberSerializationOptions
    {
        /// <summary>
        /// No special behaviour
        /// </summary>
        None = 0,
        /// <summary>
        /// Specifies that repeated values should be treated as a packed sequence
        /// </summary>
        Packed = 1,
        /// <summary>
        /// Specifies that the value cannot be omitted
        /// </summary>
        Required = 2,
        /// <summary>
        /// Use an object reference for the value, rather than repeat the value on each usage
        /// </summary>
        AsReference = 4,
        /// <summary>
        /// Perform dynamic type comparisons to determine the actual data type
        /// being serialized, without this the runtime-type is assumed to match
        /// the expected type exactly.
        /// </summary>
        DynamicType = 8,
        /// <summary>
        /// Instead of growing a list/array by appending (which may not be supported on some platforms)
        /// build the list in reverse and swap it each time
        /// </summary>
        OverwriteList = 16,
        /// <summary>
        /// Takes steps to respect NBHM semantics, for example with zero-length-strings when using AsReference
        /// </summary>
        AsReferenceHasValue = 32
    }
}
namespace ProtoBuf
{
    /// <summary>
    /// Indicates how submessages are encoded and terminated; this can be used to declare clients/servers
    /// that are not able to process length-prefixed data
    /// </summary>
    public enum PrefixStyle
    {
        /// <summary>
        /// Indicates that a base-128 integer prefix is used to indicate the length of a submessage;
        /// this is the default approach on Google/Java/protobuf/http://code.google.com/p/protobuf-net/
        /// </summary>
        Base128 = 1,
        /// <summary>
        /// Indicates that a fixed 4-byte (little-endian) integer prefix is used to indicate the
        /// length of a submessage; sometimes known as "fixed32"
        /// </summary>
        Fixed32 = 2,
        /// <summary>
        /// Indicates that a fixed 4-byte (big-endian) integer prefix is used to indicate the
        /// length of a submessage; sometimes known as "sfixed32"
        /// </summary>
        Fixed32BigEndian = 3,
        /// <summary>
        /// Indicates that no length prefix is present, and no terminator is used; note that
        /// this means the inner object always consumes the remainder of the stream; if an
        /// inner object does not terminate itself (i.e. consume all the remaining data) then
        /// this can cause corrupt data.
        /// </summary>
        None = 0
    }
}
namespace ProtoBuf
{
    /// <summary>
    /// Indicates the encoding used to represent an individual value in a protobuf stream
    /// </summary>
    public enum WireType
    {
        /// <summary>
        /// Natural number without zig-zag sign encoding; (zig-zag: -ve is converted to +ve, since +ve evaluates faster)
        /// </summary>
        Variant = 0,
        /// <summary>
        /// 64 bit integer in little-endian order; Uses 1 marker byte.
        /// </summary>
        Fixed64 = 1,
        /// <summary>
        /// String (of any sort)
        /// </summary>
        String = 2,
        /// <summary>
        /// Unmanaged group that has a specified start and end marker.
        /// </summary>
        StartGroup = 3,
        /// <summary>
        /// Marker for the end of a group; do not use directly
        /// </summary>
        EndGroup = 4,
        /// <summary>
        /// 32 bit integer in little-endian order; Uses 1 marker byte.
        /// </summary>
        Fixed32 = 5,
        /// <summary>
        /// Signed natural number with zig-zag sign encoding; (zig-zag: -ve is converted to +ve, since +ve evaluates faster)
        /// </summary>
        SignedVariant = 8,
        /// <summary>
        /// No wire-type specified
        /// </summary>
        None = -1,
    }
}
namespace ProtoBuf
{
    internal enum ProtoTypeCode
    {
        Empty = 0,
        Unknown,
        Boolean = 3,
        Char,
        SByte,
        Byte,
        Int16,
        UInt16,
        Int32,
        UInt32,
        Int64,
        UInt64,
        Single,
        Double,
        Decimal,
        DateTime,
        String = 18,
        TimeSpan = 100,
        ByteArray,
        Guid,
        Uri,
        Type
    }
}
namespace ProtoBuf
{
    internal enum TimeSpanScale
    {
        Days = 0,
        Hours = 1,
        Minutes = 2,
        Seconds = 3,
        Milliseconds = 4,
        Ticks = 5,
        MinMax = 15
    }
}
namespace ProtoBuf
{
    public struct SubItemToken
    {
        internal readonly int value;
        internal SubItemToken(int value)
        {
            this.value = value;
        }
    }
}
