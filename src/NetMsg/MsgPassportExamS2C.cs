/*
 * Reply carrying an optional ErrorMsg, the passport, seven int fields and two contact strings
 * under tags 1 to 11. Every field is optional with a default, so only values that differ from 0,
 * null or the empty string take space on the wire. A receiver cannot tell a field sent at its
 * default from one that was never set. Eleven fields share one tag numbering, so a changed tag
 * here breaks decoding on whichever side was not updated.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgPassportExamS2C")]
    public class MsgPassportExamS2C : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Uses the same two codes, 11 and 12, that the clear-lock reply declares, but as a
        /// separate nested type, so the two enums are not interchangeable in C# without a cast.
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
        /// Null unless an error is attached; a null ErrorMsg is left out of the bytes.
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
        /// The int fields from here to tag 9 use TwosComplement, a plain varint. Small non-negative
        /// values take one byte, while any negative value takes ten bytes because it is
        /// sign-extended to 64 bits.
        /// </summary>
        private int _logonLock;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"logonLock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int logonLock
        {
            get { return _logonLock; }
            set { _logonLock = value; }
        }
        /// <summary>
        /// As with the other ints, 0 is the DefaultValue, so an idCardStatus of 0 is not written
        /// and reads back as 0.
        /// </summary>
        private int _idCardStatus;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"idCardStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int idCardStatus
        {
            get { return _idCardStatus; }
            set { _idCardStatus = value; }
        }
        /// <summary>
        /// Carried as an int under tag 5; as with its neighbours, a value of 0 is omitted.
        /// </summary>
        private int _secKey;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"secKey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int secKey
        {
            get { return _secKey; }
            set { _secKey = value; }
        }
        private int _secQuestion;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"secQuestion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int secQuestion
        {
            get { return _secQuestion; }
            set { _secQuestion = value; }
        }
        private int _pwdLevel;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"pwdLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pwdLevel
        {
            get { return _pwdLevel; }
            set { _pwdLevel = value; }
        }
        /// <summary>
        /// vip and accountLevel follow the same rule: 0 is dropped on the wire.
        /// </summary>
        private int _vip;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vip
        {
            get { return _vip; }
            set { _vip = value; }
        }
        private int _accountLevel;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"accountLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int accountLevel
        {
            get { return _accountLevel; }
            set { _accountLevel = value; }
        }
        /// <summary>
        /// The two contact strings start empty rather than null, so reading either property on a
        /// new object returns an empty string.
        /// </summary>
        private string _secPhone = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"secPhone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string secPhone
        {
            get { return _secPhone; }
            set { _secPhone = value; }
        }
        private string _secEmail = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"secEmail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string secEmail
        {
            get { return _secEmail; }
            set { _secEmail = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
