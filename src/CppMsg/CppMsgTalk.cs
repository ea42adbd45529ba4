/*
 * Defines the protobuf-net contract for a talk message: five uint fields under tags 1 to 5, a
 * repeated byte-array field under tag 6 and one more uint under tag 7. An extension object keeps
 * any fields the contract does not name. Only the tag numbers identify fields when serialized, so
 * changing one breaks reading data written with the old number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace CppMsg
{
    [Serializable, ProtoContract(Name = @"CppMsgTalk")]
    public class CppMsgTalk : IExtensible
    {
        private uint _unTxtAttribute;

        /// <summary>
        /// With DefaultValue 0, a zero is not written and an absent field leaves 0 in place; every
        /// other uint here follows the same rule.
        /// </summary>
        [DefaultValue((uint)0)]
        [ProtoMember(1, IsRequired = false, Name = @"unTxtAttribute", DataFormat = DataFormat.TwosComplement)]
        public uint unTxtAttribute
        {
            get { return _unTxtAttribute; }
            set { _unTxtAttribute = value; }
        }

        private uint _unTxtStyle;

        [DefaultValue((uint)0)]
        [ProtoMember(2, IsRequired = false, Name = @"unTxtStyle", DataFormat = DataFormat.TwosComplement)]
        public uint unTxtStyle
        {
            get { return _unTxtStyle; }
            set { _unTxtStyle = value; }
        }

        private uint _dwTime;

        /// <summary>
        /// TwosComplement on a uint writes a plain varint: 100 takes one byte, while 0x80000000
        /// takes five.
        /// </summary>
        [DefaultValue((uint)0)]
        [ProtoMember(3, IsRequired = false, Name = @"dwTime", DataFormat = DataFormat.TwosComplement)]
        public uint dwTime
        {
            get { return _dwTime; }
            set { _dwTime = value; }
        }

        private uint _idEffectItem;

        [DefaultValue((uint)0)]
        [ProtoMember(4, IsRequired = false, Name = @"idEffectItem", DataFormat = DataFormat.TwosComplement)]
        public uint idEffectItem
        {
            get { return _idEffectItem; }
            set { _idEffectItem = value; }
        }

        private uint _dwLookFace;

        [DefaultValue((uint)0)]
        [ProtoMember(5, IsRequired = false, Name = @"dwLookFace", DataFormat = DataFormat.TwosComplement)]
        public uint dwLookFace
        {
            get { return _dwLookFace; }
            set { _dwLookFace = value; }
        }

        /// <summary>
        /// Each array is written as its own length-delimited tag-6 entry in list order. The list
        /// has only a getter and is filled in place on decode, so it is never null.
        /// </summary>
        private readonly List<byte[]> _szBufs = new List<byte[]>();

        [ProtoMember(6, Name = @"szBufs", DataFormat = DataFormat.Default)]
        public List<byte[]> szBufs
        {
            get { return _szBufs; }
        }

        private uint _dwWordsColor;
        /// <summary>
        /// This field's position in the class does not matter; tag 7 alone identifies it.
        /// </summary>
        [DefaultValue((uint)0)]
        [ProtoMember(7, IsRequired = false, Name = @"dwWordsColor", DataFormat = DataFormat.TwosComplement)]
        public uint dwWordsColor
        {
            get { return _dwWordsColor; }
            set { _dwWordsColor = value; }
        }

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Passes createIfMissing through, so a read that does not ask for creation leaves
        /// extensionObject as it is.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
