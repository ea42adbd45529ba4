/*
 * Carries a kick-off notice with a 64-bit timestamp and a device name. Either one is dropped from
 * the serialized bytes while it equals its default of 0 or an empty string. A reader that finds it
 * absent keeps those same initial values.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace CppMsg
{
	[Serializable]
	[ProtoContract(Name="CppMsgKickOff")]
	public class CppMsgKickOff : IExtensible
	{
		private long _timestamp;
		private string _devicename = "";
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="timestamp", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public long timestamp
		{
			get
			{
				return this._timestamp;
			}
			set
			{
				this._timestamp = value;
			}
		}

		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name="devicename", DataFormat=DataFormat.Default)]
		public string devicename
		{
			get
			{
				return this._devicename;
			}
			set
			{
				this._devicename = value;
			}
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
