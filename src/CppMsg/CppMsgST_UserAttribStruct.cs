/*
 * Defines a two-field protobuf-net message that pairs a dwType value with a dwData value. Both are
 * optional varints omitted when 0, and an extension store keeps any undeclared tags.
 * CppMsgUserAttrib carries a list of these.
 */
using System;
namespace CppMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgST_UserAttribStruct")]
    public class CppMsgST_UserAttribStruct : global::ProtoBuf.IExtensible
    {
        private uint _dwType;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dwType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint dwType
        {
            get { return _dwType; }
            set { _dwType = value; }
        }
        private uint _dwData;

        /// <summary>
        /// When both fields are 0 the element's body is empty, yet inside CppMsgUserAttrib it is
        /// still written as a tag-3 entry with length 0, so the list keeps its count.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dwData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint dwData
        {
            get { return _dwData; }
            set { _dwData = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
