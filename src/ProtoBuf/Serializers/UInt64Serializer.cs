#if PLAT_SERIALIZER_SUPPORT
using System;
using ProtoBuf;
using ProtoBuf.Serializers;
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
    /// <summary>
    /// Represents the UInt64 data-type
    /// </summary>
    internal sealed class UInt64Serializer : IProtoSerializer
    {
        public UInt64Serializer(TypeModel model)
        {
        }
        private static readonly System.Type expectedType = typeof(System.UInt64);
        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }

        public Type ExpectedType { get { return expectedType; } }

        public object Read(object value, ProtoReader source)
        {
            return source.ReadUInt64();
        }

        public void Write(object value, ProtoWriter dest)
        {
            ProtoWriter.WriteUInt64((ulong)value, dest);
        }
    }
}
#endif
