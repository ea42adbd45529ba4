#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace CppMsg {

    /// <summary>
    /// Nine optional fields with tags 1 to 9 in declaration order: eight uint varints and one
    /// byte[] at tag 8. Worked example: an instance with only dwPlayerId set to 300 encodes as 10
    /// AC 02, where the key is (2 &lt;&lt; 3) | 0 = 0x10 and 300 as a varint is AC 02. Every other
    /// member is zero or null and is not written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgConnect")]
    public class CppMsgConnect : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing fields start at zero or null, so on a fresh instance a tag missing from the
        /// input reads back as 0 or null. Callers cannot tell an absent field from an explicit
        /// zero.
        /// </summary>
        private uint _dwData;
        private uint _dwPlayerId;
        private uint _idMainPlayer;
        private uint _dwIP;
        private uint _dwCheckVal;
        private uint _dwErrorCheck;
        private uint _ucType;
        private byte[] _szInfo;
        private uint _idAccount;

        /// <summary>
        /// IsRequired = false together with DefaultValue(0) makes protobuf-net skip this member
        /// whenever it equals zero. The same pairing applies to each scalar member in this file.
        /// Tag 1 with a varint gives key byte 0x08, so dwData = 300 encodes as 08 AC 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dwData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwData
        {
            get { return _dwData; }
            // The setter stores any uint with no range check, so the full 32-bit range round-trips
            // unchanged.
            set { _dwData = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dwPlayerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwPlayerId
        {
            get { return _dwPlayerId; }
            set { _dwPlayerId = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"idMainPlayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idMainPlayer
        {
            get { return _idMainPlayer; }
            set { _idMainPlayer = value; }
        }

        /// <summary>
        /// TwosComplement on a uint is the plain protobuf varint at 7 bits per byte. Values of 2^28
        /// and above need 5 bytes; for example 0xFFFFFFFF becomes FF FF FF FF 0F, while values
        /// below 128 take a single byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"dwIP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwIP
        {
            get { return _dwIP; }
            set { _dwIP = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dwCheckVal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwCheckVal
        {
            get { return _dwCheckVal; }
            set { _dwCheckVal = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dwErrorCheck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwErrorCheck
        {
            get { return _dwErrorCheck; }
            set { _dwErrorCheck = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ucType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucType
        {
            get { return _ucType; }
            set { _ucType = value; }
        }

        /// <summary>
        /// Tag 8 with wire type 2 (length-delimited) gives key (8 &lt;&lt; 3) | 2 = 0x42. A 3-byte
        /// array is written as 42 03 followed by its three bytes, and a null array is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"szInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] szInfo
        {
            get { return _szInfo; }
            // The setter keeps the caller's array reference, so changing that array afterwards
            // changes what the next serialization writes.
            set { _szInfo = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"idAccount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idAccount
        {
            get { return _idAccount; }
            set { _idAccount = value; }
        }
        /// <summary>
        /// Starts null. It is filled when protobuf-net meets a tag this class does not declare, or
        /// when a caller asks for it with createIfMissing set to true. Fields stored here are
        /// written back out on the next serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference. The
        /// helper takes the field by ref so it can assign a newly created extension object into it.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Four fields with tags 1 to 4: three uint varints followed by one length-delimited byte
    /// array.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgContactPerson")]
    public class CppMsgContactPerson : global::ProtoBuf.IExtensible
    {
        private uint _isUser;
        private uint _usType;
        private uint _ucBox;
        private byte[] _szBuf;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint isUser
        {
            get { return _isUser; }
            set { _isUser = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"usType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usType
        {
            get { return _usType; }
            set { _usType = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ucBox", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucBox
        {
            get { return _ucBox; }
            set { _ucBox = value; }
        }

        /// <summary>
        /// Tag 4 length-delimited gives key (4 &lt;&lt; 3) | 2 = 0x22; a null szBuf adds no bytes
        /// to the message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"szBuf", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] szBuf
        {
            get { return _szBuf; }
            set { _szBuf = value; }
        }
        /// <summary>
        /// Holds unrecognised fields exactly as the other contracts do, and is created lazily by
        /// the helper below.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Eleven fields, where sPk is the only signed one and szMate the only byte array.
    /// CppMsgFriendInfo carries several members with the same names but different tags, so encoded
    /// bytes of one class cannot be read as the other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgContactPersonInfo")]
    public class CppMsgContactPersonInfo : global::ProtoBuf.IExtensible
    {
        private uint _dwLook;
        private uint _ucLevel;
        private uint _ucProfession;
        /// <summary>
        /// Signed, unlike its uint neighbours, which changes how negative values are encoded (see
        /// sPk).
        /// </summary>
        private int _sPk;
        private uint _dwSynID;
        private uint _ucNobilityRank;
        private uint _ucMemberTitle;
        private uint _usRank;
        private uint _usChallengePos;
        private byte[] _szMate;
        private uint _idContactPerson;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dwLook", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwLook
        {
            get { return _dwLook; }
            set { _dwLook = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ucLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucLevel
        {
            get { return _ucLevel; }
            set { _ucLevel = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ucProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucProfession
        {
            get { return _ucProfession; }
            set { _ucProfession = value; }
        }

        /// <summary>
        /// A signed int under TwosComplement is sign-extended to 64 bits before varint encoding. So
        /// -1 takes 10 bytes (FF nine times, then 01), while 0 is skipped and 5 takes one byte.
        /// Switching to DataFormat.ZigZag would be a different wire format, and both ends would
        /// need to agree on it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sPk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sPk
        {
            get { return _sPk; }
            set { _sPk = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dwSynID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwSynID
        {
            get { return _dwSynID; }
            set { _dwSynID = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ucNobilityRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucNobilityRank
        {
            get { return _ucNobilityRank; }
            set { _ucNobilityRank = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ucMemberTitle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucMemberTitle
        {
            get { return _ucMemberTitle; }
            set { _ucMemberTitle = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"usRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usRank
        {
            get { return _usRank; }
            set { _usRank = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"usChallengePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usChallengePos
        {
            get { return _usChallengePos; }
            set { _usChallengePos = value; }
        }

        /// <summary>
        /// Tag 10 length-delimited gives key 0x52; in CppMsgFriendInfo, szMate is tag 6 instead.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"szMate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] szMate
        {
            get { return _szMate; }
            set { _szMate = value; }
        }

        /// <summary>
        /// Tag 11 gives key (11 &lt;&lt; 3) | 0 = 0x58. Tags 1 to 15 fit in one key byte, and a new
        /// member numbered 16 or above would need two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"idContactPerson", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idContactPerson
        {
            get { return _idContactPerson; }
            set { _idContactPerson = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Eleven fields with tags 1 to 11. Eight are uint, nStatus is the only signed one, and szName
    /// (tag 7) and szFriendRemark (tag 9) are raw byte arrays.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgFriend")]
    public class CppMsgFriend : global::ProtoBuf.IExtensible
    {
        private uint _dwLookFace;
        private uint _ucAction;
        private uint _ucOnlineFlag;
        private uint _ucLevel;
        private uint _ucSell;
        private uint _ucBox;
        private byte[] _szName;
        private uint _idData;
        private byte[] _szFriendRemark;
        /// <summary>
        /// The only signed field in this class, so it is the only one where a negative value takes
        /// 10 bytes on the wire.
        /// </summary>
        private int _nStatus;
        private uint _idFriend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dwLookFace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwLookFace
        {
            get { return _dwLookFace; }
            set { _dwLookFace = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ucAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucAction
        {
            get { return _ucAction; }
            set { _ucAction = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ucOnlineFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucOnlineFlag
        {
            get { return _ucOnlineFlag; }
            set { _ucOnlineFlag = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"ucLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucLevel
        {
            get { return _ucLevel; }
            set { _ucLevel = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ucSell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucSell
        {
            get { return _ucSell; }
            set { _ucSell = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"ucBox", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucBox
        {
            get { return _ucBox; }
            set { _ucBox = value; }
        }

        /// <summary>
        /// Tag 7 length-delimited gives key (7 &lt;&lt; 3) | 2 = 0x3A; the bytes are written as
        /// given, with no encoding applied here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] szName
        {
            get { return _szName; }
            set { _szName = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"idData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idData
        {
            get { return _idData; }
            set { _idData = value; }
        }

        /// <summary>
        /// Tag 9 length-delimited gives key 0x4A. This member and szName are independent arrays,
        /// and either may be null and so omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"szFriendRemark", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] szFriendRemark
        {
            get { return _szFriendRemark; }
            set { _szFriendRemark = value; }
        }

        /// <summary>
        /// Negative values take 10 bytes, as sPk does. Zero is not written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nStatus
        {
            get { return _nStatus; }
            set { _nStatus = value; }
        }

        /// <summary>
        /// Tag 11, the last in this class, with key 0x58.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"idFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idFriend
        {
            get { return _idFriend; }
            set { _idFriend = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Thirteen fields. Tags 1 to 4 match CppMsgContactPersonInfo, but from there they diverge:
    /// szMate is 6 here against 10, ucNobilityRank 7 against 6, ucMemberTitle 9 against 7, usRank
    /// 10 against 8, and usChallengePos 12 against 9. Edits must keep each class's own numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgFriendInfo")]
    public class CppMsgFriendInfo : global::ProtoBuf.IExtensible
    {
        private uint _dwLook;
        private uint _ucLevel;
        private uint _ucProfession;
        private int _sPk;
        /// <summary>
        /// Backs tag 5, the same tag that dwSynID uses in CppMsgContactPersonInfo.
        /// </summary>
        private uint _dwSynID_Rank;
        private byte[] _szMate;
        private uint _ucNobilityRank;
        private uint _ucAction;
        private uint _ucMemberTitle;
        private uint _usRank;
        private int _nStatus;
        private uint _usChallengePos;
        private uint _idFriend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dwLook", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwLook
        {
            get { return _dwLook; }
            set { _dwLook = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ucLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucLevel
        {
            get { return _ucLevel; }
            set { _ucLevel = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ucProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucProfession
        {
            get { return _ucProfession; }
            set { _ucProfession = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sPk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sPk
        {
            get { return _sPk; }
            set { _sPk = value; }
        }

        /// <summary>
        /// Tag 5 varint, key 0x28; the value is a plain uint with no packing or splitting done
        /// here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dwSynID_Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwSynID_Rank
        {
            get { return _dwSynID_Rank; }
            set { _dwSynID_Rank = value; }
        }

        /// <summary>
        /// Tag 6 length-delimited, key (6 &lt;&lt; 3) | 2 = 0x32.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"szMate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] szMate
        {
            get { return _szMate; }
            set { _szMate = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"ucNobilityRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucNobilityRank
        {
            get { return _ucNobilityRank; }
            set { _ucNobilityRank = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ucAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucAction
        {
            get { return _ucAction; }
            set { _ucAction = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ucMemberTitle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucMemberTitle
        {
            get { return _ucMemberTitle; }
            set { _ucMemberTitle = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"usRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usRank
        {
            get { return _usRank; }
            set { _usRank = value; }
        }

        /// <summary>
        /// The second signed member, after sPk; both cost 10 bytes when negative.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"nStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nStatus
        {
            get { return _nStatus; }
            set { _nStatus = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"usChallengePos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usChallengePos
        {
            get { return _usChallengePos; }
            set { _usChallengePos = value; }
        }

        /// <summary>
        /// Tag 13 gives key (13 &lt;&lt; 3) | 0 = 0x68. The tags in this class run from 1 to 13
        /// with no gaps.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"idFriend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idFriend
        {
            get { return _idFriend; }
            set { _idFriend = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// The element type of CppMsgMessageList.tMessages. It has six fields: nIndex and nAddition are
    /// signed ints, szName and szWords are byte arrays, and idUser and idMessage are uints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgMessageList_Message_t")]
    public class CppMsgMessageList_Message_t : global::ProtoBuf.IExtensible
    {
        private int _nIndex;
        private uint _idUser;
        private byte[] _szName;
        private int _nAddition;
        private byte[] _szWords;
        private uint _idMessage;

        /// <summary>
        /// Signed: -1 costs 10 bytes on the wire, while 0 is left out entirely.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"nIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nIndex
        {
            get { return _nIndex; }
            set { _nIndex = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idUser
        {
            get { return _idUser; }
            set { _idUser = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] szName
        {
            get { return _szName; }
            set { _szName = value; }
        }

        /// <summary>
        /// Also signed, and encoded the same way as nIndex.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nAddition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nAddition
        {
            get { return _nAddition; }
            set { _nAddition = value; }
        }

        /// <summary>
        /// Tag 5 length-delimited gives key (5 &lt;&lt; 3) | 2 = 0x2A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"szWords", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] szWords
        {
            get { return _szWords; }
            set { _szWords = value; }
        }

        /// <summary>
        /// Tag 6 varint, key 0x30; like every scalar member here, a zero value is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"idMessage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idMessage
        {
            get { return _idMessage; }
            set { _idMessage = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// A header of three signed ints around a repeated sub-message list at tag 3; this is the only
    /// contract in the file that nests another contract type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgMessageList")]
    public class CppMsgMessageList : global::ProtoBuf.IExtensible
    {
        private int _usIndex;
        private int _usAmount;
        /// <summary>
        /// Created once and read-only, so the list is never null and cannot be replaced.
        /// protobuf-net adds decoded elements into this instance, so merging data into an existing
        /// object appends to the list instead of clearing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CppMsgMessageList_Message_t> _tMessages = new global::System.Collections.Generic.List<CppMsgMessageList_Message_t>();
        private int _nPageNo;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"usIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int usIndex
        {
            get { return _usIndex; }
            set { _usIndex = value; }
        }

        /// <summary>
        /// Set independently: nothing here ties usAmount or usIndex to tMessages.Count, so the
        /// caller must keep them consistent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"usAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int usAmount
        {
            get { return _usAmount; }
            set { _usAmount = value; }
        }

        /// <summary>
        /// There is no IsRequired or DefaultValue here. Each element is written as its own tag-3
        /// length-delimited entry (key 0x1A) in list order, and an empty list writes nothing. Two
        /// messages of 4 and 6 encoded bytes produce 1A 04 followed by 4 bytes, then 1A 06 followed
        /// by 6 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"tMessages", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CppMsgMessageList_Message_t> tMessages
        {
            // Returns the live list, so callers fill it with Add or Clear; there is no setter to
            // swap it out.
            get { return _tMessages; }
        }

        /// <summary>
        /// Tag 4 varint, key 0x20; negative page numbers cost 10 bytes, as with the other signed
        /// members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nPageNo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nPageNo
        {
            get { return _nPageNo; }
            set { _nPageNo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Five uint fields plus szBufs, a repeated list of raw byte arrays at tag 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgName")]
    public class CppMsgName : global::ProtoBuf.IExtensible
    {
        private uint _dwData;
        private uint _usPosX;
        private uint _usPosY;
        private uint _usType;
        /// <summary>
        /// Read-only and never null; decoding appends one array per tag-5 entry it meets.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _szBufs = new global::System.Collections.Generic.List<byte[]>();
        private uint _idTarget;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dwData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwData
        {
            get { return _dwData; }
            set { _dwData = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"usPosX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usPosX
        {
            get { return _usPosX; }
            set { _usPosX = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"usPosY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usPosY
        {
            get { return _usPosY; }
            set { _usPosY = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"usType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usType
        {
            get { return _usType; }
            set { _usType = value; }
        }

        /// <summary>
        /// Byte arrays cannot be packed, so each array becomes its own tag-5 entry with key 0x2A,
        /// in list order. Arrays {1,2} and {3,4} encode as 2A 02 01 02 2A 02 03 04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"szBufs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> szBufs
        {
            // The getter exposes the list itself, and removing or reordering items changes the
            // output directly.
            get { return _szBufs; }
        }

        /// <summary>
        /// Tag 6 comes after the list's tag; its value is a uint, with zero omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"idTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idTarget
        {
            get { return _idTarget; }
            set { _idTarget = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Eight fields: idUser, dwLookFace, id and bBox are uint, while nRemainHour, bOnline and bSell
    /// are signed ints. So a negative bOnline or bSell costs 10 bytes, while bBox cannot be
    /// negative at all.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgPartnerInfo_t")]
    public class CppMsgPartnerInfo_t : global::ProtoBuf.IExtensible
    {
        private uint _idUser;
        private int _nRemainHour;
        private uint _dwLookFace;
        private byte[] _szName;
        private int _bOnline;
        private int _bSell;
        private uint _id;
        private uint _bBox;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idUser
        {
            get { return _idUser; }
            set { _idUser = value; }
        }

        /// <summary>
        /// Signed; -1 encodes as FF nine times followed by 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nRemainHour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nRemainHour
        {
            get { return _nRemainHour; }
            set { _nRemainHour = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dwLookFace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwLookFace
        {
            get { return _dwLookFace; }
            set { _dwLookFace = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] szName
        {
            get { return _szName; }
            set { _szName = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bOnline", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bOnline
        {
            get { return _bOnline; }
            set { _bOnline = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"bSell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bSell
        {
            get { return _bSell; }
            set { _bSell = value; }
        }

        /// <summary>
        /// Tag 7 varint gives key (7 &lt;&lt; 3) | 0 = 0x38.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// A uint, unlike the other members beginning with b in this class, so its encoding follows
        /// the uint rules shown for dwIP.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"bBox", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint bBox
        {
            get { return _bBox; }
            set { _bBox = value; }
        }
        /// <summary>
        /// The same lazy unknown-field store as the other contracts, keeping fields this class does
        /// not declare so they are written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
