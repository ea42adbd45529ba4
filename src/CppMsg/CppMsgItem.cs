/*
 * Defines a flat protobuf-net message of 17 optional unsigned-integer fields, tags 1 to 17, with
 * no lists or nested messages. Each property only stores and returns its backing field.
 * protobuf-net writes every field as a varint under its tag and skips any whose value is 0. Tags
 * the class does not declare are kept in an extension store, so re-serializing an object preserves
 * them.
 */
using System;
namespace CppMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgItem")]
    public class CppMsgItem : global::ProtoBuf.IExtensible
    {
        private uint _id;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _dwData;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dwData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint dwData
        {
            get { return _dwData; }
            set { _dwData = value; }
        }
        private uint _usPosY;

        /// <summary>
        /// usPosY has tag 3 and usPosX tag 4, while usApplyPosX and usApplyPosY at tags 16 and 17
        /// run the other way. Swapping the tags to make them consistent would change how existing
        /// messages decode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"usPosY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usPosY
        {
            get { return _usPosY; }
            set { _usPosY = value; }
        }
        private uint _usPosX;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"usPosX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usPosX
        {
            get { return _usPosX; }
            set { _usPosX = value; }
        }
        private uint _u4UsedTimes;

        /// <summary>
        /// Whatever the digits in u4UsedTimes, u8UpLevNum and u20ExpPrecent suggest, each is a full
        /// uint here. The code accepts any 32-bit value and performs no range check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"u4UsedTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint u4UsedTimes
        {
            get { return _u4UsedTimes; }
            set { _u4UsedTimes = value; }
        }
        private uint _u8UpLevNum;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"u8UpLevNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint u8UpLevNum
        {
            get { return _u8UpLevNum; }
            set { _u8UpLevNum = value; }
        }
        private uint _u20ExpPrecent;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"u20ExpPrecent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint u20ExpPrecent
        {
            get { return _u20ExpPrecent; }
            set { _u20ExpPrecent = value; }
        }
        private uint _usAction;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"usAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usAction
        {
            get { return _usAction; }
            set { _usAction = value; }
        }
        private uint _usFlag;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"usFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usFlag
        {
            get { return _usFlag; }
            set { _usFlag = value; }
        }
        private uint _nData1;

        /// <summary>
        /// nData1 is declared as uint, so a negative int cast into it is sent as its unsigned bit
        /// pattern: -1 becomes 4294967295 and takes five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nData1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint nData1
        {
            get { return _nData1; }
            set { _nData1 = value; }
        }
        private uint _idTarget;

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"idTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint idTarget
        {
            get { return _idTarget; }
            set { _idTarget = value; }
        }
        private uint _usBuyItemNumber;

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"usBuyItemNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usBuyItemNumber
        {
            get { return _usBuyItemNumber; }
            set { _usBuyItemNumber = value; }
        }
        private uint _ucBuyItemWay;

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"ucBuyItemWay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucBuyItemWay
        {
            get { return _ucBuyItemWay; }
            set { _ucBuyItemWay = value; }
        }
        private uint _ucPayType;

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"ucPayType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucPayType
        {
            get { return _ucPayType; }
            set { _ucPayType = value; }
        }
        private uint _nPrice;

        /// <summary>
        /// An nPrice of 0 is not written, so a decoded 0 can mean either that 0 was sent or that
        /// the field was missing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"nPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint nPrice
        {
            get { return _nPrice; }
            set { _nPrice = value; }
        }
        private uint _usApplyPosX;

        /// <summary>
        /// Tags 16 and 17 need two-byte keys, since (16 &lt;&lt; 3) = 128, so each costs one byte
        /// more than the lower fields whenever it is non-zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"usApplyPosX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usApplyPosX
        {
            get { return _usApplyPosX; }
            set { _usApplyPosX = value; }
        }
        private uint _usApplyPosY;

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"usApplyPosY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usApplyPosY
        {
            get { return _usApplyPosY; }
            set { _usApplyPosY = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is reachable only through IExtensible. The store for undeclared tags is created on
        /// demand when createIfMissing is true and stays null otherwise.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
