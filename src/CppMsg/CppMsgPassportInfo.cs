/*
 * Describes one passport: its name, a validity state and three flags. All five fields are
 * optional, and each is dropped from the output while it holds its default of empty, NORMAL or
 * false.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace CppMsg
{
	[Serializable]
	[ProtoContract(Name="CppMsgPassportInfo")]
	public class CppMsgPassportInfo : IExtensible
	{
		/// <summary>
		/// The ProtoEnum values match the C# values 0 and 1, which are the integers written for
		/// state.
		/// </summary>
		[ProtoContract(Name="PassportState")]
		public enum PassportState
		{
			[ProtoEnum(Name="NORMAL", Value=0)]
			NORMAL,
			[ProtoEnum(Name="UNVALID", Value=1)]
			UNVALID
		}

		private string _passportName = "";
		/// <summary>
		/// Starts as NORMAL, the zero value, which matches the DefaultValue on state. A reader that
		/// finds no state field therefore sees NORMAL.
		/// </summary>
		private CppMsgPassportInfo.PassportState _state;
		private bool _bIsCurrPassport;
		private bool _bHadSecurityKey;
		private bool _bGameLock;
		private IExtension extensionObject;

		[DefaultValue("")]
		[ProtoMember(1, IsRequired = false, Name="passportName", DataFormat=DataFormat.Default)]
		public string passportName
		{
			get
			{
				return this._passportName;
			}
			set
			{
				this._passportName = value;
			}
		}

		[DefaultValue(CppMsgPassportInfo.PassportState.NORMAL)]
		[ProtoMember(2, IsRequired = false, Name="state", DataFormat=DataFormat.TwosComplement)]
		public CppMsgPassportInfo.PassportState state
		{
			get
			{
				return this._state;
			}
			set
			{
				this._state = value;
			}
		}

		/// <summary>
		/// The three flags are varints: true is written as 1, and false is left out.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name="bIsCurrPassport", DataFormat=DataFormat.Default), DefaultValue(false)]
		public bool bIsCurrPassport
		{
			get
			{
				return this._bIsCurrPassport;
			}
			set
			{
				this._bIsCurrPassport = value;
			}
		}

		[ProtoMember(4, IsRequired = false, Name="bHadSecurityKey", DataFormat=DataFormat.Default), DefaultValue(false)]
		public bool bHadSecurityKey
		{
			get
			{
				return this._bHadSecurityKey;
			}
			set
			{
				this._bHadSecurityKey = value;
			}
		}

		[DefaultValue(false)]
		[ProtoMember(5, IsRequired = false, Name="bGameLock", DataFormat=DataFormat.Default)]
		public bool bGameLock
		{
			get
			{
				return this._bGameLock;
			}
			set
			{
				this._bGameLock = value;
			}
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
