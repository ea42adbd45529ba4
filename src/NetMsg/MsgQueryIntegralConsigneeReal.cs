/*
 * Wraps a repeated list of IntegralConsigneeReal records under tag 1 and has no other fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryIntegralConsigneeReal")]
    public class MsgQueryIntegralConsigneeReal : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly and created with the object, so it is never null. protobuf-net adds
        /// decoded items to it, and an empty list writes no tag 1 at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IntegralConsigneeReal> _consigneddInfo = new global::System.Collections.Generic.List<IntegralConsigneeReal>();
        [global::ProtoBuf.ProtoMember(1, Name = @"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IntegralConsigneeReal> consigneddInfo
        {
            get { return _consigneddInfo; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
