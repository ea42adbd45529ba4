public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Serializes a MsgUnlockGameS2C as protobuf fields 1 (passportName, length-delimited), 2
	/// (rtCode, varint) and 3 (timeStamp, varint), then any unknown fields kept from an earlier
	/// read. Serialize reaches it with key 124. The Read overload below uses the same field numbers
	/// and wire table, so the two must change together.
	/// </summary>
	private static void Write(NetMsg.MsgUnlockGameS2C a, ProtoBuf.ProtoWriter b)
	{
		// Only the exact type is accepted. A derived instance makes ThrowUnexpectedSubtype throw
		// before any bytes are written, because this field layout describes this class alone.
		if (a.GetType() != typeof(NetMsg.MsgUnlockGameS2C))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.MsgUnlockGameS2C), a.GetType());
		}
		string passportName = a.passportName;
		// A null passportName omits field 1, but an empty string is still written as a zero-length
		// field. SecureNotifyInfo below skips empty strings as well as null.
		if (passportName != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(passportName, b);
		}
		NetMsg.MsgUnlockGameS2C.ReturnCode rtCode = a.rtCode;
		// Field 2 is written on every call, even for unlockOk (wire 0). A reader can therefore tell
		// a success reply from one where the field was never set.
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
		// Each enum member maps to its wire number through an explicit case rather than a cast, so
		// the numbers on the wire are fixed by this table. For example, SafeCodeError is written
		// as varint 4.
		switch (rtCode)
		{
		case NetMsg.MsgUnlockGameS2C.ReturnCode.unlockOk:
			ProtoBuf.ProtoWriter.WriteInt32(0, b);
			break;
		case NetMsg.MsgUnlockGameS2C.ReturnCode.unverify:
			ProtoBuf.ProtoWriter.WriteInt32(1, b);
			break;
		case NetMsg.MsgUnlockGameS2C.ReturnCode.unlockFail:
			ProtoBuf.ProtoWriter.WriteInt32(2, b);
			break;
		case NetMsg.MsgUnlockGameS2C.ReturnCode.NoExist:
			ProtoBuf.ProtoWriter.WriteInt32(3, b);
			break;
		case NetMsg.MsgUnlockGameS2C.ReturnCode.SafeCodeError:
			ProtoBuf.ProtoWriter.WriteInt32(4, b);
			break;
		case NetMsg.MsgUnlockGameS2C.ReturnCode.NoLocked:
			ProtoBuf.ProtoWriter.WriteInt32(5, b);
			break;
		default:
			// Any value outside the six named members, such as an arbitrary int cast to the enum,
			// makes ThrowEnumException throw here.
			ProtoBuf.ProtoWriter.ThrowEnumException(b, rtCode);
			break;
		}
		uint timeStamp = a.timeStamp;
		// Zero is not sent. A reader that sees no field 3 leaves timeStamp at whatever value the
		// target object already held.
		if (timeStamp != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(timeStamp, b);
		}
		// Re-emits the unknown fields that AppendExtensionData stored during Read, so fields this
		// model does not parse survive a read-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Fills a from the fields in b and creates the object only when the first field or the end of
	/// the message arrives. Fields may come in any order, and a repeated field number overwrites
	/// the earlier value: two field-3 entries of 10 then 20 leave timeStamp at 20.
	/// </summary>
	private static NetMsg.MsgUnlockGameS2C Read(NetMsg.MsgUnlockGameS2C a, ProtoBuf.ProtoReader b)
	{
		int fieldHeader;
		// ReadFieldHeader returns the next field number and returns 0 at the end of the message,
		// which ends the loop.
		while ((fieldHeader = b.ReadFieldHeader()) > 0)
		{
			if (fieldHeader == 1)
			{
				// a is null when the caller supplied no instance. NoteObject registers the new
				// instance with the reader right after construction and before any of its fields
				// are set.
				if (a == null)
				{
					a = new NetMsg.MsgUnlockGameS2C();
					ProtoBuf.ProtoReader.NoteObject(a, b);
				}
				string text = b.ReadString();
				// A null string leaves the existing passportName untouched.
				if (text != null)
				{
					a.passportName = text;
				}
			}
			else if (fieldHeader == 2)
			{
				if (a == null)
				{
					a = new NetMsg.MsgUnlockGameS2C();
					ProtoBuf.ProtoReader.NoteObject(a, b);
				}
				NetMsg.MsgUnlockGameS2C.ReturnCode rtCode;
				// The varint goes back through the same table Write uses; for instance, 3 becomes
				// NoExist.
				int value = b.ReadInt32();
				switch (value)
				{
				case 0:
					rtCode = NetMsg.MsgUnlockGameS2C.ReturnCode.unlockOk;
					break;
				case 1:
					rtCode = NetMsg.MsgUnlockGameS2C.ReturnCode.unverify;
					break;
				case 2:
					rtCode = NetMsg.MsgUnlockGameS2C.ReturnCode.unlockFail;
					break;
				case 3:
					rtCode = NetMsg.MsgUnlockGameS2C.ReturnCode.NoExist;
					break;
				case 4:
					rtCode = NetMsg.MsgUnlockGameS2C.ReturnCode.SafeCodeError;
					break;
				case 5:
					rtCode = NetMsg.MsgUnlockGameS2C.ReturnCode.NoLocked;
					break;
				default:
					b.ThrowEnumException(typeof(NetMsg.MsgUnlockGameS2C.ReturnCode), value);
					// ThrowEnumException throws for unmapped values such as 6. C#
					// definite-assignment rules still require rtCode to be set on this path, so
					// the placeholder is never stored.
					rtCode = NetMsg.MsgUnlockGameS2C.ReturnCode.unlockOk;
					break;
				}
				a.rtCode = rtCode;
			}
			else if (fieldHeader == 3)
			{
				if (a == null)
				{
					a = new NetMsg.MsgUnlockGameS2C();
					ProtoBuf.ProtoReader.NoteObject(a, b);
				}
				// Read as an unsigned varint to match WriteUInt32. An explicit 0 on the wire is
				// stored like any other value.
				a.timeStamp = b.ReadUInt32();
			}
			else
			{
				// Any other field number, such as 7, is not parsed. AppendExtensionData keeps it
				// on the object so that Write can append it again.
				if (a == null)
				{
					a = new NetMsg.MsgUnlockGameS2C();
					ProtoBuf.ProtoReader.NoteObject(a, b);
				}
				b.AppendExtensionData(a);
			}
		}
		// An empty message has no field to trigger creation, so the object is built here. As a
		// result, this method never returns null.
		if (a == null)
		{
			a = new NetMsg.MsgUnlockGameS2C();
			ProtoBuf.ProtoReader.NoteObject(a, b);
		}
		return a;
	}

	/// <summary>
	/// Writes a bare ReturnCode as field 1 using the same 0–5 table as field 2 of MsgUnlockGameS2C.
	/// Serialize calls it for key 125.
	/// </summary>
	private static void Write(NetMsg.MsgUnlockGameS2C.ReturnCode a, ProtoBuf.ProtoWriter b)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		switch (a)
		{
		case NetMsg.MsgUnlockGameS2C.ReturnCode.unlockOk:
			ProtoBuf.ProtoWriter.WriteInt32(0, b);
			break;
		case NetMsg.MsgUnlockGameS2C.ReturnCode.unverify:
			ProtoBuf.ProtoWriter.WriteInt32(1, b);
			break;
		case NetMsg.MsgUnlockGameS2C.ReturnCode.unlockFail:
			ProtoBuf.ProtoWriter.WriteInt32(2, b);
			break;
		case NetMsg.MsgUnlockGameS2C.ReturnCode.NoExist:
			ProtoBuf.ProtoWriter.WriteInt32(3, b);
			break;
		case NetMsg.MsgUnlockGameS2C.ReturnCode.SafeCodeError:
			ProtoBuf.ProtoWriter.WriteInt32(4, b);
			break;
		case NetMsg.MsgUnlockGameS2C.ReturnCode.NoLocked:
			ProtoBuf.ProtoWriter.WriteInt32(5, b);
			break;
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
			break;
		}
	}

	/// <summary>
	/// Converts one varint with the same 0–5 table. No field header is read here, only the value.
	/// </summary>
	private static NetMsg.MsgUnlockGameS2C.ReturnCode Read(NetMsg.MsgUnlockGameS2C.ReturnCode a, ProtoBuf.ProtoReader b)
	{
		NetMsg.MsgUnlockGameS2C.ReturnCode result;
		int value = b.ReadInt32();
		switch (value)
		{
		case 0:
			result = NetMsg.MsgUnlockGameS2C.ReturnCode.unlockOk;
			break;
		case 1:
			result = NetMsg.MsgUnlockGameS2C.ReturnCode.unverify;
			break;
		case 2:
			result = NetMsg.MsgUnlockGameS2C.ReturnCode.unlockFail;
			break;
		case 3:
			result = NetMsg.MsgUnlockGameS2C.ReturnCode.NoExist;
			break;
		case 4:
			result = NetMsg.MsgUnlockGameS2C.ReturnCode.SafeCodeError;
			break;
		case 5:
			result = NetMsg.MsgUnlockGameS2C.ReturnCode.NoLocked;
			break;
		default:
			b.ThrowEnumException(typeof(NetMsg.MsgUnlockGameS2C.ReturnCode), value);
			// Placeholder for definite assignment only. The throw above ends the method for any
			// value outside 0–5.
			result = NetMsg.MsgUnlockGameS2C.ReturnCode.unlockOk;
			break;
		}
		return result;
	}

	/// <summary>
	/// The wire numbers here start at 1, not 0. LOGIN is 1, LOGOUT 2 and REGISTER 3, so 0 is not
	/// a valid RecordType on the wire.
	/// </summary>
	private static void Write(NetMsg.RecordType a, ProtoBuf.ProtoWriter b)
	{
		// The header is written before the switch, so the field number is emitted ahead of any
		// validation of the value.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		switch (a)
		{
		case NetMsg.RecordType.LOGIN:
			ProtoBuf.ProtoWriter.WriteInt32(1, b);
			break;
		case NetMsg.RecordType.LOGOUT:
			ProtoBuf.ProtoWriter.WriteInt32(2, b);
			break;
		case NetMsg.RecordType.REGISTER:
			ProtoBuf.ProtoWriter.WriteInt32(3, b);
			break;
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
			break;
		}
	}

	/// <summary>
	/// Reverses the 1–3 mapping. A wire value of 0, which Write never produces, falls to the
	/// default branch and throws.
	/// </summary>
	private static NetMsg.RecordType Read(NetMsg.RecordType a, ProtoBuf.ProtoReader b)
	{
		NetMsg.RecordType result;
		int value = b.ReadInt32();
		switch (value)
		{
		case 1:
			result = NetMsg.RecordType.LOGIN;
			break;
		case 2:
			result = NetMsg.RecordType.LOGOUT;
			break;
		case 3:
			result = NetMsg.RecordType.REGISTER;
			break;
		default:
			b.ThrowEnumException(typeof(NetMsg.RecordType), value);
			// Never returned; it only satisfies definite assignment after the throw.
			result = NetMsg.RecordType.LOGIN;
			break;
		}
		return result;
	}

	/// <summary>
	/// Serializes SecureNotifyInfo as field 1 type, field 2 passport, field 3 timeStamp and field 4
	/// param, plus any stored unknown fields. Serialize reaches it with key 127.
	/// </summary>
	private static void Write(NetMsg.SecureNotifyInfo a, ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(NetMsg.SecureNotifyInfo))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.SecureNotifyInfo), a.GetType());
		}
		// type is a plain int, so any value is accepted. Field 1 is written on every call, zero
		// included, which lets a reader tell type 0 apart from an absent field.
		int type = a.type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(type, b);
		string passport = a.passport;
		// Both null and empty skip field 2, so a reader cannot tell them apart. After a round
		// trip, an empty passport comes back as the target object's prior value.
		if (passport != null && passport != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(passport, b);
		}
		uint timeStamp = a.timeStamp;
		if (timeStamp != 0u)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteUInt32(timeStamp, b);
		}
		string param = a.param;
		// param follows the same rule: null or empty omits field 4.
		if (param != null && param != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(param, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Uses the same lazy-creation loop as the MsgUnlockGameS2C reader, written as a switch. The
	/// object is created and noted on the first field, strings are assigned only when non-null, and
	/// field numbers other than 1–4 go to extension data.
	/// </summary>
	private static NetMsg.SecureNotifyInfo Read(NetMsg.SecureNotifyInfo a, ProtoBuf.ProtoReader b)
	{
		int fieldHeader;
		while ((fieldHeader = b.ReadFieldHeader()) > 0)
		{
			switch (fieldHeader)
			{
			case 1:
			{
				if (a == null)
				{
					a = new NetMsg.SecureNotifyInfo();
					ProtoBuf.ProtoReader.NoteObject(a, b);
				}
				// Any int is stored as-is. Unlike the enum fields, type has no range check.
				int num = b.ReadInt32();
				a.type = num;
				break;
			}
			case 2:
			{
				if (a == null)
				{
					a = new NetMsg.SecureNotifyInfo();
					ProtoBuf.ProtoReader.NoteObject(a, b);
				}
				string text = b.ReadString();
				if (text != null)
				{
					a.passport = text;
				}
				break;
			}
			case 3:
			{
				if (a == null)
				{
					a = new NetMsg.SecureNotifyInfo();
					ProtoBuf.ProtoReader.NoteObject(a, b);
				}
				uint num2 = b.ReadUInt32();
				a.timeStamp = num2;
				break;
			}
			case 4:
			{
				if (a == null)
				{
					a = new NetMsg.SecureNotifyInfo();
					ProtoBuf.ProtoReader.NoteObject(a, b);
				}
				string text2 = b.ReadString();
				if (text2 != null)
				{
					a.param = text2;
				}
				break;
			}
			default:
			{
				if (a == null)
				{
					a = new NetMsg.SecureNotifyInfo();
					ProtoBuf.ProtoReader.NoteObject(a, b);
				}
				b.AppendExtensionData(a);
				break;
			}
			}
		}
		// Guarantees a non-null result when the message holds no fields.
		if (a == null)
		{
			a = new NetMsg.SecureNotifyInfo();
			ProtoBuf.ProtoReader.NoteObject(a, b);
		}
		return a;
	}

	/// <summary>
	/// Looks up a CLR type in knownTypes and returns its key, or -1 when the type is absent. The
	/// keys must agree with the Serialize switch: if knownTypes gave SecureNotifyInfo a key other
	/// than 127, Serialize would cast it to another type.
	/// </summary>
	protected override int GetKeyImpl(System.Type type)
	{
		int result;
		if (AOTDataConfig.knownTypes.TryGetValue(type, out result))
		{
			return result;
		}
		return -1;
	}

	/// <summary>
	/// Casts the boxed value to the type tied to the key and calls the matching static Write
	/// overload. Keys run contiguously from 0 to 127. A value whose runtime type does not match its
	/// key's case fails at the cast with InvalidCastException.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoBuf.ProtoWriter dest)
	{
		switch (key)
		{
		case 0:
			// Keys 0–51 are CppMsg types, 52–71 are DataConfig types, and 72–127 are NetMsg types.
			AOTDataConfig.Write((CppMsg.CppMsgBattleLevAttrib)value, dest);
			break;
		case 1:
			AOTDataConfig.Write((CppMsg.CppMsgBattleLevList_t)value, dest);
			break;
		case 2:
			AOTDataConfig.Write((CppMsg.CppMsgBattleLevListEx_t)value, dest);
			break;
		case 3:
			AOTDataConfig.Write((CppMsg.CppMsgConnect)value, dest);
			break;
		case 4:
			AOTDataConfig.Write((CppMsg.CppMsgContactPerson)value, dest);
			break;
		case 5:
			AOTDataConfig.Write((CppMsg.CppMsgContactPersonInfo)value, dest);
			break;
		case 6:
			AOTDataConfig.Write((CppMsg.CppMsgDataArray)value, dest);
			break;
		case 7:
			AOTDataConfig.Write((CppMsg.CppMsgEudemonAttrib)value, dest);
			break;
		case 8:
			AOTDataConfig.Write((CppMsg.CppMsgEudInfo_ST)value, dest);
			break;
		case 9:
			AOTDataConfig.Write((CppMsg.CppMsgEudPackage)value, dest);
			break;
		case 10:
			AOTDataConfig.Write((CppMsg.CppMsgFriend)value, dest);
			break;
		case 11:
			AOTDataConfig.Write((CppMsg.CppMsgFriendInfo)value, dest);
			break;
		case 12:
			AOTDataConfig.Write((CppMsg.CppMsgGuiEvent)value, dest);
			break;
		case 13:
			AOTDataConfig.Write((CppMsg.CppMsgIntInfo)value, dest);
			break;
		case 14:
			AOTDataConfig.Write((CppMsg.CppMsgItem)value, dest);
			break;
		case 15:
			AOTDataConfig.Write((CppMsg.CppMsgItemAttrib)value, dest);
			break;
		case 16:
			AOTDataConfig.Write((CppMsg.CppMsgItemInfo)value, dest);
			break;
		case 17:
			AOTDataConfig.Write((CppMsg.CppMsgKeyBytesPair)value, dest);
			break;
		case 18:
			AOTDataConfig.Write((CppMsg.CppMsgKeyValuePair)value, dest);
			break;
		case 19:
			AOTDataConfig.Write((CppMsg.CppMsgKeyValuePairInfos)value, dest);
			break;
		case 20:
			AOTDataConfig.Write((CppMsg.CppMsgKickOff)value, dest);
			break;
		case 21:
			AOTDataConfig.Write((CppMsg.CppMsgLoadScene)value, dest);
			break;
		case 22:
			AOTDataConfig.Write((CppMsg.CppMsgMessageList)value, dest);
			break;
		case 23:
			AOTDataConfig.Write((CppMsg.CppMsgMessageList_Message_t)value, dest);
			break;
		case 24:
			AOTDataConfig.Write((CppMsg.CppMsgMsgAction)value, dest);
			break;
		case 25:
			AOTDataConfig.Write((CppMsg.CppMsgName)value, dest);
			break;
		case 26:
			AOTDataConfig.Write((CppMsg.CppMsgPackage)value, dest);
			break;
		case 27:
			AOTDataConfig.Write((CppMsg.CppMsgPartner)value, dest);
			break;
		case 28:
			AOTDataConfig.Write((CppMsg.CppMsgPartnerInfo_t)value, dest);
			break;
		case 29:
			AOTDataConfig.Write((CppMsg.CppMsgPassportInfo)value, dest);
			break;
		case 30:
			AOTDataConfig.Write((CppMsg.CppMsgPassportInfo.PassportState)value, dest);
			break;
		case 31:
			AOTDataConfig.Write((CppMsg.CppMsgPassportInfoList)value, dest);
			break;
		case 32:
			AOTDataConfig.Write((CppMsg.CppMsgQueryBuiFriend)value, dest);
			break;
		case 33:
			AOTDataConfig.Write((CppMsg.CppMsgQueryInfo)value, dest);
			break;
		case 34:
			AOTDataConfig.Write((CppMsg.CppMsgResumePlayer)value, dest);
			break;
		case 35:
			AOTDataConfig.Write((CppMsg.CppMsgRoleSelect)value, dest);
			break;
		case 36:
			AOTDataConfig.Write((CppMsg.CppMsgSchoolMember)value, dest);
			break;
		case 37:
			AOTDataConfig.Write((CppMsg.CppMsgServerInfo)value, dest);
			break;
		case 38:
			AOTDataConfig.Write((CppMsg.CppMsgST_EudemonAttribInfo)value, dest);
			break;
		case 39:
			AOTDataConfig.Write((CppMsg.CppMsgST_ITEMATTRIB)value, dest);
			break;
		case 40:
			AOTDataConfig.Write((CppMsg.CppMsgST_MEMBERINFO)value, dest);
			break;
		case 41:
			AOTDataConfig.Write((CppMsg.CppMsgST_MsgPackageItemInfo)value, dest);
			break;
		case 42:
			AOTDataConfig.Write((CppMsg.CppMsgST_SYNPROFFERATTRIB)value, dest);
			break;
		case 43:
			AOTDataConfig.Write((CppMsg.CppMsgST_UserAttribStruct)value, dest);
			break;
		case 44:
			AOTDataConfig.Write((CppMsg.CppMsgStrInfo)value, dest);
			break;
		case 45:
			AOTDataConfig.Write((CppMsg.CppMsgSyndicate)value, dest);
			break;
		case 46:
			AOTDataConfig.Write((CppMsg.CppMsgSyndicateAttributeInfo)value, dest);
			break;
		case 47:
			AOTDataConfig.Write((CppMsg.CppMsgSynMemberInfo)value, dest);
			break;
		case 48:
			AOTDataConfig.Write((CppMsg.CppMsgSynProfferAttrib)value, dest);
			break;
		case 49:
			AOTDataConfig.Write((CppMsg.CppMsgTalk)value, dest);
			break;
		case 50:
			AOTDataConfig.Write((CppMsg.CppMsgUserAttrib)value, dest);
			break;
		case 51:
			AOTDataConfig.Write((CppMsg.CppMsgUserInfo)value, dest);
			break;
		case 52:
			AOTDataConfig.Write((DataConfig.Audio)value, dest);
			break;
		case 53:
			AOTDataConfig.Write((DataConfig.AudioArray)value, dest);
			break;
		case 54:
			AOTDataConfig.Write((DataConfig.CommonConfig)value, dest);
			break;
		case 55:
			AOTDataConfig.Write((DataConfig.CommonConfigArray)value, dest);
			break;
		case 56:
			AOTDataConfig.Write((DataConfig.GameMainCharacterPositionConfig)value, dest);
			break;
		case 57:
			AOTDataConfig.Write((DataConfig.GameMainCharacterPositionConfigArray)value, dest);
			break;
		case 58:
			AOTDataConfig.Write((DataConfig.Item)value, dest);
			break;
		case 59:
			AOTDataConfig.Write((DataConfig.ItemArray)value, dest);
			break;
		case 60:
			AOTDataConfig.Write((DataConfig.ItemType)value, dest);
			break;
		case 61:
			AOTDataConfig.Write((DataConfig.ItemTypeArray)value, dest);
			break;
		case 62:
			AOTDataConfig.Write((DataConfig.ProfessionalName)value, dest);
			break;
		case 63:
			AOTDataConfig.Write((DataConfig.ProfessionalNameArray)value, dest);
			break;
		case 64:
			AOTDataConfig.Write((DataConfig.SafetyCheckItemDef)value, dest);
			break;
		case 65:
			AOTDataConfig.Write((DataConfig.SafetyCheckItemDefArray)value, dest);
			break;
		case 66:
			AOTDataConfig.Write((DataConfig.Scene)value, dest);
			break;
		case 67:
			AOTDataConfig.Write((DataConfig.SceneArray)value, dest);
			break;
		case 68:
			AOTDataConfig.Write((DataConfig.StrDef)value, dest);
			break;
		case 69:
			AOTDataConfig.Write((DataConfig.StrDefArray)value, dest);
			break;
		case 70:
			AOTDataConfig.Write((DataConfig.SynRankDef)value, dest);
			break;
		case 71:
			AOTDataConfig.Write((DataConfig.SynRankDefArray)value, dest);
			break;
		case 72:
			AOTDataConfig.Write((NetMsg.ErrorMsg)value, dest);
			break;
		case 73:
			AOTDataConfig.Write((NetMsg.ErrorMsg.ErrCode)value, dest);
			break;
		case 74:
			AOTDataConfig.Write((NetMsg.IntegralConsigneeReal)value, dest);
			break;
		case 75:
			AOTDataConfig.Write((NetMsg.IntegralConsigneeVirtual)value, dest);
			break;
		case 76:
			AOTDataConfig.Write((NetMsg.IntegralShopItem)value, dest);
			break;
		case 77:
			AOTDataConfig.Write((NetMsg.LoginRecord)value, dest);
			break;
		case 78:
			AOTDataConfig.Write((NetMsg.MsgAddIntegralConsigneeRealC2S)value, dest);
			break;
		case 79:
			AOTDataConfig.Write((NetMsg.MsgAddIntegralConsigneeRealS2C)value, dest);
			break;
		case 80:
			AOTDataConfig.Write((NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode)value, dest);
			break;
		case 81:
			AOTDataConfig.Write((NetMsg.MsgAddIntegralConsigneeVirtualC2S)value, dest);
			break;
		case 82:
			AOTDataConfig.Write((NetMsg.MsgAddIntegralConsigneeVirtualS2C)value, dest);
			break;
		case 83:
			AOTDataConfig.Write((NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode)value, dest);
			break;
		case 84:
			AOTDataConfig.Write((NetMsg.MsgClearLogonLockC2S)value, dest);
			break;
		case 85:
			AOTDataConfig.Write((NetMsg.MsgClearLogonLockS2C)value, dest);
			break;
		case 86:
			AOTDataConfig.Write((NetMsg.MsgClearLogonLockS2C.ErrCode)value, dest);
			break;
		case 87:
			AOTDataConfig.Write((NetMsg.MsgDialogBox)value, dest);
			break;
		case 88:
			AOTDataConfig.Write((NetMsg.MsgDialogBox.DialogType)value, dest);
			break;
		case 89:
			AOTDataConfig.Write((NetMsg.MsgDialogBox.OptType)value, dest);
			break;
		case 90:
			AOTDataConfig.Write((NetMsg.MsgExchangeIntegralItemC2S)value, dest);
			break;
		case 91:
			AOTDataConfig.Write((NetMsg.MsgExchangeIntegralItemS2C)value, dest);
			break;
		case 92:
			AOTDataConfig.Write((NetMsg.MsgExchangeIntegralItemS2C.returnCode)value, dest);
			break;
		case 93:
			AOTDataConfig.Write((NetMsg.MsgIntegralChange)value, dest);
			break;
		case 94:
			AOTDataConfig.Write((NetMsg.MsgLockGameC2S)value, dest);
			break;
		case 95:
			AOTDataConfig.Write((NetMsg.MsgLockGameS2C)value, dest);
			break;
		case 96:
			AOTDataConfig.Write((NetMsg.MsgLockGameS2C.ReturnCode)value, dest);
			break;
		case 97:
			AOTDataConfig.Write((NetMsg.MsgModifyIntegralConsigneeRealC2S)value, dest);
			break;
		case 98:
			AOTDataConfig.Write((NetMsg.MsgModifyIntegralConsigneeRealS2C)value, dest);
			break;
		case 99:
			AOTDataConfig.Write((NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode)value, dest);
			break;
		case 100:
			AOTDataConfig.Write((NetMsg.MsgModifyIntegralConsigneeVirtualC2S)value, dest);
			break;
		case 101:
			AOTDataConfig.Write((NetMsg.MsgModifyIntegralConsigneeVirtualS2C)value, dest);
			break;
		case 102:
			AOTDataConfig.Write((NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode)value, dest);
			break;
		case 103:
			AOTDataConfig.Write((NetMsg.MsgPassportExamC2S)value, dest);
			break;
		case 104:
			AOTDataConfig.Write((NetMsg.MsgPassportExamS2C)value, dest);
			break;
		case 105:
			AOTDataConfig.Write((NetMsg.MsgPassportExamS2C.ErrCode)value, dest);
			break;
		case 106:
			AOTDataConfig.Write((NetMsg.MsgQueryIntegralConsigneeReal)value, dest);
			break;
		case 107:
			AOTDataConfig.Write((NetMsg.MsgQueryIntegralConsigneeVirtual)value, dest);
			break;
		case 108:
			AOTDataConfig.Write((NetMsg.MsgQueryIntegralShopItemC2S)value, dest);
			break;
		case 109:
			AOTDataConfig.Write((NetMsg.MsgQueryIntegralShopItemS2C)value, dest);
			break;
		case 110:
			AOTDataConfig.Write((NetMsg.MsgQueryLockStatusC2S)value, dest);
			break;
		case 111:
			AOTDataConfig.Write((NetMsg.MsgQueryLockStatusS2C)value, dest);
			break;
		case 112:
			AOTDataConfig.Write((NetMsg.MsgQueryLockStatusS2C.LockStatus)value, dest);
			break;
		case 113:
			AOTDataConfig.Write((NetMsg.MsgQueryLoginRecordC2S)value, dest);
			break;
		case 114:
			AOTDataConfig.Write((NetMsg.MsgQueryLoginRecordS2C)value, dest);
			break;
		case 115:
			AOTDataConfig.Write((NetMsg.MsgQueryRoleInfoC2S)value, dest);
			break;
		case 116:
			AOTDataConfig.Write((NetMsg.MsgQueryRoleInfoS2C)value, dest);
			break;
		case 117:
			AOTDataConfig.Write((NetMsg.MsgSecureNotifyS2C)value, dest);
			break;
		case 118:
			AOTDataConfig.Write((NetMsg.MsgSetLogonLockC2S)value, dest);
			break;
		case 119:
			AOTDataConfig.Write((NetMsg.MsgSetLogonLockS2C)value, dest);
			break;
		case 120:
			AOTDataConfig.Write((NetMsg.MsgSetLogonLockS2C.ErrCode)value, dest);
			break;
		case 121:
			AOTDataConfig.Write((NetMsg.MsgSynDeviceInfo)value, dest);
			break;
		case 122:
			AOTDataConfig.Write((NetMsg.MsgTotalIntegral)value, dest);
			break;
		case 123:
			AOTDataConfig.Write((NetMsg.MsgUnlockGameC2S)value, dest);
			break;
		case 124:
			// Key 124 routes to the MsgUnlockGameS2C writer at the top of this class.
			AOTDataConfig.Write((NetMsg.MsgUnlockGameS2C)value, dest);
			break;
		case 125:
			// Key 125 unboxes a ReturnCode, and its writer emits field 1 with a varint from 0 to
			// 5; for example, NoLocked is written as 5.
			AOTDataConfig.Write((NetMsg.MsgUnlockGameS2C.ReturnCode)value, dest);
			break;
		case 126:
			// Key 126 unboxes a RecordType; for example, LOGOUT goes out as field 1 with varint 2.
			AOTDataConfig.Write((NetMsg.RecordType)value, dest);
			break;
		case 127:
			// Key 127 routes to the SecureNotifyInfo writer above, which omits empty strings.
			AOTDataConfig.Write((NetMsg.SecureNotifyInfo)value, dest);
			break;
		// An unmatched key, such as the -1 that GetKeyImpl returns for an unknown type, writes
		// nothing and raises no error here.
		default:
			break;
		}
	}
}
