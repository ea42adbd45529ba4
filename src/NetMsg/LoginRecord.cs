/*
 * Describes one login as a protobuf message with four required fields: an IP string, a server name
 * string, an unsigned time value and a signed device value. The login-record query reply carries a
 * list of these as its records field.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginRecord")]
    public class LoginRecord : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Every member is IsRequired, so protobuf-net writes each one even when it holds its
        /// default. The two strings have no initializer and start as null.
        /// </summary>
        private string _LoginIp;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"LoginIp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string LoginIp
        {
            get { return _LoginIp; }
            set { _LoginIp = value; }
        }
        private string _ServerName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ServerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string ServerName
        {
            get { return _ServerName; }
            set { _ServerName = value; }
        }
        /// <summary>
        /// TwosComplement on a uint yields a plain varint, so values up to 4294967295 fit in at
        /// most five bytes.
        /// </summary>
        private uint _LoginTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"LoginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint LoginTime
        {
            get { return _LoginTime; }
            set { _LoginTime = value; }
        }
        private int _LoginDevice;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"LoginDevice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int LoginDevice
        {
            get { return _LoginDevice; }
            set { _LoginDevice = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
