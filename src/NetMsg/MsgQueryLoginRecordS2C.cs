/*
 * Reply that repeats a passport name and a RecordType under tags 1 and 2 and adds a repeated list
 * of LoginRecord entries under tag 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryLoginRecordS2C")]
    public class MsgQueryLoginRecordS2C : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both leading fields are required and have no initializer, so they start as null and the
        /// enum default until set.
        /// </summary>
        private string _passportName;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"passportName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string passportName
        {
            get { return _passportName; }
            set { _passportName = value; }
        }
        private RecordType _subType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"subType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RecordType subType
        {
            get { return _subType; }
            set { _subType = value; }
        }
        /// <summary>
        /// Readonly and created up front, so records is never null. Each LoginRecord becomes one
        /// tag-3 entry in list order, and an empty list means no entries were sent.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LoginRecord> _records = new global::System.Collections.Generic.List<LoginRecord>();
        [global::ProtoBuf.ProtoMember(3, Name = @"records", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LoginRecord> records
        {
            get { return _records; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
