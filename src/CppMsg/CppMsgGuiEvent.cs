/*
 * Carries one GUI event as a protobuf message: a control id and an event type, both marked
 * required, plus a repeated list of strings under tag 3. Unknown tags met while reading are kept
 * in the extension object, so they are written back out when the message is serialized again.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace CppMsg
{
	[Serializable]
	[ProtoContract(Name="CppMsgGuiEvent")]
	public class CppMsgGuiEvent : IExtensible
	{
		private int _nCtrlId;
		private int _nEventType;
		private readonly List<string> _infos = new List<string>();
		private IExtension extensionObject;

		/// <summary>
		/// Required, so it is written even when 0. The plain two's-complement varint format means a
		/// negative value such as -1 takes ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name="nCtrlId", DataFormat=DataFormat.TwosComplement)]
		public int nCtrlId
		{
			get
			{
				return this._nCtrlId;
			}
			set
			{
				this._nCtrlId = value;
			}
		}

		[ProtoMember(2, IsRequired = true, Name="nEventType", DataFormat=DataFormat.TwosComplement)]
		public int nEventType
		{
			get
			{
				return this._nEventType;
			}
			set
			{
				this._nEventType = value;
			}
		}

		[ProtoMember(3, Name="infos", DataFormat=DataFormat.Default)]
		public List<string> infos
		{
			get
			{
				return this._infos;
			}
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
