/*
 * Request with one optional passport string under tag 1, the same shape as the clear-lock and
 * passport-exam requests; the reply is MsgSetLogonLockS2C.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgSetLogonLockC2S")]
    public class MsgSetLogonLockC2S : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts empty, and an empty passport equals DefaultValue, so it is omitted from the
        /// bytes.
        /// </summary>
        private string _passport = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"passport", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string passport
        {
            get { return _passport; }
            set { _passport = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
