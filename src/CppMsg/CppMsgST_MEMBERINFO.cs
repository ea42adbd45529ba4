/*
 * Carries one record of twenty values that protobuf-net maps to field numbers 1 through 20: two
 * byte arrays, seventeen unsigned integers and one signed integer. Elements of this type make up
 * the repeated list inside CppMsgSchoolMember, so each list entry is written as one nested message
 * of these fields. No property checks or links any other, and unknown field numbers met while
 * reading go to the extension object so they are not lost on a later write.
 */
namespace CppMsg {
    using System;
    using ProtoBuf;
    
    
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name="CppMsgST_MEMBERINFO")]
    public class CppMsgST_MEMBERINFO : global::ProtoBuf.IExtensible {
        
        /// <summary>
        /// The byte arrays are written as raw length-prefixed bytes with no text encoding applied,
        /// so turning them into strings is left to callers; a null array is omitted from the
        /// output.
        /// </summary>
        private byte[] _szName;

        private byte[] _szMate;

        private uint _ucLevel;

        private uint _ucProfession;

        private uint _ucBetrayalDays;

        /// <summary>
        /// Every uint here is sent as an unsigned varint: values below 128 take one byte, and 300
        /// takes two, so small values cost least on the wire.
        /// </summary>
        private uint _usPkValue;

        private uint _usRank;

        private uint _ucNobilityRank;

        private uint _ucRelation;

        private uint _ucStatus;

        private uint _ucMemberTitle;

        private uint _dwSynID_Rank;

        private uint _dwLookFace;

        private uint _usStatus;

        private uint _usBattleLev;

        /// <summary>
        /// The only signed member in this class; TwosComplement does not zigzag, so a negative
        /// value such as -1 is written as a ten-byte varint while 1 takes one byte.
        /// </summary>
        private int _nJoinDate;

        private uint _usChallengePos;

        /// <summary>
        /// Declared as uint rather than bool, so any value passes through unchanged; neither this
        /// setter nor bBox's limits it to 0 or 1.
        /// </summary>
        private uint _bSell;

        private uint _idMember;

        private uint _bBox;
        
        /// <summary>
        /// Created lazily by the extension helper and holds only fields this class has no member
        /// for.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        
        /// <summary>
        /// Each property pairs a wire field number with a DefaultValue; protobuf-net skips a member
        /// equal to its default, so 0 or null is never sent and a reader cannot tell a value set to
        /// 0 from one left unset. The numbers, not the property order, identify values on the wire,
        /// so renumbering breaks reading by the other side.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name="szName", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] szName
        {
            get { return this._szName; }
            set { this._szName = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name="szMate", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] szMate
        {
            get { return this._szMate; }
            set { this._szMate = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=false, Name="ucLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucLevel
        {
            get { return this._ucLevel; }
            set { this._ucLevel = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=false, Name="ucProfession", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucProfession
        {
            get { return this._ucProfession; }
            set { this._ucProfession = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=false, Name="ucBetrayalDays", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucBetrayalDays
        {
            get { return this._ucBetrayalDays; }
            set { this._ucBetrayalDays = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=false, Name="usPkValue", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usPkValue
        {
            get { return this._usPkValue; }
            set { this._usPkValue = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired=false, Name="usRank", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usRank
        {
            get { return this._usRank; }
            set { this._usRank = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired=false, Name="ucNobilityRank", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucNobilityRank
        {
            get { return this._ucNobilityRank; }
            set { this._ucNobilityRank = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired=false, Name="ucRelation", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucRelation
        {
            get { return this._ucRelation; }
            set { this._ucRelation = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired=false, Name="ucStatus", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucStatus
        {
            get { return this._ucStatus; }
            set { this._ucStatus = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired=false, Name="ucMemberTitle", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucMemberTitle
        {
            get { return this._ucMemberTitle; }
            set { this._ucMemberTitle = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired=false, Name="dwSynID_Rank", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwSynID_Rank
        {
            get { return this._dwSynID_Rank; }
            set { this._dwSynID_Rank = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired=false, Name="dwLookFace", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwLookFace
        {
            get { return this._dwLookFace; }
            set { this._dwLookFace = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired=false, Name="usStatus", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usStatus
        {
            get { return this._usStatus; }
            set { this._usStatus = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired=false, Name="usBattleLev", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usBattleLev
        {
            get { return this._usBattleLev; }
            set { this._usBattleLev = value; }
        }

        /// <summary>
        /// Signed, unlike the others; a negative value still round-trips but costs ten bytes on the
        /// wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired=false, Name="nJoinDate", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nJoinDate
        {
            get { return this._nJoinDate; }
            set { this._nJoinDate = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired=false, Name="usChallengePos", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usChallengePos
        {
            get { return this._usChallengePos; }
            set { this._usChallengePos = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired=false, Name="bSell", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint bSell
        {
            get { return this._bSell; }
            set { this._bSell = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired=false, Name="idMember", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idMember
        {
            get { return this._idMember; }
            set { this._idMember = value; }
        }

        /// <summary>
        /// Field 20 is the highest number used here; a new member needs a number that is not yet
        /// taken.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired=false, Name="bBox", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint bBox
        {
            get { return this._bBox; }
            set { this._bBox = value; }
        }

        #region IExtensible Members
        
        /// <summary>
        /// Returns the store of unrecognised fields; with createIfMissing false it returns null
        /// when none was read.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        #endregion
    }
}
