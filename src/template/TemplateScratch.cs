/*
 * Defines protobuf-net contracts for two kinds of int records and the containers that carry them.
 * CTemplateScratch wraps a repeated list of PBTempScratch rows with nine int fields.
 * CTemplateScratchReward wraps a list of PBTempScratchReward rows with five. Decoding a container
 * fills its list with one element per encoded record, in wire order. All behavior comes from the
 * attributes, since the properties only read and write their backing fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
using pb = global::ProtoBuf;

namespace template
{
    /// <summary>
    /// The contract Name is the schema message name; the numeric member tags, not the C# property
    /// names, decide how bytes map to fields, so renumbering a member breaks reading data encoded
    /// earlier.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBTempScratch")]
    public class PBTempScratch : pb::IExtensible
    {
        /// <summary>
        /// Backing fields start at zero; every member below is IsRequired, so the serializer writes
        /// each one even when it is zero and a row always encodes all nine fields.
        /// </summary>
        private int _qid = default(int);
        private int _qscratchtype = default(int);
        private int _qcost = default(int);
        private int _qhitrate = default(int);
        private int _qrewardcount = default(int);
        private int _qrewardmin = default(int);
        private int _qrewardmax = default(int);
        private int _qscratchmin = default(int);
        private int _qscratchmax = default(int);
        /// <summary>
        /// Holds wire fields that match no tag in this contract, so they can be written back out
        /// instead of being dropped.
        /// </summary>
        private pb::IExtension extensionObject;

        /// <summary>
        /// TwosComplement is plain varint encoding: small non-negative values take one or two
        /// bytes, while any negative int is sign-extended and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"qid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qid
        {
            get { return _qid; }
            set { _qid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"qscratchtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qscratchtype
        {
            get { return _qscratchtype; }
            set { _qscratchtype = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"qcost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qcost
        {
            get { return _qcost; }
            set { _qcost = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"qhitrate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qhitrate
        {
            get { return _qhitrate; }
            set { _qhitrate = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"qrewardcount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qrewardcount
        {
            get { return _qrewardcount; }
            set { _qrewardcount = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"qrewardmin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qrewardmin
        {
            get { return _qrewardmin; }
            set { _qrewardmin = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"qrewardmax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qrewardmax
        {
            get { return _qrewardmax; }
            set { _qrewardmax = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"qscratchmin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qscratchmin
        {
            get { return _qscratchmin; }
            set { _qscratchmin = value; }
        }

        /// <summary>
        /// Tags 1 to 9 are all in use here; a field added later needs a new tag such as 10 so
        /// existing encoded rows still decode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"qscratchmax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qscratchmax
        {
            get { return _qscratchmax; }
            set { _qscratchmax = value; }
        }

        /// <summary>
        /// Explicit pb::IExtensible implementation; the helper allocates the store in
        /// extensionObject only when createIfMissing is true and it is still null, otherwise it
        /// returns the current value, which may be null.
        /// </summary>
        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CTemplateScratch")]
    public class CTemplateScratch : pb::IExtensible
    {
        /// <summary>
        /// The list is created once and has no setter, so protobuf-net fills this instance on
        /// decode instead of replacing it; merging into an object that already holds rows appends
        /// to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBTempScratch> _Tempscratch = new global::System.Collections.Generic.List<PBTempScratch>();

        /// <summary>
        /// Tag 1 is a repeated field of nested messages: each element is written as its own
        /// length-prefixed entry, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"Tempscratch", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBTempScratch> Tempscratch
        {
            get { return _Tempscratch; }
        }
        private pb::IExtension extensionObject;

        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same pattern as PBTempScratch with five required int fields under tags 1 to 5; its qid is a
    /// separate field of this record type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PBTempScratchReward")]
    public class PBTempScratchReward : pb::IExtensible
    {
        /// <summary>
        /// All five are required and TwosComplement, so each is written even when zero and a
        /// negative value costs ten bytes on the wire.
        /// </summary>
        private int _qid = default(int);
        private int _qrewardorder = default(int);
        private int _qgetrate = default(int);
        private int _qreward = default(int);
        /// <summary>
        /// It is an int, not a bool, so any nonzero value
        /// survives serialization unchanged.
        /// </summary>
        private int _qisbroadcase = default(int);
        private pb::IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"qid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qid
        {
            get { return _qid; }
            set { _qid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"qrewardorder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qrewardorder
        {
            get { return _qrewardorder; }
            set { _qrewardorder = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"qgetrate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qgetrate
        {
            get { return _qgetrate; }
            set { _qgetrate = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"qreward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qreward
        {
            get { return _qreward; }
            set { _qreward = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"qisbroadcase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qisbroadcase
        {
            get { return _qisbroadcase; }
            set { _qisbroadcase = value; }
        }

        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CTemplateScratchReward")]
    public class CTemplateScratchReward : pb::IExtensible
    {
        /// <summary>
        /// Same in-place list as in CTemplateScratch; the getter always returns this one instance,
        /// so a caller holding the reference sees rows merged in later.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBTempScratchReward> _Tempscratchreward = new global::System.Collections.Generic.List<PBTempScratchReward>();

        [global::ProtoBuf.ProtoMember(1, Name = @"Tempscratchreward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBTempScratchReward> Tempscratchreward
        {
            get { return _Tempscratchreward; }
        }
        private pb::IExtension extensionObject;

        pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
        { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
