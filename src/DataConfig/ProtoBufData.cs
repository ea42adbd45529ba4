/*
 * Defines protobuf-net data contracts for tables of configuration records, each paired with a
 * wrapper class whose only data member is a list of those records under field 1. A caller
 * deserializes a wrapper such as ItemTypeArray or SceneArray from a byte stream and reads its
 * items list. The record classes hold no logic beyond plain property storage. The bytes carry
 * ProtoMember numbers, not property names, so those numbers must match whatever data is being
 * read. Every class keeps unrecognised fields in a lazily created extension object, so they
 * survive a read-and-write round trip.
 */
namespace DataConfig
{
	/// <summary>
	/// Holds one item record: 65 required members numbered 1 to 65 with no gaps. The three at 2, 64
	/// and 65 are strings and all the others are uint. The Name values only label the message and
	/// its fields. Renaming a property leaves the bytes unchanged, while renumbering one makes
	/// existing data load into a different property.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemType")]
	public class ItemType : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net builds the instance through this parameterless constructor. No field below
		/// has an initializer, so a fresh ItemType starts with every uint at 0 and every string at
		/// null.
		/// </summary>
		public ItemType() {}
		
		private uint _uID;
		/// <summary>
		/// TwosComplement on a uint gives a plain varint carrying 7 bits per byte, so an id of 100
		/// takes one byte and 300 takes two (0xAC 0x02). IsRequired = true makes protobuf-net write
		/// the field even when it is 0, so a zero id still costs two bytes: a one-byte tag plus the
		/// value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint uID
		{
			get { return _uID; }
			set { _uID = value; }
		}
		private string _szName;
		/// <summary>
		/// Strings are written length-delimited: a tag, a varint byte count, then the UTF-8 bytes.
		/// "abc" therefore costs 5 bytes here. The count is in bytes, not characters, so a
		/// non-ASCII character adds 2 to 4 to it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"szName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szName
		{
			get { return _szName; }
			set { _szName = value; }
		}
		private uint _ucRequiredProfession;
		/// <summary>
		/// Like every numeric member of ItemType, this is declared uint whatever its name's prefix.
		/// Both the property and the wire accept 0 to 4294967295, and that maximum takes a
		/// five-byte varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ucRequiredProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint ucRequiredProfession
		{
			get { return _ucRequiredProfession; }
			set { _ucRequiredProfession = value; }
		}
		private uint _ucRequiredWeaponSkill;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ucRequiredWeaponSkill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint ucRequiredWeaponSkill
		{
			get { return _ucRequiredWeaponSkill; }
			set { _ucRequiredWeaponSkill = value; }
		}
		private uint _ucRequiredLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"ucRequiredLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint ucRequiredLevel
		{
			get { return _ucRequiredLevel; }
			set { _ucRequiredLevel = value; }
		}
		private uint _ucRequiredSex;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"ucRequiredSex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint ucRequiredSex
		{
			get { return _ucRequiredSex; }
			set { _ucRequiredSex = value; }
		}
		private uint _usRequiredForce;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"usRequiredForce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint usRequiredForce
		{
			get { return _usRequiredForce; }
			set { _usRequiredForce = value; }
		}
		private uint _usRequiredSpeed;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"usRequiredSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint usRequiredSpeed
		{
			get { return _usRequiredSpeed; }
			set { _usRequiredSpeed = value; }
		}
		private uint _usRequiredHealth;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"usRequiredHealth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint usRequiredHealth
		{
			get { return _usRequiredHealth; }
			set { _usRequiredHealth = value; }
		}
		private uint _usRequiredSoul;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"usRequiredSoul", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint usRequiredSoul
		{
			get { return _usRequiredSoul; }
			set { _usRequiredSoul = value; }
		}
		private uint _ucMonopoly;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"ucMonopoly", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint ucMonopoly
		{
			get { return _ucMonopoly; }
			set { _ucMonopoly = value; }
		}
		private uint _usWeight;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"usWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint usWeight
		{
			get { return _usWeight; }
			set { _usWeight = value; }
		}
		private uint _uPrice;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"uPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint uPrice
		{
			get { return _uPrice; }
			set { _uPrice = value; }
		}
		private uint _uLuck;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"uLuck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint uLuck
		{
			get { return _uLuck; }
			set { _uLuck = value; }
		}
		private uint _dwMaxAttack;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"dwMaxAttack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint dwMaxAttack
		{
			get { return _dwMaxAttack; }
			set { _dwMaxAttack = value; }
		}
		private uint _dwMinAttack;
		/// <summary>
		/// From field 16 on, the tag no longer fits in one byte: (16 &lt;&lt; 3) | 0 = 128 needs a
		/// two-byte varint, while field 15 gives 120 and stays at one. No code here keeps this
		/// value at or below dwMaxAttack; the pair is stored as given.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"dwMinAttack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint dwMinAttack
		{
			get { return _dwMinAttack; }
			set { _dwMinAttack = value; }
		}
		private uint _dwDefense;
		[global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"dwDefense", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint dwDefense
		{
			get { return _dwDefense; }
			set { _dwDefense = value; }
		}
		private uint _usDexterity;
		[global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"usDexterity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint usDexterity
		{
			get { return _usDexterity; }
			set { _usDexterity = value; }
		}
		private uint _usDodge;
		[global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"usDodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint usDodge
		{
			get { return _usDodge; }
			set { _usDodge = value; }
		}
		private uint _sLife;
		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"sLife", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint sLife
		{
			get { return _sLife; }
			set { _sLife = value; }
		}
		private uint _sMana;
		[global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"sMana", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint sMana
		{
			get { return _sMana; }
			set { _sMana = value; }
		}
		private uint _usAmount;
		[global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"usAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint usAmount
		{
			get { return _usAmount; }
			set { _usAmount = value; }
		}
		private uint _usAmountLimit;
		[global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"usAmountLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint usAmountLimit
		{
			get { return _usAmountLimit; }
			set { _usAmountLimit = value; }
		}
		private uint _ucStatus;
		[global::ProtoBuf.ProtoMember(24, IsRequired = true, Name=@"ucStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint ucStatus
		{
			get { return _ucStatus; }
			set { _ucStatus = value; }
		}
		private uint _ucGem1;
		[global::ProtoBuf.ProtoMember(25, IsRequired = true, Name=@"ucGem1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint ucGem1
		{
			get { return _ucGem1; }
			set { _ucGem1 = value; }
		}
		private uint _ucGem2;
		[global::ProtoBuf.ProtoMember(26, IsRequired = true, Name=@"ucGem2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint ucGem2
		{
			get { return _ucGem2; }
			set { _ucGem2 = value; }
		}
		private uint _ucMagic1;
		[global::ProtoBuf.ProtoMember(27, IsRequired = true, Name=@"ucMagic1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint ucMagic1
		{
			get { return _ucMagic1; }
			set { _ucMagic1 = value; }
		}
		private uint _ucMagic2;
		[global::ProtoBuf.ProtoMember(28, IsRequired = true, Name=@"ucMagic2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint ucMagic2
		{
			get { return _ucMagic2; }
			set { _ucMagic2 = value; }
		}
		private uint _ucMagic3;
		[global::ProtoBuf.ProtoMember(29, IsRequired = true, Name=@"ucMagic3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint ucMagic3
		{
			get { return _ucMagic3; }
			set { _ucMagic3 = value; }
		}
		private uint _dwMagicAttack;
		[global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"dwMagicAttack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint dwMagicAttack
		{
			get { return _dwMagicAttack; }
			set { _dwMagicAttack = value; }
		}
		private uint _dwMagicDefence;
		[global::ProtoBuf.ProtoMember(31, IsRequired = true, Name=@"dwMagicDefence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint dwMagicDefence
		{
			get { return _dwMagicDefence; }
			set { _dwMagicDefence = value; }
		}
		private uint _usRange;
		[global::ProtoBuf.ProtoMember(32, IsRequired = true, Name=@"usRange", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint usRange
		{
			get { return _usRange; }
			set { _usRange = value; }
		}
		private uint _usAttackSpeed;
		[global::ProtoBuf.ProtoMember(33, IsRequired = true, Name=@"usAttackSpeed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint usAttackSpeed
		{
			get { return _usAttackSpeed; }
			set { _usAttackSpeed = value; }
		}
		private uint _nHitarte;
		[global::ProtoBuf.ProtoMember(34, IsRequired = true, Name=@"nHitarte", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nHitarte
		{
			get { return _nHitarte; }
			set { _nHitarte = value; }
		}
		private uint _usTarget;
		[global::ProtoBuf.ProtoMember(35, IsRequired = true, Name=@"usTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint usTarget
		{
			get { return _usTarget; }
			set { _usTarget = value; }
		}
		private uint _uEPrice;
		[global::ProtoBuf.ProtoMember(36, IsRequired = true, Name=@"uEPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint uEPrice
		{
			get { return _uEPrice; }
			set { _uEPrice = value; }
		}
		private uint _Official1;
		/// <summary>
		/// Official1 to Official13 sit on consecutive hand-written numbers 37 to 49. A new member
		/// inserted among them needs a fresh number above 65 rather than a shift of the existing
		/// ones, or stored data would load into the wrong properties.
		/// </summary>
		[global::ProtoBuf.ProtoMember(37, IsRequired = true, Name=@"Official1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Official1
		{
			get { return _Official1; }
			set { _Official1 = value; }
		}
		private uint _Official2;
		[global::ProtoBuf.ProtoMember(38, IsRequired = true, Name=@"Official2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Official2
		{
			get { return _Official2; }
			set { _Official2 = value; }
		}
		private uint _Official3;
		[global::ProtoBuf.ProtoMember(39, IsRequired = true, Name=@"Official3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Official3
		{
			get { return _Official3; }
			set { _Official3 = value; }
		}
		private uint _Official4;
		[global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"Official4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Official4
		{
			get { return _Official4; }
			set { _Official4 = value; }
		}
		private uint _Official5;
		[global::ProtoBuf.ProtoMember(41, IsRequired = true, Name=@"Official5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Official5
		{
			get { return _Official5; }
			set { _Official5 = value; }
		}
		private uint _Official6;
		[global::ProtoBuf.ProtoMember(42, IsRequired = true, Name=@"Official6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Official6
		{
			get { return _Official6; }
			set { _Official6 = value; }
		}
		private uint _Official7;
		[global::ProtoBuf.ProtoMember(43, IsRequired = true, Name=@"Official7", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Official7
		{
			get { return _Official7; }
			set { _Official7 = value; }
		}
		private uint _Official8;
		[global::ProtoBuf.ProtoMember(44, IsRequired = true, Name=@"Official8", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Official8
		{
			get { return _Official8; }
			set { _Official8 = value; }
		}
		private uint _Official9;
		[global::ProtoBuf.ProtoMember(45, IsRequired = true, Name=@"Official9", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Official9
		{
			get { return _Official9; }
			set { _Official9 = value; }
		}
		private uint _Official10;
		[global::ProtoBuf.ProtoMember(46, IsRequired = true, Name=@"Official10", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Official10
		{
			get { return _Official10; }
			set { _Official10 = value; }
		}
		private uint _Official11;
		[global::ProtoBuf.ProtoMember(47, IsRequired = true, Name=@"Official11", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Official11
		{
			get { return _Official11; }
			set { _Official11 = value; }
		}
		private uint _Official12;
		[global::ProtoBuf.ProtoMember(48, IsRequired = true, Name=@"Official12", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Official12
		{
			get { return _Official12; }
			set { _Official12 = value; }
		}
		private uint _Official13;
		[global::ProtoBuf.ProtoMember(49, IsRequired = true, Name=@"Official13", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint Official13
		{
			get { return _Official13; }
			set { _Official13 = value; }
		}
		private uint _dwSoulValue;
		[global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"dwSoulValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint dwSoulValue
		{
			get { return _dwSoulValue; }
			set { _dwSoulValue = value; }
		}
		private uint _nReqGod;
		[global::ProtoBuf.ProtoMember(51, IsRequired = true, Name=@"nReqGod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint nReqGod
		{
			get { return _nReqGod; }
			set { _nReqGod = value; }
		}
		private uint _ucRequiredGodLevel;
		[global::ProtoBuf.ProtoMember(52, IsRequired = true, Name=@"ucRequiredGodLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint ucRequiredGodLevel
		{
			get { return _ucRequiredGodLevel; }
			set { _ucRequiredGodLevel = value; }
		}
		private uint _dwCanBeOffer;
		[global::ProtoBuf.ProtoMember(53, IsRequired = true, Name=@"dwCanBeOffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint dwCanBeOffer
		{
			get { return _dwCanBeOffer; }
			set { _dwCanBeOffer = value; }
		}
		private uint _usDemon;
		[global::ProtoBuf.ProtoMember(54, IsRequired = true, Name=@"usDemon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint usDemon
		{
			get { return _usDemon; }
			set { _usDemon = value; }
		}
		private uint _dwTimePrice;
		[global::ProtoBuf.ProtoMember(55, IsRequired = true, Name=@"dwTimePrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint dwTimePrice
		{
			get { return _dwTimePrice; }
			set { _dwTimePrice = value; }
		}
		private uint _dwFlagBit;
		/// <summary>
		/// Kept as one whole uint with no bit handling here. A value using only the low 7 bits
		/// encodes in one byte, while one with the top bit set (0x80000000) takes five.
		/// </summary>
		[global::ProtoBuf.ProtoMember(56, IsRequired = true, Name=@"dwFlagBit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint dwFlagBit
		{
			get { return _dwFlagBit; }
			set { _dwFlagBit = value; }
		}
		private uint _dwGrowthSec;
		[global::ProtoBuf.ProtoMember(57, IsRequired = true, Name=@"dwGrowthSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint dwGrowthSec
		{
			get { return _dwGrowthSec; }
			set { _dwGrowthSec = value; }
		}
		private uint _dwSacrificePoint;
		[global::ProtoBuf.ProtoMember(58, IsRequired = true, Name=@"dwSacrificePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint dwSacrificePoint
		{
			get { return _dwSacrificePoint; }
			set { _dwSacrificePoint = value; }
		}
		private uint _ucEquipType;
		[global::ProtoBuf.ProtoMember(59, IsRequired = true, Name=@"ucEquipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint ucEquipType
		{
			get { return _ucEquipType; }
			set { _ucEquipType = value; }
		}
		private uint _ucBagType;
		[global::ProtoBuf.ProtoMember(60, IsRequired = true, Name=@"ucBagType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint ucBagType
		{
			get { return _ucBagType; }
			set { _ucBagType = value; }
		}
		private uint _bCanCompose;
		/// <summary>
		/// Declared uint rather than bool, so values other than 0 and 1 are stored and
		/// round-tripped unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMember(61, IsRequired = true, Name=@"bCanCompose", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint bCanCompose
		{
			get { return _bCanCompose; }
			set { _bCanCompose = value; }
		}
		private uint _uCallupID;
		[global::ProtoBuf.ProtoMember(62, IsRequired = true, Name=@"uCallupID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint uCallupID
		{
			get { return _uCallupID; }
			set { _uCallupID = value; }
		}
		private uint _uMagicType;
		[global::ProtoBuf.ProtoMember(63, IsRequired = true, Name=@"uMagicType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint uMagicType
		{
			get { return _uMagicType; }
			set { _uMagicType = value; }
		}
		private string _szGetDesc;
		/// <summary>
		/// Field 64 with the length-delimited wire type gives the tag (64 &lt;&lt; 3) | 2 = 514, a
		/// two-byte varint. An empty string here still costs three bytes: the two-byte tag and a
		/// zero length.
		/// </summary>
		[global::ProtoBuf.ProtoMember(64, IsRequired = true, Name=@"szGetDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szGetDesc
		{
			get { return _szGetDesc; }
			set { _szGetDesc = value; }
		}
		private string _szDesc;
		/// <summary>
		/// Worked size: with every uint at 0 and every string empty, fields 1 to 15 cost 2 bytes
		/// each (30), fields 16 to 63 cost 3 each (144), and fields 64 and 65 cost 3 each (6). The
		/// record is therefore 180 bytes. Inside ItemTypeArray it gains a one-byte tag and a
		/// two-byte length, since 180 is at least 128, for 183 in all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(65, IsRequired = true, Name=@"szDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string szDesc
		{
			get { return _szDesc; }
			set { _szDesc = value; }
		}
		/// <summary>
		/// Receives any field whose number this class does not declare, such as a field numbered
		/// 66. When createIfMissing is true, the store is created the first time such a field is
		/// read. When it is false, the current store is returned as is, which is null if none was
		/// ever needed. Because the interface is implemented explicitly, this member is reachable
		/// only through IExtensible.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Wrapper for a table of ItemType records. Each element is written as its own field-1 entry,
	/// length-prefixed, in list order. An empty list writes nothing, so an empty ItemTypeArray
	/// serializes to zero bytes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ItemTypeArray")]
	public class ItemTypeArray : global::ProtoBuf.IExtensible
	{
		public ItemTypeArray() {}
		
		/// <summary>
		/// The list is readonly and has only a getter, so protobuf-net fills it by appending rather
		/// than replacing it. Merging data into an instance that already holds items adds to them,
		/// so callers clear the list instead of assigning a new one. Duplicate uID values are
		/// neither detected nor removed.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ItemType> _items = new global::System.Collections.Generic.List<ItemType>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ItemType> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Unknown fields at the wrapper level, for example a field 2 next to items, are kept here
		/// rather than in any record.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// A pair of a numeric stringID and its text, with the same two required fields and numbering
	/// as StrDef.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProfessionalName")]
	public class ProfessionalName : global::ProtoBuf.IExtensible
	{
		public ProfessionalName() {}
		
		private uint _stringID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stringID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint stringID
		{
			get { return _stringID; }
			set { _stringID = value; }
		}
		private string _Content;
		/// <summary>
		/// Required, so the text is written even when empty. The id and text are independent
		/// values, and nothing here checks that stringID values are unique across the array.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Content
		{
			get { return _Content; }
			set { _Content = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProfessionalNameArray")]
	public class ProfessionalNameArray : global::ProtoBuf.IExtensible
	{
		public ProfessionalNameArray() {}
		
		private readonly global::System.Collections.Generic.List<ProfessionalName> _items = new global::System.Collections.Generic.List<ProfessionalName>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProfessionalName> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Same id-and-text shape as ProfessionalName, but here Content and Url are optional and
	/// default to the empty string.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SafetyCheckItemDef")]
	public class SafetyCheckItemDef : global::ProtoBuf.IExtensible
	{
		public SafetyCheckItemDef() {}
		
		private uint _stringID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stringID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint stringID
		{
			get { return _stringID; }
			set { _stringID = value; }
		}
		/// <summary>
		/// The "" initializer and DefaultValue("") must agree. protobuf-net skips writing a value
		/// equal to DefaultValue, and on read the field keeps the constructor's value. An empty
		/// Content therefore costs zero bytes and reads back as "". If the two differed, a skipped
		/// value would come back as the initializer instead.
		/// </summary>
		private string _Content = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Content
		{
			get { return _Content; }
			set { _Content = value; }
		}
		private string _Url = "";
		/// <summary>
		/// Follows the same empty-string default rule as Content: an empty Url is not written and
		/// reads back as "".
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Url", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string Url
		{
			get { return _Url; }
			set { _Url = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SafetyCheckItemDefArray")]
	public class SafetyCheckItemDefArray : global::ProtoBuf.IExtensible
	{
		public SafetyCheckItemDefArray() {}
		
		private readonly global::System.Collections.Generic.List<SafetyCheckItemDef> _items = new global::System.Collections.Generic.List<SafetyCheckItemDef>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SafetyCheckItemDef> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One scene record: a uint id, two required strings, a uint type, a required entry point held
	/// as three floats, and an optional int AudioClipID.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Scene")]
	public class Scene : global::ProtoBuf.IExtensible
	{
		public Scene() {}
		
		private uint _sceneID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sceneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint sceneID
		{
			get { return _sceneID; }
			set { _sceneID = value; }
		}
		private string _desc;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		private string _resName;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"resName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string resName
		{
			get { return _resName; }
			set { _resName = value; }
		}
		private uint _type;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		private float _enterPosX;
		/// <summary>
		/// FixedSize writes a float as four bytes with wire type 5, whatever its value. With the
		/// one-byte tag each coordinate costs 5 bytes, so the three always take 15. Values keep
		/// single precision, so 0.1 is stored as the nearest float.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"enterPosX", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float enterPosX
		{
			get { return _enterPosX; }
			set { _enterPosX = value; }
		}
		private float _enterPosY;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"enterPosY", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float enterPosY
		{
			get { return _enterPosY; }
			set { _enterPosY = value; }
		}
		private float _enterPosZ;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"enterPosZ", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float enterPosZ
		{
			get { return _enterPosZ; }
			set { _enterPosZ = value; }
		}
		private int _AudioClipID;
		/// <summary>
		/// DefaultValue(default(int)) means 0 is not written and reads back as 0. Under
		/// TwosComplement a negative int is sign-extended to a ten-byte varint, so -1 costs 11
		/// bytes with its tag, while 5 costs 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"AudioClipID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int AudioClipID
		{
			get { return _AudioClipID; }
			set { _AudioClipID = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SceneArray")]
	public class SceneArray : global::ProtoBuf.IExtensible
	{
		public SceneArray() {}
		
		/// <summary>
		/// Same readonly, append-on-read list as the other wrappers; scenes keep stream order and
		/// repeated sceneID values are kept side by side.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Scene> _items = new global::System.Collections.Generic.List<Scene>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Scene> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Generic text entry: stringID maps to Content. Both fields are required, so both are written
	/// even when 0 or empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StrDef")]
	public class StrDef : global::ProtoBuf.IExtensible
	{
		public StrDef() {}
		
		private uint _stringID;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"stringID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint stringID
		{
			get { return _stringID; }
			set { _stringID = value; }
		}
		private string _Content;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Content
		{
			get { return _Content; }
			set { _Content = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StrDefArray")]
	public class StrDefArray : global::ProtoBuf.IExtensible
	{
		public StrDefArray() {}
		
		/// <summary>
		/// The wrapper offers no lookup by stringID. Finding an entry means scanning items or
		/// building a dictionary from it, and on duplicate ids the choice of entry is left to that
		/// caller code.
		/// </summary>
		private readonly global::System.Collections.Generic.List<StrDef> _items = new global::System.Collections.Generic.List<StrDef>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<StrDef> items
		{
			get { return _items; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
