#if PLAT_SERIALIZER_SUPPORT
namespace ProtoBuf.Serializers
{
    internal interface ISerializerProxy
    {
        IProtoSerializer Serializer { get; }
    }
}
#endif
