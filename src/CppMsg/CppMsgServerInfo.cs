/*
 * Carries an action type together with a server clock value and a time zone value. All three are
 * optional and skipped when 0. The two time fields are signed ints in plain varint form, so a
 * negative zone such as -8 is written as ten bytes rather than one.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace CppMsg
{
	[Serializable]
	[ProtoContract(Name="CppMsgServerInfo")]
	public class CppMsgServerInfo : IExtensible
	{
		private uint _unActionType;
		private int _dwServerSystemTime;
		private int _dwServerTimeZone;
		private IExtension extensionObject;

		[DefaultValue(0u)]
		[ProtoMember(1, IsRequired = false, Name="unActionType", DataFormat=DataFormat.TwosComplement)]
		public uint unActionType
		{
			get
			{
				return this._unActionType;
			}
			set
			{
				this._unActionType = value;
			}
		}

		/// <summary>
		/// Only the raw number is carried; no conversion to a date happens in this class.
		/// </summary>
		[DefaultValue(0)]
		[ProtoMember(2, IsRequired = false, Name="dwServerSystemTime", DataFormat=DataFormat.TwosComplement)]
		public int dwServerSystemTime
		{
			get
			{
				return this._dwServerSystemTime;
			}
			set
			{
				this._dwServerSystemTime = value;
			}
		}

		[ProtoMember(3, IsRequired = false, Name="dwServerTimeZone", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int dwServerTimeZone
		{
			get
			{
				return this._dwServerTimeZone;
			}
			set
			{
				this._dwServerTimeZone = value;
			}
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
