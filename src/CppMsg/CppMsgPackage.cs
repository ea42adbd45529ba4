/*
 * Describes one package operation by an id and seven more unsigned numbers, plus the item records
 * it holds, each a nested CppMsgST_MsgPackageItemInfo under tag 9. Every scalar is optional with
 * default 0, so only nonzero values reach the wire, and a reader leaves absent ones at 0. Unknown
 * tags are held by the extension object and written back out on re-serialization.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CppMsg
{
	[Serializable]
	[ProtoContract(Name="CppMsgPackage")]
	public class CppMsgPackage : IExtensible
	{
		private uint _id;
		private uint _ucAction;
		private uint _ucType;
		private uint _dwData;
		private uint _idPlayer;
		private uint _iPageIndex;
		/// <summary>
		/// Not tied to setItemInfo.Count by this class. A sender that fills both must keep them
		/// consistent itself.
		/// </summary>
		private uint _usItemAmount;
		private uint _idItem;
		/// <summary>
		/// Readonly and exposed without a setter, so deserializing appends to this list. Reading
		/// into an instance that already has entries adds to them instead of replacing them.
		/// </summary>
		private readonly List<CppMsgST_MsgPackageItemInfo> _setItemInfo = new List<CppMsgST_MsgPackageItemInfo>();
		private IExtension extensionObject;

		[DefaultValue(0u)]
		[ProtoMember(1, IsRequired = false, Name="id", DataFormat=DataFormat.TwosComplement)]
		public uint id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(2, IsRequired = false, Name="ucAction", DataFormat=DataFormat.TwosComplement)]
		public uint ucAction
		{
			get
			{
				return this._ucAction;
			}
			set
			{
				this._ucAction = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(3, IsRequired = false, Name="ucType", DataFormat=DataFormat.TwosComplement)]
		public uint ucType
		{
			get
			{
				return this._ucType;
			}
			set
			{
				this._ucType = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(4, IsRequired = false, Name="dwData", DataFormat=DataFormat.TwosComplement)]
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

		[ProtoMember(5, IsRequired = false, Name="idPlayer", DataFormat=DataFormat.TwosComplement)]
		[DefaultValue(0u)]
		public uint idPlayer
		{
			get
			{
				return this._idPlayer;
			}
			set
			{
				this._idPlayer = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(6, IsRequired = false, Name="iPageIndex", DataFormat=DataFormat.TwosComplement)]
		public uint iPageIndex
		{
			get
			{
				return this._iPageIndex;
			}
			set
			{
				this._iPageIndex = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(7, IsRequired = false, Name="usItemAmount", DataFormat=DataFormat.TwosComplement)]
		public uint usItemAmount
		{
			get
			{
				return this._usItemAmount;
			}
			set
			{
				this._usItemAmount = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(8, IsRequired = false, Name="idItem", DataFormat=DataFormat.TwosComplement)]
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

		[ProtoMember(9, Name="setItemInfo", DataFormat=DataFormat.Default)]
		public List<CppMsgST_MsgPackageItemInfo> setItemInfo
		{
			get
			{
				return this._setItemInfo;
			}
		}

		/// <summary>
		/// Returns the stored extension and creates it on first use only when createIfMissing is
		/// true. If it is false and no unknown fields were stored, the result is null.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
