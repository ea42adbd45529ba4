/*
 * Holds one record of twelve values that protobuf-net reads and writes as a message: nine unsigned
 * integers, two signed integers and two byte arrays under field numbers 1 through 12. Several
 * names match members of CppMsgST_MEMBERINFO, but the numbering differs, so the two classes cannot
 * read each other's bytes. No property checks or derives from another, and unknown fields are kept
 * in the extension object.
 */
namespace CppMsg {
    using System;
    using ProtoBuf;
    
    
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name="CppMsgSynMemberInfo")]
    public class CppMsgSynMemberInfo : global::ProtoBuf.IExtensible {
        
        private uint _ucProfession;

        private uint _ucNobilityRank;

        private uint _ucLevel;

        /// <summary>
        /// One of the two signed members, with nStatus; with TwosComplement a negative value such
        /// as -1 is encoded as a ten-byte varint, not zigzagged.
        /// </summary>
        private int _sPk;

        private uint _dwLookFace;

        /// <summary>
        /// Raw bytes written length-prefixed; no text decoding is done, and null is omitted from
        /// the output.
        /// </summary>
        private byte[] _szName;

        private byte[] _szMate;

        private int _nStatus;

        /// <summary>
        /// Plain unsigned values with no range check; 0 is the default and is not written.
        /// </summary>
        private uint _nEudProfferSort;

        private uint _nTotalProfferSort;

        private uint _usChallengePos;

        private uint _usRank;
        
        private ProtoBuf.IExtension extensionObject;

        
        /// <summary>
        /// Numbering differs from CppMsgST_MEMBERINFO: ucProfession is field 1 here but 4 there,
        /// and szName is 6 here but 1 there, while ucLevel is 3 in both. A message written with one
        /// class and read with the other puts values into the wrong members, or skips them when the
        /// wire types clash.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name="ucProfession", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucProfession
        {
            get { return this._ucProfession; }
            set { this._ucProfession = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name="ucNobilityRank", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucNobilityRank
        {
            get { return this._ucNobilityRank; }
            set { this._ucNobilityRank = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=false, Name="ucLevel", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucLevel
        {
            get { return this._ucLevel; }
            set { this._ucLevel = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=false, Name="sPk", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sPk
        {
            get { return this._sPk; }
            set { this._sPk = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=false, Name="dwLookFace", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwLookFace
        {
            get { return this._dwLookFace; }
            set { this._dwLookFace = value; }
        }

        /// <summary>
        /// Field 6 here; the DefaultValue of null means an unset name produces no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired=false, Name="szName", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] szName
        {
            get { return this._szName; }
            set { this._szName = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired=false, Name="szMate", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] szMate
        {
            get { return this._szMate; }
            set { this._szMate = value; }
        }

        /// <summary>
        /// Declared int, so negative values are allowed and cost ten bytes each on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired=false, Name="nStatus", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nStatus
        {
            get { return this._nStatus; }
            set { this._nStatus = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired=false, Name="nEudProfferSort", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint nEudProfferSort
        {
            get { return this._nEudProfferSort; }
            set { this._nEudProfferSort = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired=false, Name="nTotalProfferSort", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint nTotalProfferSort
        {
            get { return this._nTotalProfferSort; }
            set { this._nTotalProfferSort = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired=false, Name="usChallengePos", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usChallengePos
        {
            get { return this._usChallengePos; }
            set { this._usChallengePos = value; }
        }

        /// <summary>
        /// Highest field number in this class; new members need an unused number.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired=false, Name="usRank", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usRank
        {
            get { return this._usRank; }
            set { this._usRank = value; }
        }

        #region IExtensible Members
        
        /// <summary>
        /// Gives protobuf-net the store of unrecognised fields; it returns null when
        /// createIfMissing is false and nothing unknown was read.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        #endregion
    }
}
