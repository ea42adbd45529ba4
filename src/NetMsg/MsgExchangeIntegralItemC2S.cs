/*
 * Request carrying three required varint fields under tags 1 to 3: an int type, a 64-bit item id
 * and a 64-bit consignee id. The outcome comes back in MsgExchangeIntegralItemS2C.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgExchangeIntegralItemC2S")]
    public class MsgExchangeIntegralItemC2S : global::ProtoBuf.IExtensible
    {
        private int _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private long _itemId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long itemId
        {
            get { return _itemId; }
            set { _itemId = value; }
        }
        /// <summary>
        /// Has the same 64-bit width as IntegralConsigneeVirtual.id, so a record's id can be copied
        /// here without narrowing. Required members are written even when 0, so a zero id is sent
        /// explicitly rather than omitted.
        /// </summary>
        private long _consigneeId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"consigneeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long consigneeId
        {
            get { return _consigneeId; }
            set { _consigneeId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
