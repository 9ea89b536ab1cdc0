#if PLAT_SERIALIZER_SUPPORT
using ProtoBuf;
using ProtoBuf.Meta;
namespace ProtoBuf.Serializers
{
    /// <summary>
    /// Reads and writes values of a single data-type.
    /// </summary>
	internal interface IProtoSerializer
    {
        /// <summary>
        /// The type that this serializer is intended to work for.
        /// </summary>
        System.Type ExpectedType { get; }
        /// <summary>
        /// Writes the value to the output.
        /// </summary>
        void Write(object value, ProtoWriter dest);
        /// <summary>
        /// Reads a value from the input, optionally based on an existing value.
        /// </summary>
        object Read(object value, ProtoReader source);
        /// <summary>
        /// Indicates whether Read needs the existing value.
        /// </summary>
        bool RequiresOldValue { get; }
        /// <summary>
        /// Indicates whether Read returns the resulting value.
        /// </summary>
        bool ReturnsValue { get; }
    }

    /// <summary>
    /// Extends IProtoSerializer to provide the type information and callback methods used when serializing grouped objects.
    /// </summary>
	internal interface IProtoTypeSerializer : IProtoSerializer
    {
        /// <summary>
        /// Indicates whether the serializer has the specified callback.
        /// </summary>
        bool HasCallbacks(TypeModel.CallbackType callbackType);
        /// <summary>
        /// Indicates whether instances can be created when deserializing.
        /// </summary>
        bool CanCreateInstance();
        /// <summary>
        /// Creates an instance when deserializing.
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        object CreateInstance(ProtoReader source);
        /// <summary>
        /// Processes the specified callback.
        /// </summary>
        void Callback(object value, TypeModel.CallbackType callbackType, SerializationContext context);
    }
}
#endif
