/*
 * Reply with a single required result code and no item or balance data, so the receiver learns
 * only which of five codes was set.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgExchangeIntegralItemS2C")]
    public class MsgExchangeIntegralItemS2C : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The values 0 to 4 are contiguous; 0 is RT_SYSTEM_ERRO and RT_OK is 1.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"returnCode")]
        public enum returnCode
        {

            [global::ProtoBuf.ProtoEnum(Name = @"RT_SYSTEM_ERRO", Value = 0)]
            RT_SYSTEM_ERRO = 0,

            [global::ProtoBuf.ProtoEnum(Name = @"RT_OK", Value = 1)]
            RT_OK = 1,

            [global::ProtoBuf.ProtoEnum(Name = @"RT_NO_ENOUGH_REMAIN_COUNT", Value = 2)]
            RT_NO_ENOUGH_REMAIN_COUNT = 2,

            [global::ProtoBuf.ProtoEnum(Name = @"RT_NO_ENOUGH_INTEGRAL", Value = 3)]
            RT_NO_ENOUGH_INTEGRAL = 3,

            [global::ProtoBuf.ProtoEnum(Name = @"RT_PASSPORT_NO_BIND", Value = 4)]
            RT_PASSPORT_NO_BIND = 4,
        }

        /// <summary>
        /// An unassigned rtCode is 0, RT_SYSTEM_ERRO. Because the member is required it is still
        /// written, so a reply sent without setting it reads as a system error.
        /// </summary>
        private returnCode _rtCode;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"rtCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public returnCode rtCode
        {
            get { return _rtCode; }
            set { _rtCode = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
