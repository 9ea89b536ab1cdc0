#if PLAT_SERIALIZER_SUPPORT
using System;
using ProtoBuf;
using ProtoBuf.Serializers;
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
    /// <summary>
    /// Represents the UInt32 data-type
    /// </summary>
    internal sealed class UInt32Serializer : IProtoSerializer
    {
        public UInt32Serializer(TypeModel model)
        {
        }
        private static readonly System.Type expectedType = typeof(System.UInt32);
        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }

        public Type ExpectedType { get { return expectedType; } }

        public object Read(object value, ProtoReader source)
        {
            return source.ReadUInt32();
        }

        public void Write(object value, ProtoWriter dest)
        {
            ProtoWriter.WriteUInt32((uint)value, dest);
        }
    }
}
#endif
