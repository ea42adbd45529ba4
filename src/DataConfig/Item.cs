/*
 * Item describes one item entry as a protobuf-net message of fourteen required fields, numbered 1
 * to 14: two strings and twelve unsigned ints. Every field is written on each serialization, zeros
 * included, so default values do not shrink an encoded Item. ItemArray gathers Items into one
 * repeated field.
 */
using System;
using ProtoBuf;

namespace DataConfig
{
    [Serializable, ProtoContract(Name = @"Item")]
    public class Item : IExtensible
    {
        private uint _id;
        /// <summary>
        /// Field numbers up to 15 fit in a single tag byte, computed as number times 8 plus the
        /// wire type; field 1 as a varint gives tag 8, and field 14 gives 112.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _name;
        /// <summary>
        /// Strings are written as a varint length followed by their UTF-8 bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _desc;
        [ProtoMember(3, IsRequired = true, Name = @"desc", DataFormat = DataFormat.Default)]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        private uint _monopoly;
        /// <summary>
        /// As a uint with TwosComplement, the value is a plain varint: 0 to 127 take one byte, and
        /// 128 to 16383 take two.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"monopoly", DataFormat = DataFormat.TwosComplement)]
        public uint monopoly
        {
            get { return _monopoly; }
            set { _monopoly = value; }
        }
        private uint _requiredProf;
        [ProtoMember(5, IsRequired = true, Name = @"requiredProf", DataFormat = DataFormat.TwosComplement)]
        public uint requiredProf
        {
            get { return _requiredProf; }
            set { _requiredProf = value; }
        }
        private uint _requiredLevel;
        [ProtoMember(6, IsRequired = true, Name = @"requiredLevel", DataFormat = DataFormat.TwosComplement)]
        public uint requiredLevel
        {
            get { return _requiredLevel; }
            set { _requiredLevel = value; }
        }
        private uint _requiredSex;
        [ProtoMember(7, IsRequired = true, Name = @"requiredSex", DataFormat = DataFormat.TwosComplement)]
        public uint requiredSex
        {
            get { return _requiredSex; }
            set { _requiredSex = value; }
        }
        private uint _canUse;
        [ProtoMember(8, IsRequired = true, Name = @"canUse", DataFormat = DataFormat.TwosComplement)]
        public uint canUse
        {
            get { return _canUse; }
            set { _canUse = value; }
        }
        private uint _canSell;
        [ProtoMember(9, IsRequired = true, Name = @"canSell", DataFormat = DataFormat.TwosComplement)]
        public uint canSell
        {
            get { return _canSell; }
            set { _canSell = value; }
        }
        private uint _canThrow;
        [ProtoMember(10, IsRequired = true, Name = @"canThrow", DataFormat = DataFormat.TwosComplement)]
        public uint canThrow
        {
            get { return _canThrow; }
            set { _canThrow = value; }
        }
        private uint _price;
        /// <summary>
        /// A price of 1000 is below 16384, so it is encoded as two bytes after its tag byte of 88.
        /// </summary>
        [ProtoMember(11, IsRequired = true, Name = @"price", DataFormat = DataFormat.TwosComplement)]
        public uint price
        {
            get { return _price; }
            set { _price = value; }
        }
        private uint _priceE;
        [ProtoMember(12, IsRequired = true, Name = @"priceE", DataFormat = DataFormat.TwosComplement)]
        public uint priceE
        {
            get { return _priceE; }
            set { _priceE = value; }
        }
        private uint _priceBind;
        [ProtoMember(13, IsRequired = true, Name = @"priceBind", DataFormat = DataFormat.TwosComplement)]
        public uint priceBind
        {
            get { return _priceBind; }
            set { _priceBind = value; }
        }
        private uint _maxStackSize;
        /// <summary>
        /// maxStackSize uses the highest field number here; 15 is the last number left with a
        /// one-byte tag, and reusing 1 through 14 for other data would misread existing encoded
        /// Items.
        /// </summary>
        [ProtoMember(14, IsRequired = true, Name = @"maxStackSize", DataFormat = DataFormat.TwosComplement)]
        public uint maxStackSize
        {
            get { return _maxStackSize; }
            set { _maxStackSize = value; }
        }
        private IExtension extensionObject;
		/// <summary>
		/// Unknown field numbers met while reading are kept in extensionObject and emitted again on
		/// write.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
