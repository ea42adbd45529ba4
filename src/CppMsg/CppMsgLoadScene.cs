/*
 * Requests a scene by id, with the bWithoutUi flag. Zero and false are the defaults and are not
 * written, so scene 0 with the flag clear serializes to no fields at all.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace CppMsg
{
	[Serializable]
	[ProtoContract(Name="CppMsgLoadScene")]
	public class CppMsgLoadScene : IExtensible
	{
		private int _nSceneId;
		private bool _bWithoutUi;
		private IExtension extensionObject;

		/// <summary>
		/// Plain two's-complement varint rather than zigzag, so a negative id is written as ten
		/// bytes.
		/// </summary>
		[DefaultValue(0)]
		[ProtoMember(1, IsRequired = false, Name="nSceneId", DataFormat=DataFormat.TwosComplement)]
		public int nSceneId
		{
			get
			{
				return this._nSceneId;
			}
			set
			{
				this._nSceneId = value;
			}
		}

		[ProtoMember(2, IsRequired = false, Name="bWithoutUi", DataFormat=DataFormat.Default), DefaultValue(false)]
		public bool bWithoutUi
		{
			get
			{
				return this._bWithoutUi;
			}
			set
			{
				this._bWithoutUi = value;
			}
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
