/*
 * Defines a protobuf-net message with 47 optional numbered fields: 44 unsigned integers, two
 * 64-bit signed integers and one raw byte array, plus a store for tags it does not declare. Each
 * public property only reads and writes its private backing field, so all encoding behaviour comes
 * from the attributes. The ProtoMember number on each property fixes that field's identity on the
 * wire, and a value equal to its declared default is left out when writing. CppMsgEudPackage
 * carries instances of this type as repeated, length-delimited sub-messages in its setEudInfo
 * list.
 */
using System;
namespace CppMsg
{
    /// <summary>
    /// ProtoContract makes protobuf-net treat the class as a message named CppMsgEudInfo_ST.
    /// Implementing IExtensible lets the serializer keep fields whose tags this class does not
    /// declare, so they survive a read followed by a write.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgEudInfo_ST")]
    public class CppMsgEudInfo_ST : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The backing field starts at 0, which is also the value left after decoding a message
        /// that omits tag 1.
        /// </summary>
        private uint _idItem;

        /// <summary>
        /// With TwosComplement, tag 1 is written as a plain varint. The key byte is 0x08, from (1
        /// &lt;&lt; 3) | 0 for wire type 0, followed by the value: 300 becomes AC 02, and
        /// 4294967295 takes five bytes. Because IsRequired is false and the DefaultValue is 0, a
        /// value of 0 is not written, so a reader cannot tell a stored 0 from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"idItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint idItem
        {
            get { return _idItem; }
            set { _idItem = value; }
        }
        private uint _idItemType;

        /// <summary>
        /// Fields are identified on the wire by their tag numbers, not by declaration order or
        /// property names. Renumbering any tag in this class breaks exchange with peers that still
        /// use the old number, even if the name stays the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idItemType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint idItemType
        {
            get { return _idItemType; }
            set { _idItemType = value; }
        }
        private uint _usPhyAtkMin;

        /// <summary>
        /// usPhyAtkMin and usPhyAtkMax at tags 3 and 4 are independent fields, and nothing in this
        /// class keeps the minimum at or below the maximum.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"usPhyAtkMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usPhyAtkMin
        {
            get { return _usPhyAtkMin; }
            set { _usPhyAtkMin = value; }
        }
        private uint _usPhyAtkMax;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"usPhyAtkMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usPhyAtkMax
        {
            get { return _usPhyAtkMax; }
            set { _usPhyAtkMax = value; }
        }
        private uint _usMgcAtkMin;

        /// <summary>
        /// The same applies to usMgcAtkMin and usMgcAtkMax at tags 5 and 6: each is stored and sent
        /// as given, with no ordering check between them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"usMgcAtkMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usMgcAtkMin
        {
            get { return _usMgcAtkMin; }
            set { _usMgcAtkMin = value; }
        }
        private uint _usMgcAtkMax;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"usMgcAtkMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usMgcAtkMax
        {
            get { return _usMgcAtkMax; }
            set { _usMgcAtkMax = value; }
        }
        private uint _usPhyDef;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"usPhyDef", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usPhyDef
        {
            get { return _usPhyDef; }
            set { _usPhyDef = value; }
        }
        private uint _usMgcDef;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"usMgcDef", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usMgcDef
        {
            get { return _usMgcDef; }
            set { _usMgcDef = value; }
        }
        private uint _dwLife;

        /// <summary>
        /// dwLife and dwMaxLife are separate tags, and no code here keeps dwLife at or below
        /// dwMaxLife.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"dwLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint dwLife
        {
            get { return _dwLife; }
            set { _dwLife = value; }
        }
        private uint _dwMaxLife;

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"dwMaxLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint dwMaxLife
        {
            get { return _dwMaxLife; }
            set { _dwMaxLife = value; }
        }
        private uint _usFidelity;

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"usFidelity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usFidelity
        {
            get { return _usFidelity; }
            set { _usFidelity = value; }
        }
        private uint _ucRebornTimes;

        /// <summary>
        /// ucRebornTimes here and usRebornTimesAdd at tag 32 are stored independently; this class
        /// never adds or compares them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"ucRebornTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucRebornTimes
        {
            get { return _ucRebornTimes; }
            set { _ucRebornTimes = value; }
        }
        /// <summary>
        /// Unlike the uint backing fields, this one is a signed long, so it can hold negative
        /// values.
        /// </summary>
        private long _i64Exp;

