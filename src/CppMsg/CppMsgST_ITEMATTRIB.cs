/*
 * One attribute entry, a type number and its data, nested inside CppMsgItemAttrib.setItemAttrib.
 * Both are optional unsigned varints that are skipped when zero. An entry with type 0 and data 0
 * is still written as an empty nested message, so it still counts as one list element when read
 * back.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace CppMsg
{
	[Serializable]
	[ProtoContract(Name="CppMsgST_ITEMATTRIB")]
	public class CppMsgST_ITEMATTRIB : IExtensible
	{
		private uint _ucAttributeType;
		private uint _dwAttributeData;
		private IExtension extensionObject;

		[DefaultValue(0u)]
		[ProtoMember(1, IsRequired = false, Name="ucAttributeType", DataFormat=DataFormat.TwosComplement)]
		public uint ucAttributeType
		{
			get
			{
				return this._ucAttributeType;
			}
			set
			{
				this._ucAttributeType = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(2, IsRequired = false, Name="dwAttributeData", DataFormat=DataFormat.TwosComplement)]
		public uint dwAttributeData
		{
			get
			{
				return this._dwAttributeData;
			}
			set
			{
				this._dwAttributeData = value;
			}
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
