/*
 * Carries one consignee record as a protobuf message: a 64-bit id, an account string and three int
 * ids under tags 1 to 5. The add and modify requests and replies embed it, and the virtual query
 * message repeats it, so changing a tag or a type here changes all of those wire formats at once.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IntegralConsigneeVirtual")]
    public class IntegralConsigneeVirtual : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Every field is optional with a DefaultValue, and protobuf-net skips a field whose value
        /// equals it. An id of 0 is therefore sent as nothing and reads back as 0.
        /// </summary>
        private long _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null, matching DefaultValue, so an unset account
        /// is left out of the output.
        /// </summary>
        private string _passport_account = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"passport_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string passport_account
        {
            get { return _passport_account; }
            set { _passport_account = value; }
        }
        private int _game_type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"game_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int game_type
        {
            get { return _game_type; }
            set { _game_type = value; }
        }
        private int _region_id;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"region_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int region_id
        {
            get { return _region_id; }
            set { _region_id = value; }
        }
        private int _server_id;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int server_id
        {
            get { return _server_id; }
            set { _server_id = value; }
        }
        /// <summary>
        /// Holds fields with unknown tags read during deserialization so they are written back out;
        /// GetExtensionObject creates the holder only when createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
