/*
 * Reply holding a single required result string under tag 1, which starts null until set.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgQueryRoleInfoS2C")]
    public class MsgQueryRoleInfoS2C : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// There is no separate status code beside this field, so the string alone carries the
        /// reply.
        /// </summary>
        private string _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string result
        {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
