/*
 * Pairs two unsigned account ids, idAccount and idAuthoAccount. Both are optional and left out
 * while they are 0, so a default instance serializes to an empty message apart from any retained
 * unknown fields.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace CppMsg
{
	[Serializable]
	[ProtoContract(Name="CppMsgRoleSelect")]
	public class CppMsgRoleSelect : IExtensible
	{
		private uint _idAccount;
		private uint _idAuthoAccount;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="idAccount", DataFormat=DataFormat.TwosComplement), DefaultValue(0u)]
		public uint idAccount
		{
			get
			{
				return this._idAccount;
			}
			set
			{
				this._idAccount = value;
			}
		}

		[ProtoMember(2, IsRequired = false, Name="idAuthoAccount", DataFormat=DataFormat.TwosComplement), DefaultValue(0u)]
		public uint idAuthoAccount
		{
			get
			{
				return this._idAuthoAccount;
			}
			set
			{
				this._idAuthoAccount = value;
			}
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
