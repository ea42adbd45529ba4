/*
 * Request with a required passport name string and a required RecordType value under tags 1 and 2;
 * the reply repeats both fields before its record list.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryLoginRecordC2S")]
    public class MsgQueryLoginRecordC2S : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Has no initializer, so it is null on a new object until assigned.
        /// </summary>
        private string _passportName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passportName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string passportName
        {
            get { return _passportName; }
            set { _passportName = value; }
        }
        /// <summary>
        /// Sent as a varint because of TwosComplement, and written even when 0 because it is
        /// required.
        /// </summary>
        private RecordType _subType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"subType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RecordType subType
        {
            get { return _subType; }
            set { _subType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
