/*
 * Defines a protobuf-net message holding an idUser, a dwAttributeNum value and a repeated list of
 * CppMsgST_UserAttribStruct entries. Every scalar is an optional varint that is left out when 0,
 * and the list is written as one length-delimited entry per element in list order.
 */
using System;
namespace CppMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgUserAttrib")]
    public class CppMsgUserAttrib : global::ProtoBuf.IExtensible
    {
        private uint _idUser;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint idUser
        {
            get { return _idUser; }
            set { _idUser = value; }
        }
        private uint _dwAttributeNum;

        /// <summary>
        /// Nothing in this class keeps dwAttributeNum equal to aUserAttrib.Count; each is written
        /// exactly as it stands.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dwAttributeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint dwAttributeNum
        {
            get { return _dwAttributeNum; }
            set { _dwAttributeNum = value; }
        }
        /// <summary>
        /// The list is readonly and has no setter, so deserializing adds into this list. Merging a
        /// second message into the same object leaves the old entries ahead of the new ones unless
        /// the caller clears the list first.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CppMsgST_UserAttribStruct> _aUserAttrib = new global::System.Collections.Generic.List<CppMsgST_UserAttribStruct>();
        [global::ProtoBuf.ProtoMember(3, Name=@"aUserAttrib", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CppMsgST_UserAttribStruct> aUserAttrib
        {
            get { return _aUserAttrib; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
