/*
 * Protobuf-net contract classes for a server-to-client security notice. MsgSecureNotifyS2C carries
 * a repeated list of SecureNotifyInfo entries. Each entry holds a required integer type plus
 * optional passport, timestamp and parameter fields. The field numbers in the ProtoMember
 * attributes define the wire layout, so they must match the sender's. Both classes implement
 * IExtensible, so unknown fields read from the wire are kept in the extension object rather than
 * lost.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace NetMsg
{
    /// <summary>
    /// A list of security notices, each a SecureNotifyInfo sub-message under field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgSecureNotifyS2C")]
    public class MsgSecureNotifyS2C : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Never null. The reader appends incoming entries to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SecureNotifyInfo> _info = new global::System.Collections.Generic.List<SecureNotifyInfo>();
        /// <summary>
        /// There is no setter: protobuf-net fills the list through the getter, so the readonly
        /// instance is the one that gets populated.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SecureNotifyInfo> info
        {
            get { return _info; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation; protobuf-net creates the store for unknown fields
        /// only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SecureNotifyInfo")]
    public class SecureNotifyInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Always written, even when zero.
        /// </summary>
        private int _type;
        /// <summary>
        /// TwosComplement writes a plain varint, so a negative type takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// An empty passport or param matches DefaultValue, so it is left off the wire.
        /// </summary>
        private string _passport = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"passport", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string passport
        {
            get { return _passport; }
            set { _passport = value; }
        }
        /// <summary>
        /// A zero timeStamp equals the DefaultValue and is omitted when written, so a reader sees
        /// zero either way.
        /// </summary>
        private uint _timeStamp = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"timeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint timeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }
        private string _param = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"param", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string param
        {
            get { return _param; }
            set { _param = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Same lazily created unknown-field store as the outer message.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
