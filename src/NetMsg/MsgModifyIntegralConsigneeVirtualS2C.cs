/*
 * Reply with a required result code under tag 1 and an optional IntegralConsigneeVirtual under tag
 * 2. It has the same layout as the add reply but its own set of codes.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgModifyIntegralConsigneeVirtualS2C")]
    public class MsgModifyIntegralConsigneeVirtualS2C : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Codes run from 0 to 3. Here 2 and 3 are RT_REPEATED and RT_NO_CHANGE, while the add
        /// reply uses 2 and 3 for other codes, so the numbers cannot be compared across the two
        /// replies.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"returnCode")]
        public enum returnCode
        {

            [global::ProtoBuf.ProtoEnum(Name = @"RT_SYSTEM_ERRO", Value = 0)]
            RT_SYSTEM_ERRO = 0,

            [global::ProtoBuf.ProtoEnum(Name = @"RT_OK", Value = 1)]
            RT_OK = 1,

            [global::ProtoBuf.ProtoEnum(Name = @"RT_REPEATED", Value = 2)]
            RT_REPEATED = 2,

            [global::ProtoBuf.ProtoEnum(Name = @"RT_NO_CHANGE", Value = 3)]
            RT_NO_CHANGE = 3,
        }

        /// <summary>
        /// Defaults to 0, RT_SYSTEM_ERRO, and is always written because it is required.
        /// </summary>
        private returnCode _rtCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rtCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public returnCode rtCode
        {
            get { return _rtCode; }
            set { _rtCode = value; }
        }
        /// <summary>
        /// When left null, tag 2 is omitted and reads back as null.
        /// </summary>
        private IntegralConsigneeVirtual _consigneddInfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public IntegralConsigneeVirtual consigneddInfo
        {
            get { return _consigneddInfo; }
            set { _consigneddInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
