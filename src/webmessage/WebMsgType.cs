/*
 * Defines four protobuf-net message contracts, two requests and two responses. Each carries a
 * session id, an opaque Data byte payload and a nested Msg enum with a single MsgID value for that
 * message. Every field except the required Url and Result is optional with a declared default; a
 * field left at that default is omitted when encoding and reads back as the same default. Session
 * ids are ulong in CMsgWeb2GameRequest and CMsgGame2WebResponse but uint in the other two, so
 * moving one from ulong to uint needs an explicit cast.
 */
using System;
using UnityEngine;
using ProtoBuf;
using pb = global::ProtoBuf;

namespace webmessage
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMsgWeb2GameRequest")]
    public class CMsgWeb2GameRequest : pb::IExtensible
    {
        /// <summary>
        /// This initializer must match the DefaultValue attribute below: RT_JSON is not written
        /// when encoding, and a message without the field keeps this initial value, so if the two
        /// disagreed a value could change on a round trip.
        /// </summary>
        private REQUEST_TYPE _RequestType = REQUEST_TYPE.RT_JSON;
        private ulong _SessionID = default(ulong);
        private byte[] _Data;

        /// <summary>
        /// Enum values go on the wire as varints of their numeric value, so renumbering a
        /// REQUEST_TYPE member changes what already-encoded messages decode to.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"RequestType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(REQUEST_TYPE.RT_JSON)]
        public REQUEST_TYPE RequestType
        {
            get { return _RequestType; }
            set { _RequestType = value; }
        }

        /// <summary>
        /// Zero equals the default and is not written, so a reader cannot tell a zero id from an
        /// absent one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"SessionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong SessionID
        {
            get { return _SessionID; }
            set { _SessionID = value; }
        }

        /// <summary>
        /// Length-prefixed byte field; null matches the default and is not written, so a message
        /// without a payload decodes with Data still null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        /// <summary>
        /// Each class nests its own Msg enum with one member, and the MsgID values 196609 to 196612
        /// are consecutive across the four classes, one per message.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"Msg")]
        public enum Msg
        {
            [global::ProtoBuf.ProtoEnum(Name = @"MsgID", Value = 196609)]
            MsgID = 196609
        }

        /// <summary>
        /// Keeps fields from the wire that match no tag here, so they survive re-encoding.
        /// </summary>
        private pb::IExtension extensionObject;

        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMsgGame2WebResponse")]
    public class CMsgGame2WebResponse : pb::IExtensible
    {
        private ulong _SessionID = default(ulong);
        private byte[] _Data;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"SessionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong SessionID
        {
            get { return _SessionID; }
            set { _SessionID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = @"Msg")]
        public enum Msg
        {
            [global::ProtoBuf.ProtoEnum(Name = @"MsgID", Value = 196610)]
            MsgID = 196610
        }

        private pb::IExtension extensionObject;

        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMsgGame2WebRequest")]
    public class CMsgGame2WebRequest : pb::IExtensible
    {
        /// <summary>
        /// uint here, unlike the ulong SessionID in CMsgWeb2GameRequest and CMsgGame2WebResponse.
        /// </summary>
        private uint _SessionID = default(uint);
        private ulong _TimeStamp = default(ulong);
        private string _Url;
        private byte[] _Data;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"SessionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint SessionID
        {
            get { return _SessionID; }
            set { _SessionID = value; }
        }

        /// <summary>
        /// TimeStamp is a ulong varint and, like SessionID, is left out of the encoding when it is
        /// zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"TimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong TimeStamp
        {
            get { return _TimeStamp; }
            set { _TimeStamp = value; }
        }

        /// <summary>
        /// Url is the only required member of this class: it has no DefaultValue and the serializer
        /// writes it on every encode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Url
        {
            get { return _Url; }
            set { _Url = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = @"Msg")]
        public enum Msg
        {
            [global::ProtoBuf.ProtoEnum(Name = @"MsgID", Value = 196611)]
            MsgID = 196611
        }

        private pb::IExtension extensionObject;

        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMsgWeb2GameResponse")]
    public class CMsgWeb2GameResponse : pb::IExtensible
    {
        private int _Result = default(int);
        private uint _SessionID = default(uint);
        private ulong _TimeStamp = default(ulong);
        private byte[] _Data;

        /// <summary>
        /// Result is required, so a zero result is still written and the reader always gets an
        /// explicit value, unlike the optional fields after it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"SessionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint SessionID
        {
            get { return _SessionID; }
            set { _SessionID = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"TimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong TimeStamp
        {
            get { return _TimeStamp; }
            set { _TimeStamp = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = @"Msg")]
        public enum Msg
        {
            [global::ProtoBuf.ProtoEnum(Name = @"MsgID", Value = 196612)]
            MsgID = 196612
        }

        private pb::IExtension extensionObject;

        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
