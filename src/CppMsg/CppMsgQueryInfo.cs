/*
 * Carries a query toward a target id with three unsigned numbers and a repeated list of byte
 * arrays. The numbers are optional with default 0 and are skipped on write while they are zero.
 * Each byte array in szBuf goes out as its own length-delimited entry under tag 5, in list order.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CppMsg
{
	[Serializable]
	[ProtoContract(Name="CppMsgQueryInfo")]
	public class CppMsgQueryInfo : IExtensible
	{
		private uint _idTarget;
		private uint _dwData;
		private uint _ucAction;
		private uint _usQueryType;
		/// <summary>
		/// Exists from construction and has no setter, so readers append arrays to this same list.
		/// </summary>
		private readonly List<byte[]> _szBuf = new List<byte[]>();
		private IExtension extensionObject;

		/// <summary>
		/// A uint in TwosComplement format is an ordinary unsigned varint: values up to 127 take
		/// one byte, and 300 takes two.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="idTarget", DataFormat=DataFormat.TwosComplement), DefaultValue(0u)]
		public uint idTarget
		{
			get
			{
				return this._idTarget;
			}
			set
			{
				this._idTarget = value;
			}
		}

		[DefaultValue(0u)]
		[ProtoMember(2, IsRequired = false, Name="dwData", DataFormat=DataFormat.TwosComplement)]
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

		[ProtoMember(3, IsRequired = false, Name="ucAction", DataFormat=DataFormat.TwosComplement), DefaultValue(0u)]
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
		[ProtoMember(4, IsRequired = false, Name="usQueryType", DataFormat=DataFormat.TwosComplement)]
		public uint usQueryType
		{
			get
			{
				return this._usQueryType;
			}
			set
			{
				this._usQueryType = value;
			}
		}

		[ProtoMember(5, Name="szBuf", DataFormat=DataFormat.Default)]
		public List<byte[]> szBuf
		{
			get
			{
				return this._szBuf;
			}
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
