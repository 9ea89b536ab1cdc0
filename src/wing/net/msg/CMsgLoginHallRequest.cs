/*
 * Defines the CMsgLoginHallRequest protobuf-net message. Account and Session are required and
 * always written, while Password and PFrom are optional and left off the wire at their defaults. A
 * nested Msg enum carries MsgID with value 1.
 */
using System;
using ProtoBuf;

namespace wing.net.msg {
    [Serializable, ProtoContract(Name=@"CMsgLoginHallRequest")]
    public partial class CMsgLoginHallRequest : IExtensible
    {
        private string _Account;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Account
        {
          get { return _Account; }
          set { _Account = value; }
        }

        /// <summary>
        /// Starts as "" to match DefaultValue(""), so an empty password is not written and an
        /// absent field reads back as "" rather than null.
        /// </summary>
        private string _Password = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        /// <summary>
        /// Same scheme with 0: a PFrom of 0 is not written and reads back as 0 when absent; a
        /// negative value, being TwosComplement, takes ten bytes.
        /// </summary>
        private int _PFrom = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"PFrom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int PFrom
        {
            get { return _PFrom; }
            set { _PFrom = value; }
        }
        private string _Session;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"Session", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string Session
        {
            get { return _Session; }
            set { _Session = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

        [global::ProtoBuf.ProtoContract(Name=@"Msg")]
        public enum Msg
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"MsgID", Value=1)]
            MsgID = 1
        }
        
    }
}
