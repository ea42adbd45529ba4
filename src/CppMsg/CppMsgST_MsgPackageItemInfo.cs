/*
 * Describes one item record nested in CppMsgPackage.setItemInfo: 26 unsigned numbers and four
 * strings under tags 1 to 30. Every field is optional with a default of 0 or an empty string, so
 * only the values that differ from those defaults are written. The wire layout depends only on the
 * tag numbers, not on the order of the fields or properties here. Unknown tags are kept in the
 * extension object.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace CppMsg
{
	[Serializable]
	[ProtoContract(Name="CppMsgST_MsgPackageItemInfo")]
	public class CppMsgST_MsgPackageItemInfo : IExtensible
	{
		private uint _idItem;
		private uint _idItemType;
		private uint _usAmount;
		private uint _usAmountLimit;
		private uint _ucStatus;
		private uint _ucGem1;
		private uint _ucGem2;
		private uint _ucMagic1;
		private uint _ucMagic2;
		private uint _ucMagic3;
		private uint _nData;
		private uint _dwLocked;
		private uint _dwWarGhostExp;
		private uint _dwGemAtkType;
		private uint _dwAvailabeTime;
		private uint _ucEudemonAttack1;
		private uint _ucEudemonAttack2;
		private uint _ucEudemonAttack3;
		private uint _ucEudemonAttack4;
		private uint _ucSpecialEffect;
		private uint _ucFlag;
		private uint _ucGem3;
		private uint _dwProgress;
		private uint _nExtraAddi;
		private uint _unActiveTime;
		/// <summary>
		/// Tags 1 through 25 follow the field order above. dwData is declared last among the
		/// numbers but carries tag 28, between szName and szMan.
		/// </summary>
		private uint _dwData;
		/// <summary>
		/// The string fields start empty, matching their DefaultValue, so an absent string reads
		/// back as empty.
		/// </summary>
		private string _szForgeName = "";
		private string _szName = "";
		private string _szMan = "";
		private string _szWoman = "";
		private IExtension extensionObject;

		/// <summary>
		/// Tags 1 to 15 fit in a one-byte key. Tags 16 to 30 below need a two-byte key for each
		/// field written.
		/// </summary>
		[DefaultValue(0u)]
		[ProtoMember(1, IsRequired = false, Name="idItem", DataFormat=DataFormat.TwosComplement)]
		public uint idItem
		{
			get
			{
				return this._idItem;
			}
			set
			{
				this._idItem = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(2, IsRequired = false, Name="idItemType", DataFormat=DataFormat.TwosComplement)]
		public uint idItemType
		{
			get
			{
				return this._idItemType;
			}
			set
			{
				this._idItemType = value;
			}
		}

		/// <summary>
		/// No check here keeps usAmount within usAmountLimit; both accept any uint.
		/// </summary>
		[DefaultValue(0u)]
		[ProtoMember(3, IsRequired = false, Name="usAmount", DataFormat=DataFormat.TwosComplement)]
		public uint usAmount
		{
			get
			{
				return this._usAmount;
			}
			set
			{
				this._usAmount = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(4, IsRequired = false, Name="usAmountLimit", DataFormat=DataFormat.TwosComplement)]
		public uint usAmountLimit
		{
			get
			{
				return this._usAmountLimit;
			}
			set
			{
				this._usAmountLimit = value;
			}
		}

		/// <summary>
		/// Nothing narrows this value to a smaller range here: 300 is stored and sent unchanged as
		/// a two-byte varint.
		/// </summary>
		[DefaultValue(0u)]
		[ProtoMember(5, IsRequired = false, Name="ucStatus", DataFormat=DataFormat.TwosComplement)]
		public uint ucStatus
		{
			get
			{
				return this._ucStatus;
			}
			set
			{
				this._ucStatus = value;
			}
		}

		/// <summary>
		/// ucGem1 and ucGem2 sit at tags 6 and 7, while ucGem3 is at tag 22, so the three are not
		/// adjacent on the wire.
		/// </summary>
		[DefaultValue(0u)]
		[ProtoMember(6, IsRequired = false, Name="ucGem1", DataFormat=DataFormat.TwosComplement)]
		public uint ucGem1
		{
			get
			{
				return this._ucGem1;
			}
			set
			{
				this._ucGem1 = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(7, IsRequired = false, Name="ucGem2", DataFormat=DataFormat.TwosComplement)]
		public uint ucGem2
		{
			get
			{
				return this._ucGem2;
			}
			set
			{
				this._ucGem2 = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(8, IsRequired = false, Name="ucMagic1", DataFormat=DataFormat.TwosComplement)]
		public uint ucMagic1
		{
			get
			{
				return this._ucMagic1;
			}
			set
			{
				this._ucMagic1 = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(9, IsRequired = false, Name="ucMagic2", DataFormat=DataFormat.TwosComplement)]
		public uint ucMagic2
		{
			get
			{
				return this._ucMagic2;
			}
			set
			{
				this._ucMagic2 = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(10, IsRequired = false, Name="ucMagic3", DataFormat=DataFormat.TwosComplement)]
		public uint ucMagic3
		{
			get
			{
				return this._ucMagic3;
			}
			set
			{
				this._ucMagic3 = value;
			}
		}

		/// <summary>
		/// Holds any uint. The largest, 4294967295, takes five varint bytes.
		/// </summary>
		[DefaultValue(0u)]
		[ProtoMember(11, IsRequired = false, Name="nData", DataFormat=DataFormat.TwosComplement)]
		public uint nData
		{
			get
			{
				return this._nData;
			}
			set
			{
				this._nData = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(12, IsRequired = false, Name="dwLocked", DataFormat=DataFormat.TwosComplement)]
		public uint dwLocked
		{
			get
			{
				return this._dwLocked;
			}
			set
			{
				this._dwLocked = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(13, IsRequired = false, Name="dwWarGhostExp", DataFormat=DataFormat.TwosComplement)]
		public uint dwWarGhostExp
		{
			get
			{
				return this._dwWarGhostExp;
			}
			set
			{
				this._dwWarGhostExp = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(14, IsRequired = false, Name="dwGemAtkType", DataFormat=DataFormat.TwosComplement)]
		public uint dwGemAtkType
		{
			get
			{
				return this._dwGemAtkType;
			}
			set
			{
				this._dwGemAtkType = value;
			}
		}

		/// <summary>
		/// Only tag 15 identifies this field on the wire, so the Name string can change without
		/// breaking readers.
		/// </summary>
		[DefaultValue(0u)]
		[ProtoMember(15, IsRequired = false, Name="dwAvailabeTime", DataFormat=DataFormat.TwosComplement)]
		public uint dwAvailabeTime
		{
			get
			{
				return this._dwAvailabeTime;
			}
			set
			{
				this._dwAvailabeTime = value;
			}
		}

		/// <summary>
		/// The four ucEudemonAttack fields use tags 16 to 19. Each nonzero one costs a two-byte key
		/// plus its varint.
		/// </summary>
		[DefaultValue(0u)]
		[ProtoMember(16, IsRequired = false, Name="ucEudemonAttack1", DataFormat=DataFormat.TwosComplement)]
		public uint ucEudemonAttack1
		{
			get
			{
				return this._ucEudemonAttack1;
			}
			set
			{
				this._ucEudemonAttack1 = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(17, IsRequired = false, Name="ucEudemonAttack2", DataFormat=DataFormat.TwosComplement)]
		public uint ucEudemonAttack2
		{
			get
			{
				return this._ucEudemonAttack2;
			}
			set
			{
				this._ucEudemonAttack2 = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(18, IsRequired = false, Name="ucEudemonAttack3", DataFormat=DataFormat.TwosComplement)]
		public uint ucEudemonAttack3
		{
			get
			{
				return this._ucEudemonAttack3;
			}
			set
			{
				this._ucEudemonAttack3 = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(19, IsRequired = false, Name="ucEudemonAttack4", DataFormat=DataFormat.TwosComplement)]
		public uint ucEudemonAttack4
		{
			get
			{
				return this._ucEudemonAttack4;
			}
			set
			{
				this._ucEudemonAttack4 = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(20, IsRequired = false, Name="ucSpecialEffect", DataFormat=DataFormat.TwosComplement)]
		public uint ucSpecialEffect
		{
			get
			{
				return this._ucSpecialEffect;
			}
			set
			{
				this._ucSpecialEffect = value;
			}
		}

		/// <summary>
		/// Any bits may be set; the value is stored and sent as is, with no masking.
		/// </summary>
		[DefaultValue(0u)]
		[ProtoMember(21, IsRequired = false, Name="ucFlag", DataFormat=DataFormat.TwosComplement)]
		public uint ucFlag
		{
			get
			{
				return this._ucFlag;
			}
			set
			{
				this._ucFlag = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(22, IsRequired = false, Name="ucGem3", DataFormat=DataFormat.TwosComplement)]
		public uint ucGem3
		{
			get
			{
				return this._ucGem3;
			}
			set
			{
				this._ucGem3 = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(23, IsRequired = false, Name="dwProgress", DataFormat=DataFormat.TwosComplement)]
		public uint dwProgress
		{
			get
			{
				return this._dwProgress;
			}
			set
			{
				this._dwProgress = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(24, IsRequired = false, Name="nExtraAddi", DataFormat=DataFormat.TwosComplement)]
		public uint nExtraAddi
		{
			get
			{
				return this._nExtraAddi;
			}
			set
			{
				this._nExtraAddi = value;
			}
		}

		/// <summary>
		/// Last of the consecutively tagged numbers; the next tag, 26, is a string.
		/// </summary>
		[DefaultValue(0u)]
		[ProtoMember(25, IsRequired = false, Name="unActiveTime", DataFormat=DataFormat.TwosComplement)]
		public uint unActiveTime
		{
			get
			{
				return this._unActiveTime;
			}
			set
			{
				this._unActiveTime = value;
			}
		}

		/// <summary>
		/// Strings go out as UTF-8, length-delimited fields. An empty string matches the default
		/// and is skipped.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(26, IsRequired = false, Name="szForgeName", DataFormat=DataFormat.Default)]
		public string szForgeName
		{
			get
			{
				return this._szForgeName;
			}
			set
			{
				this._szForgeName = value;
			}
		}

		[DefaultValue("")]
		[ProtoMember(27, IsRequired = false, Name="szName", DataFormat=DataFormat.Default)]
		public string szName
		{
			get
			{
				return this._szName;
			}
			set
			{
				this._szName = value;
			}
		}

		/// <summary>
		/// Tag 28 sits between the name strings. Readers match it by number, so its position in the
		/// class has no effect on decoding.
		/// </summary>
		[DefaultValue(0u)]
		[ProtoMember(28, IsRequired = false, Name="dwData", DataFormat=DataFormat.TwosComplement)]
		public uint dwData
		{
			get
			{
				return this._dwData;
			}
			set
			{
				this._dwData = value;
			}
		}

		/// <summary>
		/// szMan and szWoman, at tags 29 and 30, each take a two-byte key plus a length byte and
		/// the UTF-8 bytes when non-empty. A three-byte string therefore costs six bytes.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(29, IsRequired = false, Name="szMan", DataFormat=DataFormat.Default)]
		public string szMan
		{
			get
			{
				return this._szMan;
			}
			set
			{
				this._szMan = value;
			}
		}

		[DefaultValue("")]
		[ProtoMember(30, IsRequired = false, Name="szWoman", DataFormat=DataFormat.Default)]
		public string szWoman
		{
			get
			{
				return this._szWoman;
			}
			set
			{
				this._szWoman = value;
			}
		}

		/// <summary>
		/// Kept so that tags beyond 30 sent by another peer are stored and re-emitted on
		/// serialization instead of being dropped.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
