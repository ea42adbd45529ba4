/*
 * Reply message with three optional fields: an ErrorMsg object under tag 1, the passport string
 * under tag 2 and a 64-bit timestamp under tag 3. Any field left at its default is left out of the
 * bytes.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgClearLogonLockS2C")]
    public class MsgClearLogonLockS2C : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Declares two codes, NOT_BIND as 11 and INVALID as 12, and has no member with value 0.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ErrCode")]
        public enum ErrCode
        {

            [global::ProtoBuf.ProtoEnum(Name = @"NOT_BIND", Value = 11)]
            NOT_BIND = 11,

            [global::ProtoBuf.ProtoEnum(Name = @"INVALID", Value = 12)]
            INVALID = 12,
        }

        /// <summary>
        /// Null by default, and DefaultValue(null) means a null error is not serialized. A receiver
        /// sees tag 1 only when an ErrorMsg was attached.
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
        /// A timestamp of 0 equals the default and is dropped on the wire, so the receiver cannot
        /// tell 0 from absent.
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