        /// <summary>
        /// For a long, TwosComplement means a plain varint rather than ZigZag. Small positive
        /// values stay short, but any negative value such as -1 costs ten bytes. Changing the
        /// DataFormat would change the bytes produced and stop peers from decoding the field
        /// consistently.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"i64Exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long i64Exp
        {
            get { return _i64Exp; }
            set { _i64Exp = value; }
        }
        private uint _ucExpType;

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"ucExpType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucExpType
        {
            get { return _ucExpType; }
            set { _ucExpType = value; }
        }
        private uint _ucLevel;

        /// <summary>
        /// Tag 15 is the highest tag whose key fits in one byte: (15 &lt;&lt; 3) | 0 = 120, which
        /// is below 128.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"ucLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucLevel
        {
            get { return _ucLevel; }
            set { _ucLevel = value; }
        }
        private uint _ucFlag;

        /// <summary>
        /// From tag 16 onward the key needs two varint bytes, since (16 &lt;&lt; 3) = 128. Each
        /// non-zero field from here through tag 47 therefore costs one byte more than the same
        /// value at a lower tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"ucFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucFlag
        {
            get { return _ucFlag; }
            set { _ucFlag = value; }
        }
        private uint _ucRebornAble;

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"ucRebornAble", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucRebornAble
        {
            get { return _ucRebornAble; }
            set { _ucRebornAble = value; }
        }
        private uint _usLuck;

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"usLuck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usLuck
        {
            get { return _usLuck; }
            set { _usLuck = value; }
        }
        private uint _ucDamageType;

        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"ucDamageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucDamageType
        {
            get { return _ucDamageType; }
            set { _ucDamageType = value; }
        }
        private uint _ucTalent1;

        /// <summary>
        /// ucTalent1 through ucTalent5 are five separate scalar tags (20 to 24) rather than a
        /// repeated field. Adding another would need a new tag number, and a zero in any one slot
        /// is simply not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"ucTalent1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucTalent1
        {
            get { return _ucTalent1; }
            set { _ucTalent1 = value; }
        }
        private uint _ucTalent2;

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"ucTalent2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucTalent2
        {
            get { return _ucTalent2; }
            set { _ucTalent2 = value; }
        }
        private uint _ucTalent3;

        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"ucTalent3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucTalent3
        {
            get { return _ucTalent3; }
            set { _ucTalent3 = value; }
        }
        private uint _ucTalent4;

        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"ucTalent4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucTalent4
        {
            get { return _ucTalent4; }
            set { _ucTalent4 = value; }
        }
        private uint _ucTalent5;

        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"ucTalent5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucTalent5
        {
            get { return _ucTalent5; }
            set { _ucTalent5 = value; }
        }
        private uint _usInitLife;

        /// <summary>
        /// usInitLife, usInitDef, usInitPhy and usInitMgc (tags 25 to 28) are carried alongside the
        /// current values above; this class derives neither set from the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"usInitLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usInitLife
        {
            get { return _usInitLife; }
            set { _usInitLife = value; }
        }
        private uint _usInitDef;

        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"usInitDef", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usInitDef
        {
            get { return _usInitDef; }
            set { _usInitDef = value; }
        }
        private uint _usInitPhy;

        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"usInitPhy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usInitPhy
        {
            get { return _usInitPhy; }
            set { _usInitPhy = value; }
        }
        private uint _usInitMgc;

        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"usInitMgc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usInitMgc
        {
            get { return _usInitMgc; }
            set { _usInitMgc = value; }
        }
        private uint _dwCardId;

        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"dwCardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint dwCardId
        {
            get { return _dwCardId; }
            set { _dwCardId = value; }
        }
        private uint _dwStarLev;

        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"dwStarLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint dwStarLev
        {
            get { return _dwStarLev; }
            set { _dwStarLev = value; }
        }
        private uint _dwHatchRemainTime;

        /// <summary>
        /// Stored unsigned, so this value can never be negative; a 0 here is also omitted on the
        /// wire like every other default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"dwHatchRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint dwHatchRemainTime
        {
            get { return _dwHatchRemainTime; }
            set { _dwHatchRemainTime = value; }
        }
        private uint _usRebornTimesAdd;

        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"usRebornTimesAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usRebornTimesAdd
        {
            get { return _usRebornTimesAdd; }
            set { _usRebornTimesAdd = value; }
        }
        private uint _usCinnabar;

        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"usCinnabar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usCinnabar
        {
            get { return _usCinnabar; }
            set { _usCinnabar = value; }
        }
        private uint _dwSpecialFlag;

