/*
 * Holds one CppMsgUserInfo record as a protobuf-net message: 77 scalar integer properties on tags
 * 1 to 76 and 78, one repeated byte-array list on tag 77, and a slot for fields this class does
 * not declare. Each scalar is a private field behind a plain get/set pair, so the serializer reads
 * and writes through the properties and the class itself does no validation, clamping or
 * conversion. On serialize, protobuf-net walks the declared tags and skips any scalar still equal
 * to zero; on deserialize, absent tags leave the zero defaults in place. No call order is needed:
 * fields can be set in any order and the instance serialized at any time.
 */
namespace CppMsg
{
    /// <summary>
    /// Serializable opens the instance to .NET field-based serializers, while ProtoContract marks
    /// it for protobuf-net. The Name only sets the message name used when a .proto schema is
    /// generated and never appears in the encoded bytes, where only tag numbers and values are
    /// written, so renaming a property is harmless on the wire but changing a tag number stops this
    /// class from reading bytes produced with the old number.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgUserInfo")]
    public class CppMsgUserInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net needs a parameterless constructor to create the instance before it assigns
        /// decoded fields. The body is empty because every backing field already starts at zero
        /// from its initializer and the list is created by its own initializer, so a freshly built
        /// message has nothing to write and serializes to zero bytes.
        /// </summary>
        public CppMsgUserInfo() {}
        
