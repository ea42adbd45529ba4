/*
 * Defines the protobuf-net message that wraps a list of CppMsgEudInfo_ST records together with
 * header scalars and a trailing idItem. Each scalar is an optional varint that is skipped when 0.
 * setEudInfo is a repeated field of nested messages; its list is created once with the object and
 * only ever changed in place.
 */
using System;
namespace CppMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgEudPackage")]
    public class CppMsgEudPackage : global::ProtoBuf.IExtensible
    {
        private uint _id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _idOwnerPlayer;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idOwnerPlayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint idOwnerPlayer
        {
            get { return _idOwnerPlayer; }
            set { _idOwnerPlayer = value; }
        }
        private int _iPageIndex;

        /// <summary>
        /// iPageIndex is the only signed int in this message. With TwosComplement a negative index
        /// is sign-extended, so -1 takes ten bytes on the wire, while 0 is not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iPageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int iPageIndex
        {
            get { return _iPageIndex; }
            set { _iPageIndex = value; }
        }
        private uint _ucAction;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ucAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucAction
        {
            get { return _ucAction; }
            set { _ucAction = value; }
        }
        private uint _ucType;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ucType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucType
        {
            get { return _ucType; }
            set { _ucType = value; }
        }
        private uint _dwData;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dwData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint dwData
        {
            get { return _dwData; }
            set { _dwData = value; }
        }
        private uint _usSize;

        /// <summary>
        /// Nothing here keeps usSize equal to setEudInfo.Count; the two are written independently
        /// with whatever values they hold.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"usSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usSize
        {
            get { return _usSize; }
            set { _usSize = value; }
        }
        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net adds decoded elements to this
        /// same instance. Merging into an existing object therefore appends to it rather than
        /// replacing it, and callers change the contents with Add, Remove or Clear. Each element is
        /// written as its own tag-8, length-delimited entry in list order, and an empty list writes
        /// nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CppMsgEudInfo_ST> _setEudInfo = new global::System.Collections.Generic.List<CppMsgEudInfo_ST>();
        [global::ProtoBuf.ProtoMember(8, Name=@"setEudInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CppMsgEudInfo_ST> setEudInfo
        {
            get { return _setEudInfo; }
        }
  
        private uint _idItem;

        /// <summary>
        /// protobuf-net writes fields in ascending tag order, so idItem at tag 9 comes after every
        /// tag-8 list entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"idItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint idItem
        {
            get { return _idItem; }
            set { _idItem = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps tags this message does not declare, stored lazily in extensionObject, so a read
        /// followed by a write carries them through unchanged.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
