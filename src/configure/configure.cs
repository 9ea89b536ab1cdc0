/*
 * Defines the protobuf-net message contracts for a multi-server configuration, with CConfigure as
 * the root holding one optional section per role: db, hall, proxy, tcp, gate, client and room.
 * Sections reuse the small PBProxy, PBGate and PBLog messages, either as a single nested member or
 * as repeated lists. Each class is a plain property bag with no logic or validation; serializing a
 * CConfigure writes its non-null sections and their members, and deserializing fills them back in.
 * Every class also implements IExtensible so that wire fields it has no member for are kept with
 * the instance.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace configure {
[Serializable, ProtoContract(Name=@"PBProxy")]
public partial class PBProxy : IExtensible
{
  /// <summary>
  /// On the wire a member is known only by its ProtoMember number and type, never by its property
  /// name: renaming id leaves existing bytes readable, renumbering it does not. PBGate uses the
  /// same numbers and types, so bytes written from a PBProxy parse as a PBGate and the reverse.
  /// </summary>
  private uint _id;
  /// <summary>
  /// IsRequired = true makes protobuf-net write the field even when it holds its default 0. For a
  /// uint, TwosComplement is the plain varint: an id of 300 needs nine bits and so takes two bytes.
  /// </summary>
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
  public uint id
  {
    get { return _id; }
    set { _id = value; }
  }
  /// <summary>
  /// Written as length-prefixed UTF-8; an empty string still goes out as a zero-length field rather
  /// than being skipped.
  /// </summary>
  private string _ip;
  [ProtoMember(2, IsRequired = true, Name=@"ip", DataFormat = DataFormat.Default)]
  public string ip
  {
    get { return _ip; }
    set { _ip = value; }
  }
  /// <summary>
  /// Being uint, a port cannot be negative by type; 8080 encodes as the two-byte varint 0x90 0x3F.
  /// </summary>
  private uint _port;
  [ProtoMember(3, IsRequired = true, Name=@"port", DataFormat = DataFormat.TwosComplement)]
  public uint port
  {
    get { return _port; }
    set { _port = value; }
  }
  /// <summary>
  /// Holds wire fields this contract does not define, so a message that is read and written back
  /// keeps them instead of dropping them. Extensible.GetExtensionObject allocates the holder
  /// through the ref only when it is null and createIfMissing is true; otherwise it returns what is
  /// stored, which may be null. The same pattern closes every class here.
  /// </summary>
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[Serializable, ProtoContract(Name=@"PBGate")]
public partial class PBGate : IExtensible
{
  /// <summary>
  /// Same layout as PBProxy. The hall, room and tcp sections each hold exactly one of these as
  /// gateinfo rather than a list.
  /// </summary>
  private uint _id;
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
  public uint id
  {
    get { return _id; }
    set { _id = value; }
  }
  private string _ip;
  [ProtoMember(2, IsRequired = true, Name=@"ip", DataFormat = DataFormat.Default)]
  public string ip
  {
    get { return _ip; }
    set { _ip = value; }
  }
  private uint _port;
  [ProtoMember(3, IsRequired = true, Name=@"port", DataFormat = DataFormat.TwosComplement)]
  public uint port
  {
    get { return _port; }
    set { _port = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[Serializable, ProtoContract(Name=@"PBLog")]
public partial class PBLog : IExtensible
{
  /// <summary>
  /// One log entry. The hall, room and tcp sections keep a list of these, so a section can describe
  /// any number of entries, including none.
  /// </summary>
  private string _identifier;
  [ProtoMember(1, IsRequired = true, Name=@"identifier", DataFormat = DataFormat.Default)]
  public string identifier
  {
    get { return _identifier; }
    set { _identifier = value; }
  }
  private string _directory;
  [ProtoMember(2, IsRequired = true, Name=@"directory", DataFormat = DataFormat.Default)]
  public string directory
  {
    get { return _directory; }
    set { _directory = value; }
  }
  /// <summary>
  /// priority, maxfilesize and maxbackupindex are uint, so a signed value assigned into them must
  /// be cast, and in an unchecked context a negative int wraps: -1 becomes 4294967295 and is then
  /// written as a five-byte varint.
  /// </summary>
  private uint _priority;
  [ProtoMember(3, IsRequired = true, Name=@"priority", DataFormat = DataFormat.TwosComplement)]
  public uint priority
  {
    get { return _priority; }
    set { _priority = value; }
  }
  private uint _maxfilesize;
  [ProtoMember(4, IsRequired = true, Name=@"maxfilesize", DataFormat = DataFormat.TwosComplement)]
  public uint maxfilesize
  {
    get { return _maxfilesize; }
    set { _maxfilesize = value; }
  }
  private uint _maxbackupindex;
  [ProtoMember(5, IsRequired = true, Name=@"maxbackupindex", DataFormat = DataFormat.TwosComplement)]
  public uint maxbackupindex
  {
    get { return _maxbackupindex; }
    set { _maxbackupindex = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[Serializable, ProtoContract(Name=@"PBDBConfig")]
public partial class PBDBConfig : IExtensible
{
  /// <summary>
  /// Settings for the db section. Unlike the hall and room sections it stores serverid as uint and
  /// has no log list or gateinfo, only a list of PBProxy entries.
  /// </summary>
  private string _selfip;
  [ProtoMember(1, IsRequired = true, Name=@"selfip", DataFormat = DataFormat.Default)]
  public string selfip
  {
    get { return _selfip; }
    set { _selfip = value; }
  }
  private uint _selfport;
  [ProtoMember(2, IsRequired = true, Name=@"selfport", DataFormat = DataFormat.TwosComplement)]
  public uint selfport
  {
    get { return _selfport; }
    set { _selfport = value; }
  }
  private uint _serverid;
  [ProtoMember(3, IsRequired = true, Name=@"serverid", DataFormat = DataFormat.TwosComplement)]
  public uint serverid
  {
    get { return _serverid; }
    set { _serverid = value; }
  }
  /// <summary>
  /// readonly with only a getter, so the list object is never replaced: protobuf-net fills it by
  /// calling Add, and deserializing into an instance that already holds entries appends to them.
  /// The member is not required, so an empty list writes nothing, and each PBProxy is written as
  /// its own length-delimited entry tagged with field 4. Reading an absent list leaves it empty,
  /// never null.
  /// </summary>
  private readonly List<PBProxy> _proxyinfo = new List<PBProxy>();
  [ProtoMember(4, Name=@"proxyinfo", DataFormat = DataFormat.Default)]
  public List<PBProxy> proxyinfo
  {
    get { return _proxyinfo; }
  }
	
  private string _mysqlinfo;
  [ProtoMember(5, IsRequired = true, Name=@"mysqlinfo", DataFormat = DataFormat.Default)]
  public string mysqlinfo
  {
    get { return _mysqlinfo; }
    set { _mysqlinfo = value; }
  }
  private uint _loglvl;
  [ProtoMember(6, IsRequired = true, Name=@"loglvl", DataFormat = DataFormat.TwosComplement)]
  public uint loglvl
  {
    get { return _loglvl; }
    set { _loglvl = value; }
  }
  private uint _rwtimeout;
  [ProtoMember(7, IsRequired = true, Name=@"rwtimeout", DataFormat = DataFormat.TwosComplement)]
  public uint rwtimeout
  {
    get { return _rwtimeout; }
    set { _rwtimeout = value; }
  }
  private uint _sleeptime;
  [ProtoMember(8, IsRequired = true, Name=@"sleeptime", DataFormat = DataFormat.TwosComplement)]
  public uint sleeptime
  {
    get { return _sleeptime; }
    set { _sleeptime = value; }
  }
  private uint _loop;
  [ProtoMember(9, IsRequired = true, Name=@"loop", DataFormat = DataFormat.TwosComplement)]
  public uint loop
  {
    get { return _loop; }
    set { _loop = value; }
  }
  /// <summary>
  /// keepalive and servertick are long with TwosComplement, the plain varint without zigzag: values
  /// 0 to 127 take one byte, but any negative value, even -1, is sign-extended to 64 bits and takes
  /// ten bytes.
  /// </summary>
  private long _keepalive;
  [ProtoMember(10, IsRequired = true, Name=@"keepalive", DataFormat = DataFormat.TwosComplement)]
  public long keepalive
  {
    get { return _keepalive; }
    set { _keepalive = value; }
  }
  private long _servertick;
  [ProtoMember(11, IsRequired = true, Name=@"servertick", DataFormat = DataFormat.TwosComplement)]
  public long servertick
  {
    get { return _servertick; }
    set { _servertick = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[Serializable, ProtoContract(Name=@"PBHallConfig")]
public partial class PBHallConfig : IExtensible
{
  /// <summary>
  /// Fields 1 to 9 match PBRoomConfig in number and type, but here field 10 is the long autosave
  /// and gateinfo sits at 19, while the room section puts gateinfo at 10. The two layouts therefore
  /// do not line up past field 9; keep existing numbers fixed when adding members.
  /// </summary>
  private long _proxytimeout;
  [ProtoMember(1, IsRequired = true, Name=@"proxytimeout", DataFormat = DataFormat.TwosComplement)]
  public long proxytimeout
  {
    get { return _proxytimeout; }
    set { _proxytimeout = value; }
  }
  /// <summary>
  /// int here but uint in PBDBConfig. Non-negative values encode identically in both; a negative
  /// serverid here is written as a ten-byte sign-extended varint.
  /// </summary>
  private int _serverid;
  [ProtoMember(2, IsRequired = true, Name=@"serverid", DataFormat = DataFormat.TwosComplement)]
  public int serverid
  {
    get { return _serverid; }
    set { _serverid = value; }
  }
  /// <summary>
  /// Same list rules as PBDBConfig.proxyinfo: filled by Add, omitted when empty, and never null
  /// after construction or reading.
  /// </summary>
  private readonly List<PBProxy> _proxyinfo = new List<PBProxy>();
  [ProtoMember(3, Name=@"proxyinfo", DataFormat = DataFormat.Default)]
  public List<PBProxy> proxyinfo
  {
    get { return _proxyinfo; }
  }
	
  /// <summary>
  /// Follows the same rules, with one length-delimited PBLog per entry under field 4.
  /// </summary>
  private readonly List<PBLog> _loginfo = new List<PBLog>();
  [ProtoMember(4, Name=@"loginfo", DataFormat = DataFormat.Default)]
  public List<PBLog> loginfo
  {
    get { return _loginfo; }
  }
	
  private long _keepalive;
  [ProtoMember(5, IsRequired = true, Name=@"keepalive", DataFormat = DataFormat.TwosComplement)]
  public long keepalive
  {
    get { return _keepalive; }
    set { _keepalive = value; }
  }
  private long _servertick;
  [ProtoMember(6, IsRequired = true, Name=@"servertick", DataFormat = DataFormat.TwosComplement)]
  public long servertick
  {
    get { return _servertick; }
    set { _servertick = value; }
  }
  private long _sessiontimeout;
  [ProtoMember(7, IsRequired = true, Name=@"sessiontimeout", DataFormat = DataFormat.TwosComplement)]
  public long sessiontimeout
  {
    get { return _sessiontimeout; }
    set { _sessiontimeout = value; }
  }
  private long _perffrequecny;
  [ProtoMember(8, IsRequired = true, Name=@"perffrequecny", DataFormat = DataFormat.TwosComplement)]
  public long perffrequecny
  {
    get { return _perffrequecny; }
    set { _perffrequecny = value; }
  }
  /// <summary>
  /// A bool is a one-byte varint, 0 or 1; because the member is required, false is written too
  /// rather than left out.
  /// </summary>
  private bool _encrypt;
  [ProtoMember(9, IsRequired = true, Name=@"encrypt", DataFormat = DataFormat.Default)]
  public bool encrypt
  {
    get { return _encrypt; }
    set { _encrypt = value; }
  }
  private long _autosave;
  [ProtoMember(10, IsRequired = true, Name=@"autosave", DataFormat = DataFormat.TwosComplement)]
  public long autosave
  {
    get { return _autosave; }
    set { _autosave = value; }
  }
  private long _logintimeout;
  [ProtoMember(11, IsRequired = true, Name=@"logintimeout", DataFormat = DataFormat.TwosComplement)]
  public long logintimeout
  {
    get { return _logintimeout; }
    set { _logintimeout = value; }
  }
  private long _nocontraltime;
  [ProtoMember(12, IsRequired = true, Name=@"nocontraltime", DataFormat = DataFormat.TwosComplement)]
  public long nocontraltime
  {
    get { return _nocontraltime; }
    set { _nocontraltime = value; }
  }
  private int _dbserverid;
  [ProtoMember(13, IsRequired = true, Name=@"dbserverid", DataFormat = DataFormat.TwosComplement)]
  public int dbserverid
  {
    get { return _dbserverid; }
    set { _dbserverid = value; }
  }
  private int _webserverid;
  [ProtoMember(14, IsRequired = true, Name=@"webserverid", DataFormat = DataFormat.TwosComplement)]
  public int webserverid
  {
    get { return _webserverid; }
    set { _webserverid = value; }
  }
  private string _urllogincheck;
  [ProtoMember(15, IsRequired = true, Name=@"urllogincheck", DataFormat = DataFormat.Default)]
  public string urllogincheck
  {
    get { return _urllogincheck; }
    set { _urllogincheck = value; }
  }
  private string _urlprintdot;
  [ProtoMember(16, IsRequired = true, Name=@"urlprintdot", DataFormat = DataFormat.Default)]
  public string urlprintdot
  {
    get { return _urlprintdot; }
    set { _urlprintdot = value; }
  }
  private string _urlmimessage;
  [ProtoMember(17, IsRequired = true, Name=@"urlmimessage", DataFormat = DataFormat.Default)]
  public string urlmimessage
  {
    get { return _urlmimessage; }
    set { _urlmimessage = value; }
  }
  private bool _sdkcheck;
  [ProtoMember(18, IsRequired = true, Name=@"sdkcheck", DataFormat = DataFormat.Default)]
  public bool sdkcheck
  {
    get { return _sdkcheck; }
    set { _sdkcheck = value; }
  }
  /// <summary>
  /// A nested message, written length-delimited inside this one. PBGate is a reference type, so one
  /// instance assigned to both hallconfig.gateinfo and roomconfig.gateinfo is shared, and a change
  /// made through either section shows in the other.
  /// </summary>
  private PBGate _gateinfo;
  [ProtoMember(19, IsRequired = true, Name=@"gateinfo", DataFormat = DataFormat.Default)]
  public PBGate gateinfo
  {
    get { return _gateinfo; }
    set { _gateinfo = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[Serializable, ProtoContract(Name=@"PBRoomConfig")]
public partial class PBRoomConfig : IExtensible
{
  /// <summary>
  /// Room section: a subset of the hall layout that shares its first nine field numbers and types,
  /// then places gateinfo at 10.
  /// </summary>
  private long _proxytimeout;
  [ProtoMember(1, IsRequired = true, Name=@"proxytimeout", DataFormat = DataFormat.TwosComplement)]
  public long proxytimeout
  {
    get { return _proxytimeout; }
    set { _proxytimeout = value; }
  }
  private int _serverid;
  [ProtoMember(2, IsRequired = true, Name=@"serverid", DataFormat = DataFormat.TwosComplement)]
  public int serverid
  {
    get { return _serverid; }
    set { _serverid = value; }
  }
  private readonly List<PBProxy> _proxyinfo = new List<PBProxy>();
  [ProtoMember(3, Name=@"proxyinfo", DataFormat = DataFormat.Default)]
  public List<PBProxy> proxyinfo
  {
    get { return _proxyinfo; }
  }
	
  private readonly List<PBLog> _loginfo = new List<PBLog>();
  [ProtoMember(4, Name=@"loginfo", DataFormat = DataFormat.Default)]
  public List<PBLog> loginfo
  {
    get { return _loginfo; }
  }
	
  private long _keepalive;
  [ProtoMember(5, IsRequired = true, Name=@"keepalive", DataFormat = DataFormat.TwosComplement)]
  public long keepalive
  {
    get { return _keepalive; }
    set { _keepalive = value; }
  }
  private long _servertick;
  [ProtoMember(6, IsRequired = true, Name=@"servertick", DataFormat = DataFormat.TwosComplement)]
  public long servertick
  {
    get { return _servertick; }
    set { _servertick = value; }
  }
  private long _sessiontimeout;
  [ProtoMember(7, IsRequired = true, Name=@"sessiontimeout", DataFormat = DataFormat.TwosComplement)]
  public long sessiontimeout
  {
    get { return _sessiontimeout; }
    set { _sessiontimeout = value; }
  }
  private long _perffrequecny;
  [ProtoMember(8, IsRequired = true, Name=@"perffrequecny", DataFormat = DataFormat.TwosComplement)]
  public long perffrequecny
  {
    get { return _perffrequecny; }
    set { _perffrequecny = value; }
  }
  private bool _encrypt;
  [ProtoMember(9, IsRequired = true, Name=@"encrypt", DataFormat = DataFormat.Default)]
  public bool encrypt
  {
    get { return _encrypt; }
    set { _encrypt = value; }
  }
  private PBGate _gateinfo;
  [ProtoMember(10, IsRequired = true, Name=@"gateinfo", DataFormat = DataFormat.Default)]
  public PBGate gateinfo
  {
    get { return _gateinfo; }
    set { _gateinfo = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[Serializable, ProtoContract(Name=@"PBProxyConfig")]
public partial class PBProxyConfig : IExtensible
{
  /// <summary>
  /// Same field numbers and types as PBGateConfig, so their bytes are interchangeable. port is int
  /// here while PBProxy.port is uint; for 0 through 2147483647 the two encode to identical bytes,
  /// and only negative values differ.
  /// </summary>
  private uint _id;
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
  public uint id
  {
    get { return _id; }
    set { _id = value; }
  }
  private int _port;
  [ProtoMember(2, IsRequired = true, Name=@"port", DataFormat = DataFormat.TwosComplement)]
  public int port
  {
    get { return _port; }
    set { _port = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[Serializable, ProtoContract(Name=@"PBTcpConfig")]
public partial class PBTcpConfig : IExtensible
{
  /// <summary>
  /// Tcp section. Here gateinfo is field 1; field numbers are scoped to each message, so this does
  /// not clash with gateinfo's position in the hall and room sections.
  /// </summary>
  private PBGate _gateinfo;
  [ProtoMember(1, IsRequired = true, Name=@"gateinfo", DataFormat = DataFormat.Default)]
  public PBGate gateinfo
  {
    get { return _gateinfo; }
    set { _gateinfo = value; }
  }
  /// <summary>
  /// Same list rules as the other sections: appended to by Add, omitted when empty, never null.
  /// </summary>
  private readonly List<PBLog> _loginfo = new List<PBLog>();
  [ProtoMember(2, Name=@"loginfo", DataFormat = DataFormat.Default)]
  public List<PBLog> loginfo
  {
    get { return _loginfo; }
  }
	
  /// <summary>
  /// These int settings carry no range check in this class: zero and negative values are accepted,
  /// stored and serialized as given, so any limits must be enforced by the code that reads them.
  /// </summary>
  private int _listenport;
  [ProtoMember(3, IsRequired = true, Name=@"listenport", DataFormat = DataFormat.TwosComplement)]
  public int listenport
  {
    get { return _listenport; }
    set { _listenport = value; }
  }
  private int _checktimegap;
  [ProtoMember(4, IsRequired = true, Name=@"checktimegap", DataFormat = DataFormat.TwosComplement)]
  public int checktimegap
  {
    get { return _checktimegap; }
    set { _checktimegap = value; }
  }
  private int _sockettimeout;
  [ProtoMember(5, IsRequired = true, Name=@"sockettimeout", DataFormat = DataFormat.TwosComplement)]
  public int sockettimeout
  {
    get { return _sockettimeout; }
    set { _sockettimeout = value; }
  }
  private int _conntimeout;
  [ProtoMember(6, IsRequired = true, Name=@"conntimeout", DataFormat = DataFormat.TwosComplement)]
  public int conntimeout
  {
    get { return _conntimeout; }
    set { _conntimeout = value; }
  }
  private int _maxlogcount;
  [ProtoMember(7, IsRequired = true, Name=@"maxlogcount", DataFormat = DataFormat.TwosComplement)]
  public int maxlogcount
  {
    get { return _maxlogcount; }
    set { _maxlogcount = value; }
  }
  private int _tcpbuflen;
  [ProtoMember(8, IsRequired = true, Name=@"tcpbuflen", DataFormat = DataFormat.TwosComplement)]
  public int tcpbuflen
  {
    get { return _tcpbuflen; }
    set { _tcpbuflen = value; }
  }
  private int _writestatgap;
  [ProtoMember(9, IsRequired = true, Name=@"writestatgap", DataFormat = DataFormat.TwosComplement)]
  public int writestatgap
  {
    get { return _writestatgap; }
    set { _writestatgap = value; }
  }
  private int _tcpserverid;
  [ProtoMember(10, IsRequired = true, Name=@"tcpserverid", DataFormat = DataFormat.TwosComplement)]
  public int tcpserverid
  {
    get { return _tcpserverid; }
    set { _tcpserverid = value; }
  }
  /// <summary>
  /// gatetimeout and keepalive are long; since int and long share the varint encoding, values that
  /// fit in an int produce the same bytes either way.
  /// </summary>
  private long _gatetimeout;
  [ProtoMember(11, IsRequired = true, Name=@"gatetimeout", DataFormat = DataFormat.TwosComplement)]
  public long gatetimeout
  {
    get { return _gatetimeout; }
    set { _gatetimeout = value; }
  }
  private long _keepalive;
  [ProtoMember(12, IsRequired = true, Name=@"keepalive", DataFormat = DataFormat.TwosComplement)]
  public long keepalive
  {
    get { return _keepalive; }
    set { _keepalive = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[Serializable, ProtoContract(Name=@"PBGateConfig")]
public partial class PBGateConfig : IExtensible
{
  private uint _id;
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
  public uint id
  {
    get { return _id; }
    set { _id = value; }
  }
  private int _port;
  [ProtoMember(2, IsRequired = true, Name=@"port", DataFormat = DataFormat.TwosComplement)]
  public int port
  {
    get { return _port; }
    set { _port = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[Serializable, ProtoContract(Name=@"PBClientConfig")]
public partial class PBClientConfig : IExtensible
{
  /// <summary>
  /// Client section: an address, a port and connnum, all required and written even when empty or
  /// zero.
  /// </summary>
  private string _ip;
  [ProtoMember(1, IsRequired = true, Name=@"ip", DataFormat = DataFormat.Default)]
  public string ip
  {
    get { return _ip; }
    set { _ip = value; }
  }
  private int _port;
  [ProtoMember(2, IsRequired = true, Name=@"port", DataFormat = DataFormat.TwosComplement)]
  public int port
  {
    get { return _port; }
    set { _port = value; }
  }
  private int _connnum;
  [ProtoMember(3, IsRequired = true, Name=@"connnum", DataFormat = DataFormat.TwosComplement)]
  public int connnum
  {
    get { return _connnum; }
    set { _connnum = value; }
  }
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

[Serializable, ProtoContract(Name=@"CConfigure")]
public partial class CConfigure : IExtensible
{
  /// <summary>
  /// Every section is optional with a null default, and DefaultValue(default(PBDBConfig)) is also
  /// null, so protobuf-net omits a section left null and a deserialized CConfigure leaves absent
  /// sections null. A message can carry just one section; code reading a section must check it for
  /// null before using its members.
  /// </summary>
  private PBDBConfig _dbconfig = null;
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dbconfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(PBDBConfig))]
  public PBDBConfig dbconfig
  {
    get { return _dbconfig; }
    set { _dbconfig = value; }
  }
  private PBHallConfig _hallconfig = null;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hallconfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(PBHallConfig))]
  public PBHallConfig hallconfig
  {
    get { return _hallconfig; }
    set { _hallconfig = value; }
  }
  private PBProxyConfig _proxyconfig = null;
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"proxyconfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(PBProxyConfig))]
  public PBProxyConfig proxyconfig
  {
    get { return _proxyconfig; }
    set { _proxyconfig = value; }
  }
  private PBTcpConfig _tcpconfig = null;
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tcpconfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(PBTcpConfig))]
  public PBTcpConfig tcpconfig
  {
    get { return _tcpconfig; }
    set { _tcpconfig = value; }
  }
  private PBGateConfig _gateconfig = null;
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gateconfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(PBGateConfig))]
  public PBGateConfig gateconfig
  {
    get { return _gateconfig; }
    set { _gateconfig = value; }
  }
  private PBClientConfig _clientconfig = null;
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"clientconfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(PBClientConfig))]
  public PBClientConfig clientconfig
  {
    get { return _clientconfig; }
    set { _clientconfig = value; }
  }
  /// <summary>
  /// Section numbers 1 to 7 must stay unique within CConfigure; giving two sections the same number
  /// would make both claim the same bytes, so a new section needs a fresh number.
  /// </summary>
  private PBRoomConfig _roomconfig = null;
  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"roomconfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue(default(PBRoomConfig))]
  public PBRoomConfig roomconfig
  {
    get { return _roomconfig; }
    set { _roomconfig = value; }
  }
  /// <summary>
  /// Root-level extension holder: unknown sections read from the wire stay here and are written
  /// back when this CConfigure is serialized.
  /// </summary>
  private IExtension extensionObject;
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
