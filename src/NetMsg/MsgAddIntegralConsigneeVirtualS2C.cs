/*
 * Reply with a required result code under tag 1 and, optionally, a consignee record under tag 2.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgAddIntegralConsigneeVirtualS2C")]
    public class MsgAddIntegralConsigneeVirtualS2C : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Result codes sent as varints; RT_MAX is 4, one past RT_EXIST at 3.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"returnCode")]
        public enum returnCode
        {

            [global::ProtoBuf.ProtoEnum(Name = @"RT_SYSTEM_ERRO", Value = 0)]
            RT_SYSTEM_ERRO = 0,

            [global::ProtoBuf.ProtoEnum(Name = @"RT_OK", Value = 1)]
            RT_OK = 1,

            [global::ProtoBuf.ProtoEnum(Name = @"RT_NOT_ENOUGH_INFO", Value = 2)]
            RT_NOT_ENOUGH_INFO = 2,

            [global::ProtoBuf.ProtoEnum(Name = @"RT_EXIST", Value = 3)]
            RT_EXIST = 3,

            [global::ProtoBuf.ProtoEnum(Name = @"RT_MAX", Value = 4)]
            RT_MAX = 4,
        }

        /// <summary>
        /// Because 0 is RT_SYSTEM_ERRO, a reply built without setting rtCode reports a system
        /// error. The member is required, so that 0 is still written.
        /// </summary>
        private returnCode _rtCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rtCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public returnCode rtCode
        {
            get { return _rtCode; }
            set { _rtCode = value; }
        }
        /// <summary>
        /// DefaultValue(null) makes the record optional: when it is left null, tag 2 is absent from
        /// the bytes and reads back as null.
        /// </summary>
        private IntegralConsigneeVirtual _consigneddInfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public IntegralConsigneeVirtual consigneddInfo
        {
            get { return _consigneddInfo; }
            set { _consigneddInfo = value; }
        }
        /// <summary>
        /// Keeps unknown-tag data read from the wire so that re-serializing the reply preserves it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
