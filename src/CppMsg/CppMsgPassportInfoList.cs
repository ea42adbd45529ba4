/*
 * Wraps a repeated list of CppMsgPassportInfo under tag 1, one nested message per entry. An empty
 * list writes nothing. The list is created with the instance and has no setter, so infos is never
 * null.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace CppMsg
{
	[Serializable]
	[ProtoContract(Name="CppMsgPassportInfoList")]
	public class CppMsgPassportInfoList : IExtensible
	{
		private readonly List<CppMsgPassportInfo> _infos = new List<CppMsgPassportInfo>();
		private IExtension extensionObject;

		[ProtoMember(1, Name="infos", DataFormat=DataFormat.Default)]
		public List<CppMsgPassportInfo> infos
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
