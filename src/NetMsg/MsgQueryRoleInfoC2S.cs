/*
 * Request with three required fields under tags 1 to 3: an int game version, an int server id and
 * an account string. The reply is a single result string in MsgQueryRoleInfoS2C.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryRoleInfoC2S")]
    public class MsgQueryRoleInfoC2S : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The two int fields are required, so each is written as a varint even when 0; a negative
        /// value costs ten bytes.
        /// </summary>
        private int _gameVersion;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"gameVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gameVersion
        {
            get { return _gameVersion; }
            set { _gameVersion = value; }
        }
        private int _serverId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"serverId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int serverId
        {
            get { return _serverId; }
            set { _serverId = value; }
        }
        /// <summary>
        /// Has no initializer, so passAccount is null on a new object.
        /// </summary>
        private string _passAccount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"passAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string passAccount
        {
            get { return _passAccount; }
            set { _passAccount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
