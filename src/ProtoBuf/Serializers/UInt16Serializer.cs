#if PLAT_SERIALIZER_SUPPORT
using System;
using ProtoBuf;
using ProtoBuf.Serializers;
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
    /// <summary>
    /// Represents the UInt16 data-type
    /// </summary>
    internal class UInt16Serializer : IProtoSerializer
    {
        
        public UInt16Serializer(TypeModel model)
        {
        }
        private static readonly System.Type expectedType = typeof(System.UInt16);
        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }

        public virtual Type ExpectedType { get { return expectedType; } }

        public virtual object Read(object value, ProtoReader source)
        {
            return source.ReadUInt16();
        }

        public virtual void Write(object value, ProtoWriter dest)
        {
            ProtoWriter.WriteUInt16((ushort)value, dest);
        }
    }
}
#endif
