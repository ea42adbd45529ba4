/*
 * Request message with one optional passport string under tag 1; the reply type
 * MsgClearLogonLockS2C returns a passport under its tag 2.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgClearLogonLockC2S")]
    public class MsgClearLogonLockC2S : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Empty by default, and an empty passport matches DefaultValue, so nothing is written for
        /// it.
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
