/*
 * Lists attribute entries for one item id. Each CppMsgST_ITEMATTRIB in setItemAttrib is written as
 * its own nested message under tag 3. Both numbers default to 0 and are left out of the output
 * while they hold 0.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CppMsg
{
	[Serializable]
	[ProtoContract(Name="CppMsgItemAttrib")]
	public class CppMsgItemAttrib : IExtensible
	{
		private uint _idItem;
		private uint _dwAttributeNum;
		/// <summary>
		/// Created with the object and exposed without a setter, so deserialization appends into
		/// this same list, which is never null.
		/// </summary>
		private readonly List<CppMsgST_ITEMATTRIB> _setItemAttrib = new List<CppMsgST_ITEMATTRIB>();
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="idItem", DataFormat=DataFormat.TwosComplement), DefaultValue(0u)]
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

		/// <summary>
		/// Set by the caller. Nothing here keeps it equal to setItemAttrib.Count.
		/// </summary>
		[DefaultValue(0u)]
		[ProtoMember(2, IsRequired = false, Name="dwAttributeNum", DataFormat=DataFormat.TwosComplement)]
		public uint dwAttributeNum
		{
			get
			{
				return this._dwAttributeNum;
			}
			set
			{
				this._dwAttributeNum = value;
			}
		}

		[ProtoMember(3, Name="setItemAttrib", DataFormat=DataFormat.Default)]
		public List<CppMsgST_ITEMATTRIB> setItemAttrib
		{
			get
			{
				return this._setItemAttrib;
			}
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
