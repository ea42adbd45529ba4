/*
 * Maps 128 message, configuration and code types to fixed integer keys, and turns a key back into
 * a call to the Read overload for that type. The static constructor fills knownTypes with
 * type-to-key pairs numbered 0 through 127. The Deserialize override switches on the same numbers,
 * casts the incoming object to the matching type and passes it, with the ProtoReader, to Read.
 * Types whose cases go through the small underscore helpers get a default(...) value when the
 * incoming object is null, instead of a direct cast. The two tables are written out separately, so
 * a type's key has to be kept equal in both by hand.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
using CppMsg;
using DataConfig;
using NetMsg;

public sealed partial class AOTDataConfig : TypeModel
{
	/// <summary>
	/// Overrides the TypeModel hook that picks a Read overload by integer key and returns that
	/// overload's result boxed as object. The value argument is handed on as the starting instance
	/// and may be null. In the inline cases a null reference passes through the cast unchanged, so
	/// Read receives null. Keys 0 through 127 each have exactly one case, which matches the 128
	/// entries knownTypes receives in the static constructor.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoReader source)
	{
		// Each case label must equal the integer knownTypes stores for the type that case casts
		// to; for example CppMsgPassportInfo is added with 29 and read under case 29. If one table
		// is renumbered without the other, a non-null value reaches a cast to the wrong type and
		// throws InvalidCastException before any reading starts.
		switch(key)
		{
			// A key with no registered type, such as -1 or 128, produces null rather than an
			// exception, so the caller has to handle a null result.
			default:
				return null;
			// Inline cases cast value directly. A null reference stays null through a cast to a
			// class type, and an object of an unrelated type throws InvalidCastException at this
			// point.
			case 0:
				return Read((global::CppMsg.CppMsgBattleLevAttrib)value, source);
			case 1:
				return Read((global::CppMsg.CppMsgBattleLevList_t)value, source);
			case 2:
				return Read((global::CppMsg.CppMsgBattleLevListEx_t)value, source);
			case 3:
				return Read((global::CppMsg.CppMsgConnect)value, source);
			case 4:
				return Read((global::CppMsg.CppMsgContactPerson)value, source);
			case 5:
				return Read((global::CppMsg.CppMsgContactPersonInfo)value, source);
			case 6:
				return Read((global::CppMsg.CppMsgDataArray)value, source);
			case 7:
				return Read((global::CppMsg.CppMsgEudemonAttrib)value, source);
			case 8:
				return Read((global::CppMsg.CppMsgEudInfo_ST)value, source);
			case 9:
				return Read((global::CppMsg.CppMsgEudPackage)value, source);
			case 10:
				return Read((global::CppMsg.CppMsgFriend)value, source);
			case 11:
				return Read((global::CppMsg.CppMsgFriendInfo)value, source);
			case 12:
				return Read((global::CppMsg.CppMsgGuiEvent)value, source);
			case 13:
				return Read((global::CppMsg.CppMsgIntInfo)value, source);
			case 14:
				return Read((global::CppMsg.CppMsgItem)value, source);
			case 15:
				return Read((global::CppMsg.CppMsgItemAttrib)value, source);
			case 16:
				return Read((global::CppMsg.CppMsgItemInfo)value, source);
			case 17:
				return Read((global::CppMsg.CppMsgKeyBytesPair)value, source);
			case 18:
				return Read((global::CppMsg.CppMsgKeyValuePair)value, source);
			case 19:
				return Read((global::CppMsg.CppMsgKeyValuePairInfos)value, source);
			case 20:
				return Read((global::CppMsg.CppMsgKickOff)value, source);
			case 21:
				return Read((global::CppMsg.CppMsgLoadScene)value, source);
			case 22:
				return Read((global::CppMsg.CppMsgMessageList)value, source);
			case 23:
				return Read((global::CppMsg.CppMsgMessageList_Message_t)value, source);
			case 24:
				return Read((global::CppMsg.CppMsgMsgAction)value, source);
			case 25:
				return Read((global::CppMsg.CppMsgName)value, source);
			case 26:
				return Read((global::CppMsg.CppMsgPackage)value, source);
			case 27:
				return Read((global::CppMsg.CppMsgPartner)value, source);
			case 28:
				return Read((global::CppMsg.CppMsgPartnerInfo_t)value, source);
			case 29:
				return Read((global::CppMsg.CppMsgPassportInfo)value, source);
			// Key 30 and the other helper-routed keys avoid the inline cast because, if the target
			// is a value type such as an enum, casting a null object to it throws
			// NullReferenceException when unboxing.
			case 30:
				return _30(value, source);
			case 31:
				return Read((global::CppMsg.CppMsgPassportInfoList)value, source);
			case 32:
				return Read((global::CppMsg.CppMsgQueryBuiFriend)value, source);
			case 33:
				return Read((global::CppMsg.CppMsgQueryInfo)value, source);
			case 34:
				return Read((global::CppMsg.CppMsgResumePlayer)value, source);
			case 35:
				return Read((global::CppMsg.CppMsgRoleSelect)value, source);
			case 36:
				return Read((global::CppMsg.CppMsgSchoolMember)value, source);
			case 37:
				return Read((global::CppMsg.CppMsgServerInfo)value, source);
			case 38:
				return Read((global::CppMsg.CppMsgST_EudemonAttribInfo)value, source);
			case 39:
				return Read((global::CppMsg.CppMsgST_ITEMATTRIB)value, source);
			case 40:
				return Read((global::CppMsg.CppMsgST_MEMBERINFO)value, source);
			case 41:
				return Read((global::CppMsg.CppMsgST_MsgPackageItemInfo)value, source);
			case 42:
				return Read((global::CppMsg.CppMsgST_SYNPROFFERATTRIB)value, source);
			case 43:
				return Read((global::CppMsg.CppMsgST_UserAttribStruct)value, source);
			case 44:
				return Read((global::CppMsg.CppMsgStrInfo)value, source);
			case 45:
				return Read((global::CppMsg.CppMsgSyndicate)value, source);
			case 46:
				return Read((global::CppMsg.CppMsgSyndicateAttributeInfo)value, source);
			case 47:
				return Read((global::CppMsg.CppMsgSynMemberInfo)value, source);
			case 48:
				return Read((global::CppMsg.CppMsgSynProfferAttrib)value, source);
			case 49:
				return Read((global::CppMsg.CppMsgTalk)value, source);
			case 50:
				return Read((global::CppMsg.CppMsgUserAttrib)value, source);
			case 51:
				return Read((global::CppMsg.CppMsgUserInfo)value, source);
			// Keys 52 to 71 cover the DataConfig types in pairs: each single type is followed by
			// its Array type, for example Audio at 52 and AudioArray at 53.
			case 52:
				return Read((global::DataConfig.Audio)value, source);
			case 53:
				return Read((global::DataConfig.AudioArray)value, source);
			case 54:
				return Read((global::DataConfig.CommonConfig)value, source);
			case 55:
				return Read((global::DataConfig.CommonConfigArray)value, source);
			case 56:
				return Read((global::DataConfig.GameMainCharacterPositionConfig)value, source);
			case 57:
				return Read((global::DataConfig.GameMainCharacterPositionConfigArray)value, source);
			case 58:
				return Read((global::DataConfig.Item)value, source);
			case 59:
				return Read((global::DataConfig.ItemArray)value, source);
			case 60:
				return Read((global::DataConfig.ItemType)value, source);
			case 61:
				return Read((global::DataConfig.ItemTypeArray)value, source);
			case 62:
				return Read((global::DataConfig.ProfessionalName)value, source);
			case 63:
				return Read((global::DataConfig.ProfessionalNameArray)value, source);
			case 64:
				return Read((global::DataConfig.SafetyCheckItemDef)value, source);
			case 65:
				return Read((global::DataConfig.SafetyCheckItemDefArray)value, source);
			case 66:
				return Read((global::DataConfig.Scene)value, source);
			case 67:
				return Read((global::DataConfig.SceneArray)value, source);
			case 68:
				return Read((global::DataConfig.StrDef)value, source);
			case 69:
				return Read((global::DataConfig.StrDefArray)value, source);
			case 70:
				return Read((global::DataConfig.SynRankDef)value, source);
			case 71:
				return Read((global::DataConfig.SynRankDefArray)value, source);
			// NetMsg types begin at 72 and run to 127. Within this range, a type nested in a
			// message takes the key immediately after that message.
			case 72:
				return Read((global::NetMsg.ErrorMsg)value, source);
			// ErrorMsg.ErrCode takes 73, directly after ErrorMsg at 72, and is read through _73 so
			// that a null value becomes default(ErrCode).
			case 73:
				return _73(value, source);
			case 74:
				return Read((global::NetMsg.IntegralConsigneeReal)value, source);
			case 75:
				return Read((global::NetMsg.IntegralConsigneeVirtual)value, source);
			case 76:
				return Read((global::NetMsg.IntegralShopItem)value, source);
			case 77:
				return Read((global::NetMsg.LoginRecord)value, source);
			case 78:
				return Read((global::NetMsg.MsgAddIntegralConsigneeRealC2S)value, source);
			case 79:
				return Read((global::NetMsg.MsgAddIntegralConsigneeRealS2C)value, source);
			case 80:
				return _80(value, source);
			case 81:
				return Read((global::NetMsg.MsgAddIntegralConsigneeVirtualC2S)value, source);
			case 82:
				return Read((global::NetMsg.MsgAddIntegralConsigneeVirtualS2C)value, source);
			case 83:
				return _83(value, source);
			case 84:
				return Read((global::NetMsg.MsgClearLogonLockC2S)value, source);
			case 85:
				return Read((global::NetMsg.MsgClearLogonLockS2C)value, source);
			case 86:
				return _86(value, source);
			case 87:
				return Read((global::NetMsg.MsgDialogBox)value, source);
			case 88:
				return _88(value, source);
			case 89:
				return _89(value, source);
			case 90:
				return Read((global::NetMsg.MsgExchangeIntegralItemC2S)value, source);
			case 91:
				return Read((global::NetMsg.MsgExchangeIntegralItemS2C)value, source);
			case 92:
				return _92(value, source);
			case 93:
				return Read((global::NetMsg.MsgIntegralChange)value, source);
			case 94:
				return Read((global::NetMsg.MsgLockGameC2S)value, source);
			case 95:
				return Read((global::NetMsg.MsgLockGameS2C)value, source);
			case 96:
				return _96(value, source);
			case 97:
				return Read((global::NetMsg.MsgModifyIntegralConsigneeRealC2S)value, source);
			case 98:
				return Read((global::NetMsg.MsgModifyIntegralConsigneeRealS2C)value, source);
			case 99:
				return _99(value, source);
			case 100:
				return Read((global::NetMsg.MsgModifyIntegralConsigneeVirtualC2S)value, source);
			case 101:
				return Read((global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C)value, source);
			case 102:
				return _102(value, source);
			case 103:
				return Read((global::NetMsg.MsgPassportExamC2S)value, source);
			case 104:
				return Read((global::NetMsg.MsgPassportExamS2C)value, source);
			case 105:
				return _105(value, source);
			case 106:
				return Read((global::NetMsg.MsgQueryIntegralConsigneeReal)value, source);
			case 107:
				return Read((global::NetMsg.MsgQueryIntegralConsigneeVirtual)value, source);
			case 108:
				return Read((global::NetMsg.MsgQueryIntegralShopItemC2S)value, source);
			case 109:
				return Read((global::NetMsg.MsgQueryIntegralShopItemS2C)value, source);
			case 110:
				return Read((global::NetMsg.MsgQueryLockStatusC2S)value, source);
			case 111:
				return Read((global::NetMsg.MsgQueryLockStatusS2C)value, source);
			case 112:
				return _112(value, source);
			case 113:
				return Read((global::NetMsg.MsgQueryLoginRecordC2S)value, source);
			case 114:
				return Read((global::NetMsg.MsgQueryLoginRecordS2C)value, source);
			case 115:
				return Read((global::NetMsg.MsgQueryRoleInfoC2S)value, source);
			case 116:
				return Read((global::NetMsg.MsgQueryRoleInfoS2C)value, source);
			case 117:
				return Read((global::NetMsg.MsgSecureNotifyS2C)value, source);
			case 118:
				return Read((global::NetMsg.MsgSetLogonLockC2S)value, source);
			case 119:
				return Read((global::NetMsg.MsgSetLogonLockS2C)value, source);
			case 120:
				return _120(value, source);
			case 121:
				return Read((global::NetMsg.MsgSynDeviceInfo)value, source);
			case 122:
				return Read((global::NetMsg.MsgTotalIntegral)value, source);
			case 123:
				return Read((global::NetMsg.MsgUnlockGameC2S)value, source);
			case 124:
				return Read((global::NetMsg.MsgUnlockGameS2C)value, source);
			case 125:
				return _125(value, source);
			case 126:
				return _126(value, source);
			// 127 is the highest key. Adding a type means adding a case 128 here and a matching
			// knownTypes entry in the static constructor.
			case 127:
				return Read((global::NetMsg.SecureNotifyInfo)value, source);
		}
	}


	/// <summary>
	/// Chooses between two calls to the same Read overload. When value is non-null, it is cast to
	/// PassportState and read from there. When value is null, default(PassportState) is passed
	/// instead. For an enum that default is the value 0. So _30(null, source) starts from 0, while
	/// _30(boxedState, source) starts from the state passed in.
	/// </summary>
	internal static object _30(object value, ProtoReader source)
	{
		// Only the null test decides the branch. A non-null value still goes through the cast, so
		// an object of an unrelated type throws InvalidCastException here, just as it would in an
		// inline case.
		if (value != null)
		{
			return Read((global::CppMsg.CppMsgPassportInfo.PassportState)value, source);
		}
		// Without this branch, a null value for a value type would throw during unboxing instead
		// of being read.
		return Read(default(global::CppMsg.CppMsgPassportInfo.PassportState), source);
	}
	/// <summary>
	/// Same null-to-default handling as _30, for ErrorMsg.ErrCode under key 73.
	/// </summary>
	internal static object _73(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((global::NetMsg.ErrorMsg.ErrCode)value, source);
		}
		return Read(default(global::NetMsg.ErrorMsg.ErrCode), source);
	}
	/// <summary>
	/// Handles key 80, MsgAddIntegralConsigneeRealS2C.returnCode; a null value becomes
	/// default(returnCode), for an enum the value 0.
	/// </summary>
	internal static object _80(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)value, source);
		}
		return Read(default(global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode), source);
	}
	/// <summary>
	/// Handles key 83, the returnCode nested in MsgAddIntegralConsigneeVirtualS2C. This is a
	/// different type from the returnCode at key 80 even though the names match, so each one needs
	/// its own helper and its own key.
	/// </summary>
	internal static object _83(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)value, source);
		}
		return Read(default(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode), source);
	}
	/// <summary>
	/// Handles key 86, MsgClearLogonLockS2C.ErrCode, using the same null-to-default rule.
	/// </summary>
	internal static object _86(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((global::NetMsg.MsgClearLogonLockS2C.ErrCode)value, source);
		}
		return Read(default(global::NetMsg.MsgClearLogonLockS2C.ErrCode), source);
	}
	/// <summary>
	/// Handles key 88, MsgDialogBox.DialogType. It is one of two types nested in MsgDialogBox,
	/// which is why 88 and 89 both follow MsgDialogBox at 87.
	/// </summary>
	internal static object _88(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((global::NetMsg.MsgDialogBox.DialogType)value, source);
		}
		return Read(default(global::NetMsg.MsgDialogBox.DialogType), source);
	}
	/// <summary>
	/// Handles key 89, MsgDialogBox.OptType, the second nested type of MsgDialogBox. Its null value
	/// becomes default(OptType).
	/// </summary>
	internal static object _89(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((global::NetMsg.MsgDialogBox.OptType)value, source);
		}
		return Read(default(global::NetMsg.MsgDialogBox.OptType), source);
	}
	/// <summary>
	/// Handles key 92, MsgExchangeIntegralItemS2C.returnCode, using the same two-branch pattern.
	/// </summary>
	internal static object _92(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((global::NetMsg.MsgExchangeIntegralItemS2C.returnCode)value, source);
		}
		return Read(default(global::NetMsg.MsgExchangeIntegralItemS2C.returnCode), source);
	}
	/// <summary>
	/// Handles key 96, MsgLockGameS2C.ReturnCode. The capital R in ReturnCode is a different name
	/// from returnCode in the consignee messages and must be spelled exactly as shown.
	/// </summary>
	internal static object _96(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((global::NetMsg.MsgLockGameS2C.ReturnCode)value, source);
		}
		return Read(default(global::NetMsg.MsgLockGameS2C.ReturnCode), source);
	}
	/// <summary>
	/// Handles key 99, MsgModifyIntegralConsigneeRealS2C.returnCode.
	/// </summary>
	internal static object _99(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode)value, source);
		}
		return Read(default(global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode), source);
	}
	/// <summary>
	/// Handles key 102, MsgModifyIntegralConsigneeVirtualS2C.returnCode.
	/// </summary>
	internal static object _102(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode)value, source);
		}
		return Read(default(global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode), source);
	}
	/// <summary>
	/// Handles key 105, MsgPassportExamS2C.ErrCode, which directly follows its message at 104.
	/// </summary>
	internal static object _105(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((global::NetMsg.MsgPassportExamS2C.ErrCode)value, source);
		}
		return Read(default(global::NetMsg.MsgPassportExamS2C.ErrCode), source);
	}
	/// <summary>
	/// Handles key 112, MsgQueryLockStatusS2C.LockStatus; a null value reads from
	/// default(LockStatus).
	/// </summary>
	internal static object _112(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((global::NetMsg.MsgQueryLockStatusS2C.LockStatus)value, source);
		}
		return Read(default(global::NetMsg.MsgQueryLockStatusS2C.LockStatus), source);
	}
	/// <summary>
	/// Handles key 120, MsgSetLogonLockS2C.ErrCode, using the same null-to-default rule.
	/// </summary>
	internal static object _120(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((global::NetMsg.MsgSetLogonLockS2C.ErrCode)value, source);
		}
		return Read(default(global::NetMsg.MsgSetLogonLockS2C.ErrCode), source);
	}
	/// <summary>
	/// Handles key 125, MsgUnlockGameS2C.ReturnCode, which directly follows MsgUnlockGameS2C at
	/// 124.
	/// </summary>
	internal static object _125(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((global::NetMsg.MsgUnlockGameS2C.ReturnCode)value, source);
		}
		return Read(default(global::NetMsg.MsgUnlockGameS2C.ReturnCode), source);
	}
	/// <summary>
	/// Handles key 126, RecordType. It is declared directly in NetMsg rather than nested in a
	/// message, yet it uses the same helper pattern, so a null value becomes default(RecordType).
	/// </summary>
	internal static object _126(object value, ProtoReader source)
	{
		if (value != null)
		{
			return Read((global::NetMsg.RecordType)value, source);
		}
		return Read(default(global::NetMsg.RecordType), source);
	}

	/// <summary>
	/// Runs once, before AOTDataConfig is first used, and is the only place shown that fills
	/// knownTypes. If a type were added twice, Dictionary.Add would throw ArgumentException. That
	/// exception would surface as a TypeInitializationException on first access, making the whole
	/// class unusable.
	/// </summary>
	static AOTDataConfig()
	{
		// An initial capacity of 128 equals the number of Add calls below (keys 0 to 127), so the
		// dictionary does not need to resize while it is filled.
		knownTypes = new Dictionary<Type, int>(128);
		// Keys are assigned in sequence by namespace: CppMsg types take 0 to 51, DataConfig types
		// take 52 to 71, and NetMsg types take 72 to 127. Each key is the case label Deserialize
		// uses for the same type.
		knownTypes.Add(typeof(global::CppMsg.CppMsgBattleLevAttrib), 0);
		knownTypes.Add(typeof(global::CppMsg.CppMsgBattleLevList_t), 1);
		knownTypes.Add(typeof(global::CppMsg.CppMsgBattleLevListEx_t), 2);
		knownTypes.Add(typeof(global::CppMsg.CppMsgConnect), 3);
		knownTypes.Add(typeof(global::CppMsg.CppMsgContactPerson), 4);
		knownTypes.Add(typeof(global::CppMsg.CppMsgContactPersonInfo), 5);
		knownTypes.Add(typeof(global::CppMsg.CppMsgDataArray), 6);
		knownTypes.Add(typeof(global::CppMsg.CppMsgEudemonAttrib), 7);
		knownTypes.Add(typeof(global::CppMsg.CppMsgEudInfo_ST), 8);
		knownTypes.Add(typeof(global::CppMsg.CppMsgEudPackage), 9);
		knownTypes.Add(typeof(global::CppMsg.CppMsgFriend), 10);
		knownTypes.Add(typeof(global::CppMsg.CppMsgFriendInfo), 11);
		knownTypes.Add(typeof(global::CppMsg.CppMsgGuiEvent), 12);
		knownTypes.Add(typeof(global::CppMsg.CppMsgIntInfo), 13);
		knownTypes.Add(typeof(global::CppMsg.CppMsgItem), 14);
		knownTypes.Add(typeof(global::CppMsg.CppMsgItemAttrib), 15);
		knownTypes.Add(typeof(global::CppMsg.CppMsgItemInfo), 16);
		knownTypes.Add(typeof(global::CppMsg.CppMsgKeyBytesPair), 17);
		knownTypes.Add(typeof(global::CppMsg.CppMsgKeyValuePair), 18);
		knownTypes.Add(typeof(global::CppMsg.CppMsgKeyValuePairInfos), 19);
		knownTypes.Add(typeof(global::CppMsg.CppMsgKickOff), 20);
		knownTypes.Add(typeof(global::CppMsg.CppMsgLoadScene), 21);
		knownTypes.Add(typeof(global::CppMsg.CppMsgMessageList), 22);
		knownTypes.Add(typeof(global::CppMsg.CppMsgMessageList_Message_t), 23);
		knownTypes.Add(typeof(global::CppMsg.CppMsgMsgAction), 24);
		knownTypes.Add(typeof(global::CppMsg.CppMsgName), 25);
		knownTypes.Add(typeof(global::CppMsg.CppMsgPackage), 26);
		knownTypes.Add(typeof(global::CppMsg.CppMsgPartner), 27);
		knownTypes.Add(typeof(global::CppMsg.CppMsgPartnerInfo_t), 28);
		knownTypes.Add(typeof(global::CppMsg.CppMsgPassportInfo), 29);
		// A nested type takes the key right after its containing message: PassportState is 30
		// because CppMsgPassportInfo is 29. Deserialize routes 30 through _30, not through an
		// inline cast.
		knownTypes.Add(typeof(global::CppMsg.CppMsgPassportInfo.PassportState), 30);
		knownTypes.Add(typeof(global::CppMsg.CppMsgPassportInfoList), 31);
		knownTypes.Add(typeof(global::CppMsg.CppMsgQueryBuiFriend), 32);
		knownTypes.Add(typeof(global::CppMsg.CppMsgQueryInfo), 33);
		knownTypes.Add(typeof(global::CppMsg.CppMsgResumePlayer), 34);
		knownTypes.Add(typeof(global::CppMsg.CppMsgRoleSelect), 35);
		knownTypes.Add(typeof(global::CppMsg.CppMsgSchoolMember), 36);
		knownTypes.Add(typeof(global::CppMsg.CppMsgServerInfo), 37);
		knownTypes.Add(typeof(global::CppMsg.CppMsgST_EudemonAttribInfo), 38);
		knownTypes.Add(typeof(global::CppMsg.CppMsgST_ITEMATTRIB), 39);
		knownTypes.Add(typeof(global::CppMsg.CppMsgST_MEMBERINFO), 40);
		knownTypes.Add(typeof(global::CppMsg.CppMsgST_MsgPackageItemInfo), 41);
		knownTypes.Add(typeof(global::CppMsg.CppMsgST_SYNPROFFERATTRIB), 42);
		knownTypes.Add(typeof(global::CppMsg.CppMsgST_UserAttribStruct), 43);
		knownTypes.Add(typeof(global::CppMsg.CppMsgStrInfo), 44);
		knownTypes.Add(typeof(global::CppMsg.CppMsgSyndicate), 45);
		knownTypes.Add(typeof(global::CppMsg.CppMsgSyndicateAttributeInfo), 46);
		knownTypes.Add(typeof(global::CppMsg.CppMsgSynMemberInfo), 47);
		knownTypes.Add(typeof(global::CppMsg.CppMsgSynProfferAttrib), 48);
		knownTypes.Add(typeof(global::CppMsg.CppMsgTalk), 49);
		knownTypes.Add(typeof(global::CppMsg.CppMsgUserAttrib), 50);
		knownTypes.Add(typeof(global::CppMsg.CppMsgUserInfo), 51);
		// The DataConfig block starts here. Single types take even keys and their Array types take
		// the following odd key, from Audio at 52 through SynRankDefArray at 71.
		knownTypes.Add(typeof(global::DataConfig.Audio), 52);
		knownTypes.Add(typeof(global::DataConfig.AudioArray), 53);
		knownTypes.Add(typeof(global::DataConfig.CommonConfig), 54);
		knownTypes.Add(typeof(global::DataConfig.CommonConfigArray), 55);
		knownTypes.Add(typeof(global::DataConfig.GameMainCharacterPositionConfig), 56);
		knownTypes.Add(typeof(global::DataConfig.GameMainCharacterPositionConfigArray), 57);
		knownTypes.Add(typeof(global::DataConfig.Item), 58);
		knownTypes.Add(typeof(global::DataConfig.ItemArray), 59);
		knownTypes.Add(typeof(global::DataConfig.ItemType), 60);
		knownTypes.Add(typeof(global::DataConfig.ItemTypeArray), 61);
		knownTypes.Add(typeof(global::DataConfig.ProfessionalName), 62);
		knownTypes.Add(typeof(global::DataConfig.ProfessionalNameArray), 63);
		knownTypes.Add(typeof(global::DataConfig.SafetyCheckItemDef), 64);
		knownTypes.Add(typeof(global::DataConfig.SafetyCheckItemDefArray), 65);
		knownTypes.Add(typeof(global::DataConfig.Scene), 66);
		knownTypes.Add(typeof(global::DataConfig.SceneArray), 67);
		knownTypes.Add(typeof(global::DataConfig.StrDef), 68);
		knownTypes.Add(typeof(global::DataConfig.StrDefArray), 69);
		knownTypes.Add(typeof(global::DataConfig.SynRankDef), 70);
		knownTypes.Add(typeof(global::DataConfig.SynRankDefArray), 71);
		knownTypes.Add(typeof(global::NetMsg.ErrorMsg), 72);
		// The first NetMsg nested type; 73 must stay paired with case 73 and _73 in Deserialize.
		knownTypes.Add(typeof(global::NetMsg.ErrorMsg.ErrCode), 73);
		knownTypes.Add(typeof(global::NetMsg.IntegralConsigneeReal), 74);
		knownTypes.Add(typeof(global::NetMsg.IntegralConsigneeVirtual), 75);
		knownTypes.Add(typeof(global::NetMsg.IntegralShopItem), 76);
		knownTypes.Add(typeof(global::NetMsg.LoginRecord), 77);
		knownTypes.Add(typeof(global::NetMsg.MsgAddIntegralConsigneeRealC2S), 78);
		knownTypes.Add(typeof(global::NetMsg.MsgAddIntegralConsigneeRealS2C), 79);
		knownTypes.Add(typeof(global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode), 80);
		knownTypes.Add(typeof(global::NetMsg.MsgAddIntegralConsigneeVirtualC2S), 81);
		knownTypes.Add(typeof(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C), 82);
		knownTypes.Add(typeof(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode), 83);
		knownTypes.Add(typeof(global::NetMsg.MsgClearLogonLockC2S), 84);
		knownTypes.Add(typeof(global::NetMsg.MsgClearLogonLockS2C), 85);
		knownTypes.Add(typeof(global::NetMsg.MsgClearLogonLockS2C.ErrCode), 86);
		knownTypes.Add(typeof(global::NetMsg.MsgDialogBox), 87);
		// DialogType and OptType are both nested in MsgDialogBox, so they take two consecutive
		// keys, 88 and 89, after 87.
		knownTypes.Add(typeof(global::NetMsg.MsgDialogBox.DialogType), 88);
		knownTypes.Add(typeof(global::NetMsg.MsgDialogBox.OptType), 89);
		knownTypes.Add(typeof(global::NetMsg.MsgExchangeIntegralItemC2S), 90);
		knownTypes.Add(typeof(global::NetMsg.MsgExchangeIntegralItemS2C), 91);
		knownTypes.Add(typeof(global::NetMsg.MsgExchangeIntegralItemS2C.returnCode), 92);
		knownTypes.Add(typeof(global::NetMsg.MsgIntegralChange), 93);
		knownTypes.Add(typeof(global::NetMsg.MsgLockGameC2S), 94);
		knownTypes.Add(typeof(global::NetMsg.MsgLockGameS2C), 95);
		knownTypes.Add(typeof(global::NetMsg.MsgLockGameS2C.ReturnCode), 96);
		knownTypes.Add(typeof(global::NetMsg.MsgModifyIntegralConsigneeRealC2S), 97);
		knownTypes.Add(typeof(global::NetMsg.MsgModifyIntegralConsigneeRealS2C), 98);
		knownTypes.Add(typeof(global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode), 99);
		knownTypes.Add(typeof(global::NetMsg.MsgModifyIntegralConsigneeVirtualC2S), 100);
		knownTypes.Add(typeof(global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C), 101);
		knownTypes.Add(typeof(global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode), 102);
		knownTypes.Add(typeof(global::NetMsg.MsgPassportExamC2S), 103);
		knownTypes.Add(typeof(global::NetMsg.MsgPassportExamS2C), 104);
		knownTypes.Add(typeof(global::NetMsg.MsgPassportExamS2C.ErrCode), 105);
		knownTypes.Add(typeof(global::NetMsg.MsgQueryIntegralConsigneeReal), 106);
		knownTypes.Add(typeof(global::NetMsg.MsgQueryIntegralConsigneeVirtual), 107);
		knownTypes.Add(typeof(global::NetMsg.MsgQueryIntegralShopItemC2S), 108);
		knownTypes.Add(typeof(global::NetMsg.MsgQueryIntegralShopItemS2C), 109);
		knownTypes.Add(typeof(global::NetMsg.MsgQueryLockStatusC2S), 110);
		knownTypes.Add(typeof(global::NetMsg.MsgQueryLockStatusS2C), 111);
		knownTypes.Add(typeof(global::NetMsg.MsgQueryLockStatusS2C.LockStatus), 112);
		knownTypes.Add(typeof(global::NetMsg.MsgQueryLoginRecordC2S), 113);
		knownTypes.Add(typeof(global::NetMsg.MsgQueryLoginRecordS2C), 114);
		knownTypes.Add(typeof(global::NetMsg.MsgQueryRoleInfoC2S), 115);
		knownTypes.Add(typeof(global::NetMsg.MsgQueryRoleInfoS2C), 116);
		knownTypes.Add(typeof(global::NetMsg.MsgSecureNotifyS2C), 117);
		knownTypes.Add(typeof(global::NetMsg.MsgSetLogonLockC2S), 118);
		knownTypes.Add(typeof(global::NetMsg.MsgSetLogonLockS2C), 119);
		knownTypes.Add(typeof(global::NetMsg.MsgSetLogonLockS2C.ErrCode), 120);
		knownTypes.Add(typeof(global::NetMsg.MsgSynDeviceInfo), 121);
		knownTypes.Add(typeof(global::NetMsg.MsgTotalIntegral), 122);
		knownTypes.Add(typeof(global::NetMsg.MsgUnlockGameC2S), 123);
		knownTypes.Add(typeof(global::NetMsg.MsgUnlockGameS2C), 124);
		knownTypes.Add(typeof(global::NetMsg.MsgUnlockGameS2C.ReturnCode), 125);
		// RecordType is registered at 126 like any other type. The null handling that
		// distinguishes it comes only from _126 in Deserialize.
		knownTypes.Add(typeof(global::NetMsg.RecordType), 126);
		// SecureNotifyInfo holds the last key, 127. Appending a type here needs key 128, a
		// matching case in Deserialize and a larger initial capacity if the dictionary is to stay
		// unresized.
		knownTypes.Add(typeof(global::NetMsg.SecureNotifyInfo), 127);
	}
}