        /// <summary>
        /// The value travels as one whole 32-bit number. This class defines no bit meanings for it,
        /// so any masking or flag testing happens wherever the value is read.
        /// </summary>
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"dwSpecialFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint dwSpecialFlag
        {
            get { return _dwSpecialFlag; }
            set { _dwSpecialFlag = value; }
        }
        private uint _ucGodExpType;

        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"ucGodExpType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucGodExpType
        {
            get { return _ucGodExpType; }
            set { _ucGodExpType = value; }
        }
        private uint _ucGod;

        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"ucGod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucGod
        {
            get { return _ucGod; }
            set { _ucGod = value; }
        }
        private uint _ucGodLev;

        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"ucGodLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucGodLev
        {
            get { return _ucGodLev; }
            set { _ucGodLev = value; }
        }
        private long _i64GodStrength;

        /// <summary>
        /// i64GodStrength follows the same plain-varint rule as i64Exp, so a negative value here
        /// always encodes to ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"i64GodStrength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long i64GodStrength
        {
            get { return _i64GodStrength; }
            set { _i64GodStrength = value; }
        }
        private uint _dwMajorAttr;

        /// <summary>
        /// dwMajorAttr, ucMinorAttr1 and ucMinorAttr2 are three independent scalar tags (39 to 41);
        /// nothing here relates their values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"dwMajorAttr", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint dwMajorAttr
        {
            get { return _dwMajorAttr; }
            set { _dwMajorAttr = value; }
        }
        private uint _ucMinorAttr1;

        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"ucMinorAttr1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucMinorAttr1
        {
            get { return _ucMinorAttr1; }
            set { _ucMinorAttr1 = value; }
        }
        private uint _ucMinorAttr2;

        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"ucMinorAttr2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucMinorAttr2
        {
            get { return _ucMinorAttr2; }
            set { _ucMinorAttr2 = value; }
        }
        private uint _ucPanacea;

        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"ucPanacea", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint ucPanacea
        {
            get { return _ucPanacea; }
            set { _ucPanacea = value; }
        }
        private uint _usGodStep;

        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"usGodStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usGodStep
        {
            get { return _usGodStep; }
            set { _usGodStep = value; }
        }
        private uint _usBeastSoul;

        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"usBeastSoul", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint usBeastSoul
        {
            get { return _usBeastSoul; }
            set { _usBeastSoul = value; }
        }
        /// <summary>
        /// Unlike the numeric backing fields, this one starts null and stays null when tag 45 is
        /// absent. Reading szName.Length on such a message throws NullReferenceException.
        /// </summary>
        private byte[] _szName;

        /// <summary>
        /// A byte array with DataFormat.Default is written length-delimited (wire type 2) exactly
        /// as stored. No text encoding is applied here, so turning the bytes into a string is up to
        /// the code that reads szName. Because the DefaultValue is null, a null array is not
        /// written at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] szName
        {
            get { return _szName; }
            set { _szName = value; }
        }
        private uint _m_dwSpecialFlag2;

        /// <summary>
        /// The wire name is m_dwSpecialFlag2, matching the property, and the value is carried as a
        /// full 32-bit number with no bit meanings defined in this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"m_dwSpecialFlag2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint m_dwSpecialFlag2
        {
            get { return _m_dwSpecialFlag2; }
            set { _m_dwSpecialFlag2 = value; }
        }
        private uint _dwLook;

        /// <summary>
        /// dwLook is the last declared tag (47); any higher tag a peer sends is kept in the
        /// extension store instead of a property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"dwLook", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((uint)0)]
        public uint dwLook
        {
            get { return _dwLook; }
            set { _dwLook = value; }
        }
        /// <summary>
        /// The store for undeclared tags stays null until the serializer or a caller requests it
        /// with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it is reachable only through an
        /// IExtensible reference. Extensible.GetExtensionObject receives the field by ref so it can
        /// create the store on first need and save it back; with createIfMissing false and nothing
        /// stored, it returns null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
