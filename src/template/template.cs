/*
 * Declares protobuf-net contracts for tables of integer settings: each PB class is one row of int
 * columns, and most C classes wrap a repeated list of those rows under tag 1, so a whole table
 * reads and writes as one message. CTemplateGlobalInt instead holds a single PBGlobalInt row.
 * Every row column is marked IsRequired, so protobuf-net writes each value even when it is zero
 * rather than skipping it as a default. Each class implements IExtensible to keep fields with
 * unknown tags across a round trip, and tags, not property names, fix the wire layout.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace template
{

    [global::ProtoBuf.ProtoContract(Name = @"PBTempChongzhi")]
    [global::System.Serializable]
    public partial class PBTempChongzhi : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each backing field starts at zero. Because all five columns are required, a row built
        /// with new and never assigned still serializes every tag, each as a key byte plus a
        /// one-byte zero, ten bytes in total.
        /// </summary>
        private int _qid;
        private int _qxiaohaotype;
        private int _qxiaohao;
        private int _qduihuantype;
        private int _qduihuan;
        /// <summary>
        /// Keeps values under tags this row does not declare, so a row written by code that knows
        /// more columns survives a read and re-write unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Tag 1 with IsRequired set: a qid of zero is still emitted as bytes 0x08 0x00, so readers
        /// always see it explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"qid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qid
        {
            get { return _qid; }
            set { _qid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"qxiaohaotype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qxiaohaotype
        {
            get { return _qxiaohaotype; }
            set { _qxiaohaotype = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"qxiaohao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qxiaohao
        {
            get { return _qxiaohao; }
            set { _qxiaohao = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"qduihuantype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qduihuantype
        {
            get { return _qduihuantype; }
            set { _qduihuantype = value; }
        }

        /// <summary>
        /// Tags 1 to 5 are all below 16, so each key fits in one byte. A qduihuan of 300 is written
        /// as 0x28, which is (5 &lt;&lt; 3) | 0 = 40, followed by the varint 0xAC 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"qduihuan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qduihuan
        {
            get { return _qduihuan; }
            set { _qduihuan = value; }
        }

        /// <summary>
        /// Explicit interface implementation, reachable only through IExtensible. protobuf-net uses
        /// it to store and replay unrecognised fields for this row.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"CTemplateChongzhi")]
    [global::System.Serializable]
    public partial class CTemplateChongzhi : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly list created with the object, so TempChongzhi is never null; callers add rows
        /// to it instead of assigning a new list. Deserializing appends one PBTempChongzhi per
        /// tag-1 entry in stream order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBTempChongzhi> _TempChongzhi = new global::System.Collections.Generic.List<PBTempChongzhi>();
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Repeated and not required: an empty table serializes to zero bytes, and reading zero
        /// bytes gives an instance whose list is empty rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"TempChongzhi", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBTempChongzhi> TempChongzhi
        {
            get { return _TempChongzhi; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"CTemplateItem")]
    [global::System.Serializable]
    public partial class CTemplateItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same wrapper shape as CTemplateChongzhi, holding PBTempItem rows under tag 1. The row
        /// class is declared further down, which C# permits because declaration order within a
        /// namespace does not matter.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBTempItem> _TempItem = new global::System.Collections.Generic.List<PBTempItem>();
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Each row is written as key 0x0A ((1 &lt;&lt; 3) | 2), a varint length, then the row
        /// body, so a reader can delimit or skip rows without decoding their columns.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"TempItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBTempItem> TempItem
        {
            get { return _TempItem; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"PBTempItem")]
    [global::System.Serializable]
    public partial class PBTempItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Seven required columns. An all-zero row body is fourteen bytes, so inside CTemplateItem
        /// it costs sixteen bytes once the 0x0A key and a length byte of 14 are added.
        /// </summary>
        private int _qid;
        private int _qType;
        private int _qSubset1;
        private int _qSubset2;
        private int _qSubset3;
        private int _qifsell;
        private int _qPinJi;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"qid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qid
        {
            get { return _qid; }
            set { _qid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"qType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qType
        {
            get { return _qType; }
            set { _qType = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"qSubset1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qSubset1
        {
            get { return _qSubset1; }
            set { _qSubset1 = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"qSubset2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qSubset2
        {
            get { return _qSubset2; }
            set { _qSubset2 = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"qSubset3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qSubset3
        {
            get { return _qSubset3; }
            set { _qSubset3 = value; }
        }

        /// <summary>
        /// Declared as a plain int like the other columns, so any integer round-trips unchanged. A
        /// negative value costs ten bytes because TwosComplement sign-extends it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"qifsell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qifsell
        {
            get { return _qifsell; }
            set { _qifsell = value; }
        }

        /// <summary>
        /// Tag 7 is the highest in this row. Keys stay one byte up to tag 15, so a column added at
        /// tag 16 or above would need a two-byte key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"qPinJi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qPinJi
        {
            get { return _qPinJi; }
            set { _qPinJi = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"PBBall1v1")]
    [global::System.Serializable]
    public partial class PBBall1v1 : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Eleven required int columns, which protobuf-net writes in ascending tag order from 1 to
        /// 11. An all-zero row body is 22 bytes.
        /// </summary>
        private int _qid;
        private int _qbettype;
        private int _qmingold;
        private int _qmaxgold;
        private int _qrecyclerate;
        private int _qhittime;
        private int _qwaittime;
        private int _qallinmax;
        private int _qwinpoint;
        private int _qlosepoint;
        private int _qradiotimes;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"qid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qid
        {
            get { return _qid; }
            set { _qid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"qbettype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qbettype
        {
            get { return _qbettype; }
            set { _qbettype = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"qmingold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qmingold
        {
            get { return _qmingold; }
            set { _qmingold = value; }
        }

        /// <summary>
        /// Nothing here checks that qmingold is at most qmaxgold. The setters store any int as
        /// given, so any such relationship has to be enforced by the code that fills or reads the
        /// row.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"qmaxgold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qmaxgold
        {
            get { return _qmaxgold; }
            set { _qmaxgold = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"qrecyclerate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qrecyclerate
        {
            get { return _qrecyclerate; }
            set { _qrecyclerate = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"qhittime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qhittime
        {
            get { return _qhittime; }
            set { _qhittime = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"qwaittime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qwaittime
        {
            get { return _qwaittime; }
            set { _qwaittime = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"qallinmax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qallinmax
        {
            get { return _qallinmax; }
            set { _qallinmax = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"qwinpoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qwinpoint
        {
            get { return _qwinpoint; }
            set { _qwinpoint = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"qlosepoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qlosepoint
        {
            get { return _qlosepoint; }
            set { _qlosepoint = value; }
        }

        /// <summary>
        /// The tag 11 key is 0x58 ((11 &lt;&lt; 3) | 0), so a qradiotimes of 1 encodes as 0x58
        /// 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"qradiotimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qradiotimes
        {
            get { return _qradiotimes; }
            set { _qradiotimes = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"CTemplateBall1v1")]
    [global::System.Serializable]
    public partial class CTemplateBall1v1 : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Rows keep insertion order, and nothing enforces unique qid values, so two rows with the
        /// same qid both survive a round trip.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBBall1v1> _TempBall1v1 = new global::System.Collections.Generic.List<PBBall1v1>();
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Because repeated fields append, concatenating the bytes of two serialized
        /// CTemplateBall1v1 messages and reading them as one yields a single list with the rows of
        /// both, first message first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"TempBall1v1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBBall1v1> TempBall1v1
        {
            get { return _TempBall1v1; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"PBGlobalInt")]
    [global::System.Serializable]
    public partial class PBGlobalInt : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Three required columns, so an all-zero row body is six bytes.
        /// </summary>
        private int _qid;
        private int _qmorengan;
        private int _qmorenzhuo;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"qid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qid
        {
            get { return _qid; }
            set { _qid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"qmorengan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qmorengan
        {
            get { return _qmorengan; }
            set { _qmorengan = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"qmorenzhuo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qmorenzhuo
        {
            get { return _qmorenzhuo; }
            set { _qmorenzhuo = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"CTemplateGlobalInt")]
    [global::System.Serializable]
    public partial class CTemplateGlobalInt : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A single nested message rather than a list. The field starts null on a new instance, so
        /// reading a column through TempGlobalint before assigning or deserializing a PBGlobalInt
        /// throws a null reference.
        /// </summary>
        private PBGlobalInt _TempGlobalint;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// When set, it is written as key 0x0A, a length, then the PBGlobalInt body. A second tag-1
        /// entry in the stream is merged into the existing object instead of replacing it, as
        /// protobuf does for singular message fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"TempGlobalint", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PBGlobalInt TempGlobalint
        {
            get { return _TempGlobalint; }
            set { _TempGlobalint = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"PBShop")]
    [global::System.Serializable]
    public partial class PBShop : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Thirteen required columns, tying with PBTempLucky28 for the widest row in this file;
        /// all-zero, the row body is 26 bytes.
        /// </summary>
        private int _qid;
        private int _qitemid;
        private int _qmoneytype;
        private int _qprice;
        private int _qsellday1;
        private int _qsellday2;
        private int _qsellday3;
        private int _qsalenum;
        private int _qsalestartday;
        private int _qdaynum;
        private int _qlimitnum;
        private int _qprice2;
        private int _qprice3;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"qid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qid
        {
            get { return _qid; }
            set { _qid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"qitemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qitemid
        {
            get { return _qitemid; }
            set { _qitemid = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"qmoneytype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qmoneytype
        {
            get { return _qmoneytype; }
            set { _qmoneytype = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"qprice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qprice
        {
            get { return _qprice; }
            set { _qprice = value; }
        }

        /// <summary>
        /// Three separate columns at consecutive tags 5, 6 and 7 rather than one repeated field, so
        /// exactly three values are always present.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"qsellday1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qsellday1
        {
            get { return _qsellday1; }
            set { _qsellday1 = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"qsellday2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qsellday2
        {
            get { return _qsellday2; }
            set { _qsellday2 = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"qsellday3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qsellday3
        {
            get { return _qsellday3; }
            set { _qsellday3 = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"qsalenum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qsalenum
        {
            get { return _qsalenum; }
            set { _qsalenum = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"qsalestartday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qsalestartday
        {
            get { return _qsalestartday; }
            set { _qsalestartday = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"qdaynum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qdaynum
        {
            get { return _qdaynum; }
            set { _qdaynum = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"qlimitnum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qlimitnum
        {
            get { return _qlimitnum; }
            set { _qlimitnum = value; }
        }

        /// <summary>
        /// qprice2 and qprice3 take tags 12 and 13 rather than following qprice at tag 4, so on the
        /// wire they come after the day, count and limit columns.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"qprice2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qprice2
        {
            get { return _qprice2; }
            set { _qprice2 = value; }
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"qprice3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qprice3
        {
            get { return _qprice3; }
            set { _qprice3 = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"CTemplateShop")]
    [global::System.Serializable]
    public partial class CTemplateShop : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The member name TempShangcheng and its contract Name differ from the class name
        /// CTemplateShop. Only tag 1 matters on the wire, while the Name strings appear when
        /// protobuf-net generates a .proto schema.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBShop> _TempShangcheng = new global::System.Collections.Generic.List<PBShop>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, Name = @"TempShangcheng", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBShop> TempShangcheng
        {
            get { return _TempShangcheng; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"PBTempLucky28")]
    [global::System.Serializable]
    public partial class PBTempLucky28 : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Thirteen required columns. qbetgold1 to qbetgold5 are five separate fields at
        /// consecutive tags 5 to 9, so the count of these values is fixed by the layout.
        /// </summary>
        private int _qid;
        private int _qbettype;
        private int _qmingold;
        private int _qmaxgold;
        private int _qbetgold1;
        private int _qbetgold2;
        private int _qbetgold3;
        private int _qbetgold4;
        private int _qbetgold5;
        private int _qmaxround;
        private int _qrecyclerate;
        private int _qturntime;
        private int _qradiotimes;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"qid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qid
        {
            get { return _qid; }
            set { _qid = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"qbettype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qbettype
        {
            get { return _qbettype; }
            set { _qbettype = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"qmingold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qmingold
        {
            get { return _qmingold; }
            set { _qmingold = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"qmaxgold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qmaxgold
        {
            get { return _qmaxgold; }
            set { _qmaxgold = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"qbetgold1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qbetgold1
        {
            get { return _qbetgold1; }
            set { _qbetgold1 = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"qbetgold2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qbetgold2
        {
            get { return _qbetgold2; }
            set { _qbetgold2 = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"qbetgold3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qbetgold3
        {
            get { return _qbetgold3; }
            set { _qbetgold3 = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"qbetgold4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qbetgold4
        {
            get { return _qbetgold4; }
            set { _qbetgold4 = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"qbetgold5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qbetgold5
        {
            get { return _qbetgold5; }
            set { _qbetgold5 = value; }
        }

        /// <summary>
        /// Tag 10: the setter stores any int, including zero or negative values, and because the
        /// column is required it is always written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"qmaxround", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qmaxround
        {
            get { return _qmaxround; }
            set { _qmaxround = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"qrecyclerate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qrecyclerate
        {
            get { return _qrecyclerate; }
            set { _qrecyclerate = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"qturntime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qturntime
        {
            get { return _qturntime; }
            set { _qturntime = value; }
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"qradiotimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qradiotimes
        {
            get { return _qradiotimes; }
            set { _qradiotimes = value; }
        }

        /// <summary>
        /// Same extension hook as the other rows: only protobuf-net calls it, and it creates the
        /// store only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"CTemplateLucky28")]
    [global::System.Serializable]
    public partial class CTemplateLucky28 : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Spelled Templucky28 with a lower-case l, unlike the class name. Code and generated
        /// schemas must use this exact member name, though the wire itself only carries tag 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PBTempLucky28> _Templucky28 = new global::System.Collections.Generic.List<PBTempLucky28>();
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, Name = @"Templucky28", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PBTempLucky28> Templucky28
        {
            get { return _Templucky28; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
