/*
 * Defines two protobuf-net message contracts: CTcpHead carries source and destination integer
 * pairs, an EGateCmd operation flag, a 64-bit timestamp and a repeated list of CSocketInfo
 * entries, and each CSocketInfo describes one socket by address, port, id, creation time and
 * state. The ProtoMember tag numbers, not the property names, form the wire layout, so they must
 * stay fixed when members are renamed or reordered. Every scalar is optional with a DefaultValue,
 * so protobuf-net leaves a field off the wire when it equals that default, and a reader then gets
 * the default back.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace tcpmessage
{

    [global::ProtoBuf.ProtoContract(Name = @"CSocketInfo")]
    [global::System.Serializable]
    public partial class CSocketInfo : global::ProtoBuf.IExtensible
    {
        private int _SrcIP;
        private int _SrcPort;
        private int _SocketID;
        private long _CreateTime;
        private int _State;
        /// <summary>
        /// Holds any fields read from the wire whose tags this class does not declare, so they are
        /// written back out on re-serialization instead of being dropped. It stays null until
        /// protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// TwosComplement writes the int as a plain varint, so 5 becomes key 0x08 then 0x05. Any
        /// negative value is sign-extended to 64 bits and takes ten bytes, which applies if SrcIP
        /// holds an int with its top bit set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"SrcIP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SrcIP
        {
            get { return _SrcIP; }
            set { _SrcIP = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"SrcPort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SrcPort
        {
            get { return _SrcPort; }
            set { _SrcPort = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"SocketID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SocketID
        {
            get { return _SocketID; }
            set { _SocketID = value; }
        }

        /// <summary>
        /// Tag 4 is a 64-bit varint: 0 is omitted entirely, while 1,000,000,000,000 needs about 40
        /// bits and so six bytes at seven bits per byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"CreateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long CreateTime
        {
            get { return _CreateTime; }
            set { _CreateTime = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int State
        {
            get { return _State; }
            set { _State = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"CTcpHead")]
    [global::System.Serializable]
    public partial class CTcpHead : global::ProtoBuf.IExtensible
    {
        private int _SrcFE;
        private int _SrcID;
        private int _DstFE;
        private int _DstID;
        /// <summary>
        /// Travels as the EGateCmd enum's underlying integer. Because EGC_NULL is the declared
        /// default, it is never written, so a reader cannot tell an explicit EGC_NULL from a
        /// missing field.
        /// </summary>
        private EGateCmd _OpFlag;
        private long _TimeStamp;
        /// <summary>
        /// Readonly and created with the object, so SocketInfos is never null. Deserializing calls
        /// Add on this same list, so entries are appended to whatever the list already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CSocketInfo> _SocketInfos = new global::System.Collections.Generic.List<CSocketInfo>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"SrcFE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SrcFE
        {
            get { return _SrcFE; }
            set { _SrcFE = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"SrcID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SrcID
        {
            get { return _SrcID; }
            set { _SrcID = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"DstFE", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int DstFE
        {
            get { return _DstFE; }
            set { _DstFE = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"DstID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int DstID
        {
            get { return _DstID; }
            set { _DstID = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"OpFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(EGateCmd.EGC_NULL)]
        public EGateCmd OpFlag
        {
            get { return _OpFlag; }
            set { _OpFlag = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"TimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long TimeStamp
        {
            get { return _TimeStamp; }
            set { _TimeStamp = value; }
        }

        /// <summary>
        /// Repeated field with no default: each CSocketInfo is written in list order as key 0x3A
        /// ((7 &lt;&lt; 3) | 2), a length, then its body. An empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"SocketInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CSocketInfo> SocketInfos
        {
            get { return _SocketInfos; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
