/*
 * Request that wraps a single IntegralConsigneeVirtual as required tag 1; the matching reply is
 * MsgAddIntegralConsigneeVirtualS2C.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgAddIntegralConsigneeVirtualC2S")]
    public class MsgAddIntegralConsigneeVirtualC2S : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Has no initializer, so the record stays null until a caller assigns one.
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
