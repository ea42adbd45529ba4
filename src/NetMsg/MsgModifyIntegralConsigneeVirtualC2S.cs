/*
 * Request that wraps one IntegralConsigneeVirtual as required tag 1, the same shape as the add
 * request; the reply is MsgModifyIntegralConsigneeVirtualS2C.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgModifyIntegralConsigneeVirtualC2S")]
    public class MsgModifyIntegralConsigneeVirtualC2S : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Has no initializer, so it stays null until a caller assigns the record to send.
        /// </summary>
        private IntegralConsigneeVirtual _consigneddInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
