/*
 * Wraps a repeated list of IntegralConsigneeVirtual records under tag 1; this is the same record
 * type the add and modify messages use.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryIntegralConsigneeVirtual")]
    public class MsgQueryIntegralConsigneeVirtual : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Get-only and readonly, so callers fill it with Add rather than replacing it.
        /// Deserialization appends one entry for each repeated tag-1 value, and an empty list
        /// yields zero records.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IntegralConsigneeVirtual> _consigneddInfo = new global::System.Collections.Generic.List<IntegralConsigneeVirtual>();
        [global::ProtoBuf.ProtoMember(1, Name = @"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IntegralConsigneeVirtual> consigneddInfo
        {
            get { return _consigneddInfo; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
