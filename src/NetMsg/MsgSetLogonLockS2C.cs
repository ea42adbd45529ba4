/*
 * Reply with an optional ErrorMsg, the passport and a 64-bit timestamp under tags 1 to 3, the same
 * layout as the clear-lock reply. Only its nested code list differs.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgSetLogonLockS2C")]
    public class MsgSetLogonLockS2C : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Adds HAS_SECURITY_KEY as 13 to the 11 and 12 that the other lock replies also declare.
        /// Each reply nests its own enum, so a change to one does not carry over to the others.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ErrCode")]
        public enum ErrCode
        {

            [global::ProtoBuf.ProtoEnum(Name = @"NOT_BIND", Value = 11)]
            NOT_BIND = 11,

            [global::ProtoBuf.ProtoEnum(Name = @"INVALID", Value = 12)]
            INVALID = 12,

            [global::ProtoBuf.ProtoEnum(Name = @"HAS_SECURITY_KEY", Value = 13)]
            HAS_SECURITY_KEY = 13,
        }

        /// <summary>
        /// Null unless an error is attached; DefaultValue(null) keeps a null error out of the
        /// bytes.
        /// </summary>
        private ErrorMsg _returnValue;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"returnValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ErrorMsg returnValue
        {
            get { return _returnValue; }
            set { _returnValue = value; }
        }
        private string _passport = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"passport", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string passport
        {
            get { return _passport; }
            set { _passport = value; }
        }
        /// <summary>
        /// A timestamp of 0 is the default and is not written. A negative value takes ten bytes as
        /// a TwosComplement varint.
        /// </summary>
        private long _timestamp;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
