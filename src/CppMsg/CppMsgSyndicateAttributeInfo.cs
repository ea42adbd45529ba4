/*
 * Holds twenty-seven values that protobuf-net reads and writes as one message under field numbers
 * 1 through 27: twenty-two unsigned integers, two signed integers, one signed and one unsigned
 * 64-bit integer, and one byte array. Each property only stores and returns its field, so nothing
 * ties the values together or checks their ranges. Any member equal to its DefaultValue is left
 * out of the output, and field numbers the class does not know are kept in the extension object so
 * they survive being read and written again.
 */
namespace CppMsg {
    using System;
    using ProtoBuf;
    
    
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name="CppMsgSyndicateAttributeInfo")]
    public class CppMsgSyndicateAttributeInfo : global::ProtoBuf.IExtensible {
        
        private uint _idSyndicate;

        /// <summary>
        /// Signed; TwosComplement does not zigzag, so a negative value such as -1 costs ten bytes
        /// while 1 costs one.
        /// </summary>
        private int _nProffer;

        /// <summary>
        /// 64-bit signed, so it holds amounts past the int range, for example 5,000,000,000; as
        /// with the int members, a negative value is written as ten bytes.
        /// </summary>
        private long _n64SyndicateFund;

        /// <summary>
        /// Every uint member is an unsigned varint: under 128 takes one byte, 300 takes two, and
        /// the largest uint takes five.
        /// </summary>
        private uint _dwGodFieldCrystal;

        private uint _dwSynEmoney;

        private uint _dwSyndicatePopulation;

        private uint _dwSyndicateFamer;

        private uint _usMantle;

        private uint _usRank;

        private uint _ucSynRank;

        private uint _ucLevel;

        private uint _ucMemberTitle;

        private uint _ucMemorialLev;

        private uint _dwEarth;

        private uint _dwFire;

        private uint _dwWater;

        private uint _dwWind;

        private uint _dwExpSpar;

        private uint _ucReqSynEudType;

        private uint _ucSynEudExist;

        /// <summary>
        /// Raw length-prefixed bytes with no text encoding applied; converting to a string is up to
        /// callers, and null is omitted.
        /// </summary>
        private byte[] _szLeader;

        private uint _idOriginalSyn;

        /// <summary>
        /// The second signed 32-bit member; negative values are allowed and encoded in ten bytes.
        /// </summary>
        private int _nDesignation;

        /// <summary>
        /// Stored and sent as one unsigned 64-bit varint; this class does no bit handling on it,
        /// and a value with the top bit set takes the full ten bytes.
        /// </summary>
        private ulong _u64SacredTitleMask;

        private uint _idAltarEudCnnMonsterType;

        /// <summary>
        /// Held in 32 bits, unlike the 64-bit member above; the setter does not limit which bits
        /// are set.
        /// </summary>
        private uint _usAltarUnlockMask;

        private uint _ucAltarLev;
        
        private ProtoBuf.IExtension extensionObject;

        
        /// <summary>
        /// Field numbers, not property order, identify each value on the wire, so changing a number
        /// stops this class from reading what the other side sends. DefaultValue tells protobuf-net
        /// to skip a member equal to it, so a value of 0 is never sent and reads back as 0 whether
        /// or not it was set.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name="idSyndicate", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idSyndicate
        {
            get { return this._idSyndicate; }
            set { this._idSyndicate = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name="nProffer", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nProffer
        {
            get { return this._nProffer; }
            set { this._nProffer = value; }
        }

        /// <summary>
        /// DefaultValue of default(long) is 0, so a zero amount is omitted like the uint members.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=false, Name="n64SyndicateFund", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long n64SyndicateFund
        {
            get { return this._n64SyndicateFund; }
            set { this._n64SyndicateFund = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=false, Name="dwGodFieldCrystal", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwGodFieldCrystal
        {
            get { return this._dwGodFieldCrystal; }
            set { this._dwGodFieldCrystal = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=false, Name="dwSynEmoney", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwSynEmoney
        {
            get { return this._dwSynEmoney; }
            set { this._dwSynEmoney = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=false, Name="dwSyndicatePopulation", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwSyndicatePopulation
        {
            get { return this._dwSyndicatePopulation; }
            set { this._dwSyndicatePopulation = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired=false, Name="dwSyndicateFamer", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwSyndicateFamer
        {
            get { return this._dwSyndicateFamer; }
            set { this._dwSyndicateFamer = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired=false, Name="usMantle", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usMantle
        {
            get { return this._usMantle; }
            set { this._usMantle = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired=false, Name="usRank", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usRank
        {
            get { return this._usRank; }
            set { this._usRank = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired=false, Name="ucSynRank", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucSynRank
        {
            get { return this._ucSynRank; }
            set { this._ucSynRank = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired=false, Name="ucLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucLevel
        {
            get { return this._ucLevel; }
            set { this._ucLevel = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired=false, Name="ucMemberTitle", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucMemberTitle
        {
            get { return this._ucMemberTitle; }
            set { this._ucMemberTitle = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired=false, Name="ucMemorialLev", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucMemorialLev
        {
            get { return this._ucMemorialLev; }
            set { this._ucMemorialLev = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired=false, Name="dwEarth", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwEarth
        {
            get { return this._dwEarth; }
            set { this._dwEarth = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired=false, Name="dwFire", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwFire
        {
            get { return this._dwFire; }
            set { this._dwFire = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired=false, Name="dwWater", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwWater
        {
            get { return this._dwWater; }
            set { this._dwWater = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired=false, Name="dwWind", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwWind
        {
            get { return this._dwWind; }
            set { this._dwWind = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired=false, Name="dwExpSpar", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwExpSpar
        {
            get { return this._dwExpSpar; }
            set { this._dwExpSpar = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired=false, Name="ucReqSynEudType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucReqSynEudType
        {
            get { return this._ucReqSynEudType; }
            set { this._ucReqSynEudType = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired=false, Name="ucSynEudExist", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucSynEudExist
        {
            get { return this._ucSynEudExist; }
            set { this._ucSynEudExist = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired=false, Name="szLeader", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] szLeader
        {
            get { return this._szLeader; }
            set { this._szLeader = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired=false, Name="idOriginalSyn", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idOriginalSyn
        {
            get { return this._idOriginalSyn; }
            set { this._idOriginalSyn = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(23, IsRequired=false, Name="nDesignation", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nDesignation
        {
            get { return this._nDesignation; }
            set { this._nDesignation = value; }
        }

        /// <summary>
        /// DefaultValue of default(ulong), which is 0; a mask with no bits set is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired=false, Name="u64SacredTitleMask", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong u64SacredTitleMask
        {
            get { return this._u64SacredTitleMask; }
            set { this._u64SacredTitleMask = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired=false, Name="idAltarEudCnnMonsterType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idAltarEudCnnMonsterType
        {
            get { return this._idAltarEudCnnMonsterType; }
            set { this._idAltarEudCnnMonsterType = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired=false, Name="usAltarUnlockMask", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usAltarUnlockMask
        {
            get { return this._usAltarUnlockMask; }
            set { this._usAltarUnlockMask = value; }
        }

        /// <summary>
        /// Field 27 is the last one used; any new member needs a number above it or another unused
        /// number.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(27, IsRequired=false, Name="ucAltarLev", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucAltarLev
        {
            get { return this._ucAltarLev; }
            set { this._ucAltarLev = value; }
        }

        #region IExtensible Members
        
        /// <summary>
        /// Gives protobuf-net the store of unrecognised fields; with createIfMissing false it
        /// returns null when none were read, and with true it creates the store on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        #endregion
    }
}
