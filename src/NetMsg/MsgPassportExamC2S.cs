/*
 * Request with one optional passport string under tag 1; the reply MsgPassportExamS2C returns that
 * passport alongside a set of account status values.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgPassportExamC2S")]
    public class MsgPassportExamC2S : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts empty, and an empty passport matches DefaultValue, so it is not written.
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