        /// <summary>
        /// Backing field for tag 1; starting at zero matches the DefaultValue below, which is what
        /// lets an untouched field be left off the wire.
        /// </summary>
        private uint _dwLookFace = default(uint);
        /// <summary>
        /// Tag 1 with TwosComplement is a plain varint whose key byte is (1 &lt;&lt; 3) | 0 = 0x08,
        /// so dwLookFace = 300 encodes as 08 AC 02. IsRequired = false together with
        /// DefaultValue(0) means a value of 0 is not written at all, and a reader that finds no tag
        /// 1 keeps 0, so zero and absent cannot be told apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dwLookFace", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwLookFace
        {
            get { return _dwLookFace; }
            set { _dwLookFace = value; }
        }
        private uint _usHair = default(uint);
        /// <summary>
        /// Same rules as tag 1. If tag 2 arrives more than once in one buffer, the last value read
        /// is the one kept, as protobuf specifies for scalar fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"usHair", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usHair
        {
            get { return _usHair; }
            set { _usHair = value; }
        }
        /// <summary>
        /// cLength is a signed int, unlike the uint fields around it, so negative values are
        /// accepted and round-trip unchanged.
        /// </summary>
        private int _cLength = default(int);
        /// <summary>
        /// For signed ints TwosComplement does not zigzag: a negative value is sign-extended to 64
        /// bits before varint encoding, so cLength = -1 costs ten bytes (FF FF FF FF FF FF FF FF FF
        /// 01) after the key 0x18, while 1 costs a single byte. Switching to ZigZag would shrink
        /// negatives but changes the bytes, so every reader of this message would have to switch at
        /// the same time.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cLength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cLength
        {
            get { return _cLength; }
            set { _cLength = value; }
        }
        private int _cFat = default(int);
        /// <summary>
        /// cFat is signed as well and follows the cLength rules, ten varint bytes for any negative
        /// value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cFat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cFat
        {
            get { return _cFat; }
            set { _cFat = value; }
        }
        /// <summary>
        /// uint fields grow with their value, seven bits per varint byte: dwMoney = 127 takes one
        /// byte, 128 takes two, and anything from 2^28 up to uint.MaxValue takes five.
        /// </summary>
        private uint _dwMoney = default(uint);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dwMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwMoney
        {
            get { return _dwMoney; }
            set { _dwMoney = value; }
        }
        private uint _dwEmoney = default(uint);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dwEmoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwEmoney
        {
            get { return _dwEmoney; }
            set { _dwEmoney = value; }
        }
        private ulong _nExp = default(ulong);
        /// <summary>
        /// nExp is a 64-bit unsigned field written as an unsigned varint of up to ten bytes. Values
        /// above uint.MaxValue, such as 5,000,000,000, round-trip here, but assigning one to a uint
        /// property needs an explicit cast, which keeps only the low 32 bits in an unchecked
        /// context.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"nExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong nExp
        {
            get { return _nExp; }
            set { _nExp = value; }
        }
        private int _dwTutorExp = default(int);
        /// <summary>
        /// dwTutorExp is an int, so it follows the signed rules described for cLength rather than
        /// the unsigned ones of the neighbouring uint fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"dwTutorExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dwTutorExp
        {
            get { return _dwTutorExp; }
            set { _dwTutorExp = value; }
        }
        private uint _dwMercenaryExp = default(uint);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"dwMercenaryExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwMercenaryExp
        {
            get { return _dwMercenaryExp; }
            set { _dwMercenaryExp = value; }
        }
        private int _nPotential = default(int);
        /// <summary>
        /// nPotential is signed too; a negative value round-trips but always costs ten varint bytes
        /// plus its key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"nPotential", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nPotential
        {
            get { return _nPotential; }
            set { _nPotential = value; }
        }
        private uint _usForce = default(uint);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"usForce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usForce
        {
            get { return _usForce; }
            set { _usForce = value; }
        }
        private uint _usConstitution = default(uint);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"usConstitution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usConstitution
        {
            get { return _usConstitution; }
            set { _usConstitution = value; }
        }
        private uint _usDexterity = default(uint);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"usDexterity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usDexterity
        {
            get { return _usDexterity; }
            set { _usDexterity = value; }
        }
        private uint _usReduceSpeedRate = default(uint);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"usReduceSpeedRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usReduceSpeedRate
        {
            get { return _usReduceSpeedRate; }
            set { _usReduceSpeedRate = value; }
        }
        private uint _usHealth = default(uint);
        /// <summary>
        /// Tag 15 is the last tag whose key fits in one byte: (15 &lt;&lt; 3) | 0 = 120 = 0x78.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"usHealth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usHealth
        {
            get { return _usHealth; }
            set { _usHealth = value; }
        }
        private uint _usSoul = default(uint);
        /// <summary>
        /// From tag 16 on each key takes two varint bytes, since (16 &lt;&lt; 3) = 128 encodes as
        /// 80 01, so every nonzero field from here to the end costs one more byte of overhead than
        /// tags 1 to 15.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"usSoul", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usSoul
        {
            get { return _usSoul; }
            set { _usSoul = value; }
        }
        private uint _usAdditionalPoint = default(uint);
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"usAdditionalPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usAdditionalPoint
        {
            get { return _usAdditionalPoint; }
            set { _usAdditionalPoint = value; }
        }
        private uint _usLife = default(uint);
        /// <summary>
        /// usLife and usMaxLife are independent fields; the setters compare nothing, so a usLife
        /// above usMaxLife is stored and serialized as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"usLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usLife
        {
            get { return _usLife; }
            set { _usLife = value; }
        }
        private uint _usMaxLife = default(uint);
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"usMaxLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usMaxLife
        {
            get { return _usMaxLife; }
            set { _usMaxLife = value; }
        }
        private uint _usMana = default(uint);
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"usMana", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usMana
        {
            get { return _usMana; }
            set { _usMana = value; }
        }
        private uint _dwSoulValue = default(uint);
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"dwSoulValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwSoulValue
        {
            get { return _dwSoulValue; }
            set { _dwSoulValue = value; }
        }
        private uint _dwMaxSoulValue = default(uint);
        /// <summary>
        /// Likewise dwSoulValue is not checked against dwMaxSoulValue; each is written and read on
        /// its own tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"dwMaxSoulValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwMaxSoulValue
        {
            get { return _dwMaxSoulValue; }
            set { _dwMaxSoulValue = value; }
        }
        private int _sPk = default(int);
        /// <summary>
        /// sPk is a signed int under the same ten-byte rule for negatives as cLength.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"sPk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sPk
        {
            get { return _sPk; }
            set { _sPk = value; }
        }
        private uint _ucLevel = default(uint);
        /// <summary>
        /// Although the remaining uc and us fields are uint here, the setters accept the full
        /// 32-bit range and the wire carries whatever value is stored.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"ucLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucLevel
        {
            get { return _ucLevel; }
            set { _ucLevel = value; }
        }
        private uint _ucProfession = default(uint);
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"ucProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucProfession
        {
            get { return _ucProfession; }
            set { _ucProfession = value; }
        }
        private uint _ucNobility = default(uint);
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"ucNobility", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucNobility
        {
            get { return _ucNobility; }
            set { _ucNobility = value; }
        }
        private uint _ucMetempsychosis = default(uint);
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"ucMetempsychosis", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucMetempsychosis
        {
            get { return _ucMetempsychosis; }
            set { _ucMetempsychosis = value; }
        }
        private uint _ucAutoAllot = default(uint);
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"ucAutoAllot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucAutoAllot
        {
            get { return _ucAutoAllot; }
            set { _ucAutoAllot = value; }
        }
        private uint _ucTutorLevel = default(uint);
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"ucTutorLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucTutorLevel
        {
            get { return _ucTutorLevel; }
            set { _ucTutorLevel = value; }
        }
        private uint _ucMercenaryLevel = default(uint);
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"ucMercenaryLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucMercenaryLevel
        {
            get { return _ucMercenaryLevel; }
            set { _ucMercenaryLevel = value; }
        }
        private uint _ucNobilityRank = default(uint);
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"ucNobilityRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucNobilityRank
        {
            get { return _ucNobilityRank; }
            set { _ucNobilityRank = value; }
        }
        private uint _usMaxEudemon = default(uint);
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"usMaxEudemon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usMaxEudemon
        {
            get { return _usMaxEudemon; }
            set { _usMaxEudemon = value; }
        }
        private uint _dwExploit = default(uint);
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"dwExploit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwExploit
        {
            get { return _dwExploit; }
            set { _dwExploit = value; }
        }
        private uint _dwBonusPoints = default(uint);
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"dwBonusPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwBonusPoints
        {
            get { return _dwBonusPoints; }
            set { _dwBonusPoints = value; }
        }
        private uint _ucEudBroodPackSize = default(uint);
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"ucEudBroodPackSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucEudBroodPackSize
        {
            get { return _ucEudBroodPackSize; }
            set { _ucEudBroodPackSize = value; }
        }
        private uint _ucWingLevel = default(uint);
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"ucWingLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucWingLevel
        {
            get { return _ucWingLevel; }
            set { _ucWingLevel = value; }
        }
        private uint _ucEudemonPackSize = default(uint);
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"ucEudemonPackSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucEudemonPackSize
        {
            get { return _ucEudemonPackSize; }
            set { _ucEudemonPackSize = value; }
        }
        private uint _ucDemonLev = default(uint);
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"ucDemonLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucDemonLev
        {
            get { return _ucDemonLev; }
            set { _ucDemonLev = value; }
        }
        private ulong _u64DemonExp = default(ulong);
        /// <summary>
        /// u64DemonExp is another ulong encoded like nExp; 0 is omitted and a value of 2^63 or more
        /// takes the full ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"u64DemonExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong u64DemonExp
        {
            get { return _u64DemonExp; }
            set { _u64DemonExp = value; }
        }
        private uint _dwDisableFlag = default(uint);
        /// <summary>
        /// dwDisableFlag is carried as one whole uint; no bits are interpreted here, so every bit
        /// round-trips, and a value with the top bit set, such as 0x80000000, takes five varint
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"dwDisableFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwDisableFlag
        {
            get { return _dwDisableFlag; }
            set { _dwDisableFlag = value; }
        }
        private uint _ucGodLevel = default(uint);
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"ucGodLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucGodLevel
        {
            get { return _ucGodLevel; }
            set { _ucGodLevel = value; }
        }
        private uint _ucDeification = default(uint);
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"ucDeification", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucDeification
        {
            get { return _ucDeification; }
            set { _ucDeification = value; }
        }
        private ulong _u64GodExp = default(ulong);
        /// <summary>
        /// u64GodExp is a ulong with the same unsigned varint encoding and zero-omission as nExp.
        /// </summary>
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"u64GodExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong u64GodExp
        {
            get { return _u64GodExp; }
            set { _u64GodExp = value; }
        }
        private ulong _u64IlluButterfly = default(ulong);
        /// <summary>
        /// Tags 44 through 48 are five ulong fields with identical encoding; each has its own key,
        /// so setting one never changes the bytes of another.
        /// </summary>
        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"u64IlluButterfly", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong u64IlluButterfly
        {
            get { return _u64IlluButterfly; }
            set { _u64IlluButterfly = value; }
        }
        private ulong _u64IlluFish = default(ulong);
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"u64IlluFish", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong u64IlluFish
        {
            get { return _u64IlluFish; }
            set { _u64IlluFish = value; }
        }
        private ulong _u64IlluShell = default(ulong);
        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"u64IlluShell", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong u64IlluShell
        {
            get { return _u64IlluShell; }
            set { _u64IlluShell = value; }
        }
        private ulong _u64IlluHerbal = default(ulong);
        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"u64IlluHerbal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong u64IlluHerbal
        {
            get { return _u64IlluHerbal; }
            set { _u64IlluHerbal = value; }
        }
        private ulong _u64IlluOre = default(ulong);
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"u64IlluOre", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong u64IlluOre
        {
            get { return _u64IlluOre; }
            set { _u64IlluOre = value; }
        }
        private uint _dwVipLevel = default(uint);
        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"dwVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwVipLevel
        {
            get { return _dwVipLevel; }
            set { _dwVipLevel = value; }
        }
        private uint _dwWood = default(uint);
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"dwWood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwWood
        {
            get { return _dwWood; }
            set { _dwWood = value; }
        }
        private int _nBusiness = default(int);
        /// <summary>
        /// nBusiness is signed, so it follows the cLength rules for negative values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"nBusiness", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nBusiness
        {
            get { return _nBusiness; }
            set { _nBusiness = value; }
        }
        private uint _dwTokenEmoney = default(uint);
        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"dwTokenEmoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwTokenEmoney
        {
            get { return _dwTokenEmoney; }
            set { _dwTokenEmoney = value; }
        }
        private uint _dwTmoney = default(uint);
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"dwTmoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwTmoney
        {
            get { return _dwTmoney; }
            set { _dwTmoney = value; }
        }
        private uint _dwSocialClass = default(uint);
        [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"dwSocialClass", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwSocialClass
        {
            get { return _dwSocialClass; }
            set { _dwSocialClass = value; }
        }
        private uint _dwCmoney = default(uint);
        [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"dwCmoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwCmoney
        {
            get { return _dwCmoney; }
            set { _dwCmoney = value; }
        }
        private uint _dwCmoneyLimit = default(uint);
        /// <summary>
        /// dwCmoneyLimit and dwCmoney are stored side by side but nothing here relates them;
        /// dwCmoney above dwCmoneyLimit is accepted and serialized as is.
        /// </summary>
        [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"dwCmoneyLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwCmoneyLimit
        {
            get { return _dwCmoneyLimit; }
            set { _dwCmoneyLimit = value; }
        }
        private uint _idEudKernel = default(uint);
        [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"idEudKernel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idEudKernel
        {
            get { return _idEudKernel; }
            set { _idEudKernel = value; }
        }
        private uint _dwRefineryTimeEnd = default(uint);
        [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"dwRefineryTimeEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwRefineryTimeEnd
        {
            get { return _dwRefineryTimeEnd; }
            set { _dwRefineryTimeEnd = value; }
        }
        private uint _idServer = default(uint);
        [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"idServer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idServer
        {
            get { return _idServer; }
            set { _idServer = value; }
        }
        private int _idCountry = default(int);
        /// <summary>
        /// idCountry is a signed int, unlike idServer above it, so a negative id round-trips and
        /// costs ten varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"idCountry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int idCountry
        {
            get { return _idCountry; }
            set { _idCountry = value; }
        }
        private uint _ucBoundaryLev = default(uint);
        [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"ucBoundaryLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucBoundaryLev
        {
            get { return _ucBoundaryLev; }
            set { _ucBoundaryLev = value; }
        }
        private uint _dwBoundaryExp = default(uint);
        [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"dwBoundaryExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwBoundaryExp
        {
            get { return _dwBoundaryExp; }
            set { _dwBoundaryExp = value; }
        }
        private uint _dwOfferPoint = default(uint);
        [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"dwOfferPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwOfferPoint
        {
            get { return _dwOfferPoint; }
            set { _dwOfferPoint = value; }
        }
        private uint _ucRingLev = default(uint);
        [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"ucRingLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucRingLev
        {
            get { return _ucRingLev; }
            set { _ucRingLev = value; }
        }
        private uint _ucSpiriteCall = default(uint);
        [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"ucSpiriteCall", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucSpiriteCall
        {
            get { return _ucSpiriteCall; }
            set { _ucSpiriteCall = value; }
        }
        private uint _ucOpenUserPackageSize = default(uint);
        [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"ucOpenUserPackageSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucOpenUserPackageSize
        {
            get { return _ucOpenUserPackageSize; }
            set { _ucOpenUserPackageSize = value; }
        }
        private uint _ucOpenTaskPackageNum = default(uint);
        [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name=@"ucOpenTaskPackageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucOpenTaskPackageNum
        {
            get { return _ucOpenTaskPackageNum; }
            set { _ucOpenTaskPackageNum = value; }
        }
        private uint _ucOpenMaterialPackageNum = default(uint);
        [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name=@"ucOpenMaterialPackageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucOpenMaterialPackageNum
        {
            get { return _ucOpenMaterialPackageNum; }
            set { _ucOpenMaterialPackageNum = value; }
        }
        private uint _idSoulWeapon = default(uint);
        [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name=@"idSoulWeapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idSoulWeapon
        {
            get { return _idSoulWeapon; }
            set { _idSoulWeapon = value; }
        }
        private uint _idSoulEud = default(uint);
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"idSoulEud", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idSoulEud
        {
            get { return _idSoulEud; }
            set { _idSoulEud = value; }
        }
        private uint _usRebirthSoulLev = default(uint);
        [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name=@"usRebirthSoulLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usRebirthSoulLev
        {
            get { return _usRebirthSoulLev; }
            set { _usRebirthSoulLev = value; }
        }
        private uint _dwEmblem = default(uint);
        [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"dwEmblem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwEmblem
        {
            get { return _dwEmblem; }
            set { _dwEmblem = value; }
        }
        private uint _dwSoulWeaponDestoryTIme = default(uint);
        /// <summary>
        /// Another plain uint on tag 73, with key (73 &lt;&lt; 3) = 584 encoded as C8 04 and zero
        /// omitted like the others.
        /// </summary>
        [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"dwSoulWeaponDestoryTIme", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwSoulWeaponDestoryTIme
        {
            get { return _dwSoulWeaponDestoryTIme; }
            set { _dwSoulWeaponDestoryTIme = value; }
        }
        private uint _dwTalentCoin = default(uint);
        [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name=@"dwTalentCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwTalentCoin
        {
            get { return _dwTalentCoin; }
            set { _dwTalentCoin = value; }
        }
        private uint _dwEudCoin = default(uint);
        [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name=@"dwEudCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwEudCoin
        {
            get { return _dwEudCoin; }
            set { _dwEudCoin = value; }
        }
        private uint _dwEquipCoin = default(uint);
        [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name=@"dwEquipCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwEquipCoin
        {
            get { return _dwEquipCoin; }
            set { _dwEquipCoin = value; }
        }
        /// <summary>
        /// The list is readonly and created up front, so szBufss is never null and callers add or
        /// clear items rather than replace it. During deserialization protobuf-net appends decoded
        /// entries to this existing list, so merging a buffer into an instance that already holds
        /// entries keeps the old ones and adds the new ones after them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _szBufss = new global::System.Collections.Generic.List<byte[]>();
        /// <summary>
        /// Tag 77 is a repeated bytes field: each array is written as its own length-delimited
        /// entry with key (77 &lt;&lt; 3) | 2 = 618, encoded EA 04, then the length and the raw
        /// bytes, so a 3-byte array costs 2 + 1 + 3 = 6 bytes. Entries keep their list order, and
        /// an empty list writes nothing and reads back empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(77, Name=@"szBufss", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<byte[]> szBufss
        {
            // Only a getter is exposed, which protobuf-net accepts for lists because it fills the
            // existing instance instead of assigning a new one.
            get { return _szBufss; }
        }
  
        private uint _id = default(uint);
        /// <summary>
        /// id sits on tag 78, after the list, yet declaration order does not matter on the wire,
        /// where fields are matched by tag. Its key (78 &lt;&lt; 3) = 624 encodes as F0 04, and as
        /// with every scalar here an id of 0 is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare; it stays null until protobuf-net
        /// meets such a field or the interface method is called with createIfMissing set, so
        /// messages with only declared tags carry no extra storage.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net calls while reading and writing.
        /// The helper creates the storage lazily in the ref field when createIfMissing is true and
        /// otherwise returns what is there, which may be null. Fields captured on read are written
        /// back on serialize, so a message passed through this class keeps tags it does not
        /// declare.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
