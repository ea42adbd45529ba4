/*
 * Converts several network message types and their return-code enums to and from protobuf-net's
 * wire format, as part of a TypeModel, through ProtoReader and ProtoWriter. Each message Read
 * pulls field headers until the reader reports none left, creates its target object only when
 * first needed and registers it with NoteObject, stores unknown field numbers as extension data,
 * and returns a new object even for an empty message. Each message Write first rejects subclasses,
 * then writes the known fields, and finally appends stored extension data, so unknown fields from
 * an earlier read survive a round trip. Nested consignee records go through the matching Write and
 * Read overloads, wrapped in StartSubItem/EndSubItem. Enums map value by value to fixed wire
 * numbers, and any other value throws.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class AOTDataConfig : TypeModel
{
	/// <summary>
	/// Decodes a lock-game reply into the given instance, or into a new one if it is null. Fields
	/// are applied in wire order, so a scalar field that appears twice keeps its last value. Fields
	/// that are absent leave the instance's current values unchanged.
	/// </summary>
	private static global::NetMsg.MsgLockGameS2C Read(global::NetMsg.MsgLockGameS2C instance, global::ProtoBuf.ProtoReader source)
	{
		// Declared outside the loop and copied into rtCode only when field 2 arrives, so a message
		// without field 2 never touches rtCode.
		global::NetMsg.MsgLockGameS2C.ReturnCode returnCode = default(global::NetMsg.MsgLockGameS2C.ReturnCode);
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message, or at the end of the current
		// sub-item when this runs nested, and that ends the loop.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			// Any field number other than 1 to 5 lands here. The instance is created first so that
			// the raw field has an object to be stored on as extension data.
			default:
				if (instance == null)
				{
					instance = new global::NetMsg.MsgLockGameS2C();
					// The new object is registered with the reader right after creation, before
					// any field value is stored into it.
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				break;
			case 1:
			{
				if (instance == null)
				{
					instance = new global::NetMsg.MsgLockGameS2C();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				string passportName = source.ReadString();
				// If ReadString gives null, the previous passportName is kept.
				if (passportName != null)
				{
					instance.passportName = passportName;
				}
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					instance = new global::NetMsg.MsgLockGameS2C();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				int rawValue = source.ReadInt32();
				// Wire numbers 0 to 5 map in order: wire 3, for example, becomes LockFail. A value
				// such as 6 goes to the default branch.
				switch (rawValue)
				{
				default:
					// ThrowEnumException throws, so the break is not reached and rtCode is not
					// assigned for an unknown number.
					source.ThrowEnumException(typeof(global::NetMsg.MsgLockGameS2C.ReturnCode), rawValue);
					break;
				case 0:
					returnCode = global::NetMsg.MsgLockGameS2C.ReturnCode.LockOk;
					break;
				case 1:
					returnCode = global::NetMsg.MsgLockGameS2C.ReturnCode.unverify;
					break;
				case 2:
					returnCode = global::NetMsg.MsgLockGameS2C.ReturnCode.frequently;
					break;
				case 3:
					returnCode = global::NetMsg.MsgLockGameS2C.ReturnCode.LockFail;
					break;
				case 4:
					returnCode = global::NetMsg.MsgLockGameS2C.ReturnCode.NoExist;
					break;
				case 5:
					returnCode = global::NetMsg.MsgLockGameS2C.ReturnCode.LockedAlready;
					break;
				}
				instance.rtCode = returnCode;
				break;
			}
			case 3:
			{
				if (instance == null)
				{
					instance = new global::NetMsg.MsgLockGameS2C();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// ReadInt32 accepts negative values, so RemainTime is not range-checked here.
				int remainTime = source.ReadInt32();
				instance.RemainTime = remainTime;
				break;
			}
			case 4:
			{
				if (instance == null)
				{
					instance = new global::NetMsg.MsgLockGameS2C();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				bool hasSafeCode = source.ReadBoolean();
				instance.HasSafeCode = hasSafeCode;
				break;
			}
			case 5:
			{
				if (instance == null)
				{
					instance = new global::NetMsg.MsgLockGameS2C();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// timeStamp is unsigned, so it is read with ReadUInt32 rather than ReadInt32.
				uint timeStamp = source.ReadUInt32();
				instance.timeStamp = timeStamp;
				break;
			}
			}
		}
		// An empty message, or one read with a null instance and no fields, still yields a new
		// object, so the result is never null.
		if (instance == null)
		{
			instance = new global::NetMsg.MsgLockGameS2C();
			global::ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes a standalone ReturnCode as field 1 with variant wire type, for example LockFail as
	/// header 1 followed by the number 3.
	/// </summary>
	private static void Write(global::NetMsg.MsgLockGameS2C.ReturnCode value, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch (value)
		{
		default:
			// The field header has already been written when an unmapped value, such as an integer
			// cast to the enum, throws here, so the writer is left with a header that has no
			// value.
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
			break;
		case global::NetMsg.MsgLockGameS2C.ReturnCode.LockOk:
			global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
			break;
		case global::NetMsg.MsgLockGameS2C.ReturnCode.unverify:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
		case global::NetMsg.MsgLockGameS2C.ReturnCode.frequently:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			break;
		case global::NetMsg.MsgLockGameS2C.ReturnCode.LockFail:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
			break;
		case global::NetMsg.MsgLockGameS2C.ReturnCode.NoExist:
			global::ProtoBuf.ProtoWriter.WriteInt32(4, dest);
			break;
		case global::NetMsg.MsgLockGameS2C.ReturnCode.LockedAlready:
			global::ProtoBuf.ProtoWriter.WriteInt32(5, dest);
			break;
		}
	}

	/// <summary>
	/// The value parameter is ignored, and the result depends only on the wire. The mapping must
	/// mirror the Write overload above: 0=LockOk up to 5=LockedAlready.
	/// </summary>
	private static global::NetMsg.MsgLockGameS2C.ReturnCode Read(global::NetMsg.MsgLockGameS2C.ReturnCode value, global::ProtoBuf.ProtoReader source)
	{
		global::NetMsg.MsgLockGameS2C.ReturnCode result = default(global::NetMsg.MsgLockGameS2C.ReturnCode);
		// Only the value is read here. The caller must already have consumed the field header,
		// because ReadInt32 decodes according to the wire type of the header just read.
		int rawValue = source.ReadInt32();
		switch (rawValue)
		{
		default:
			source.ThrowEnumException(typeof(global::NetMsg.MsgLockGameS2C.ReturnCode), rawValue);
			break;
		case 0:
			result = global::NetMsg.MsgLockGameS2C.ReturnCode.LockOk;
			break;
		case 1:
			result = global::NetMsg.MsgLockGameS2C.ReturnCode.unverify;
			break;
		case 2:
			result = global::NetMsg.MsgLockGameS2C.ReturnCode.frequently;
			break;
		case 3:
			result = global::NetMsg.MsgLockGameS2C.ReturnCode.LockFail;
			break;
		case 4:
			result = global::NetMsg.MsgLockGameS2C.ReturnCode.NoExist;
			break;
		case 5:
			result = global::NetMsg.MsgLockGameS2C.ReturnCode.LockedAlready;
			break;
		}
		return result;
	}

	private static void Write(global::NetMsg.MsgModifyIntegralConsigneeRealC2S instance, global::ProtoBuf.ProtoWriter dest)
	{
		// The exact runtime type must match, so subclasses are rejected. A null instance fails
		// here with NullReferenceException.
		Type effectiveType = instance.GetType();
		if (effectiveType != typeof(global::NetMsg.MsgModifyIntegralConsigneeRealC2S))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgModifyIntegralConsigneeRealC2S), effectiveType);
		}
		global::NetMsg.IntegralConsigneeReal value = instance.consigneddInfo;
		// A null consigneddInfo writes nothing for field 1, so a reader leaves that property as
		// the new object's constructor set it.
		if (value != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			// The token from StartSubItem must be passed to EndSubItem after the nested Write, so
			// that the nested bytes are framed as one length-delimited field 1.
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		// Extension data is written after the known fields, so unknown fields kept from an earlier
		// read are sent back out.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static global::NetMsg.MsgModifyIntegralConsigneeRealC2S Read(global::NetMsg.MsgModifyIntegralConsigneeRealC2S instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (instance == null)
				{
					instance = new global::NetMsg.MsgModifyIntegralConsigneeRealC2S();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				break;
			case 1:
			{
				if (instance == null)
				{
					instance = new global::NetMsg.MsgModifyIntegralConsigneeRealC2S();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// The current value is handed to the nested Read, so if field 1 appears twice, the
				// second read receives the object built from the first.
				global::NetMsg.IntegralConsigneeReal existing = instance.consigneddInfo;
				// StartSubItem bounds the reader to the nested message's length, so the nested
				// Read's header loop stops at its end. EndSubItem then returns to the outer
				// message.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::NetMsg.IntegralConsigneeReal read = Read(existing, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				global::NetMsg.IntegralConsigneeReal integralConsigneeReal = read;
				// A null result leaves the previous consigneddInfo in place.
				if (integralConsigneeReal != null)
				{
					instance.consigneddInfo = integralConsigneeReal;
				}
				break;
			}
			}
		}
		// With no field 1 and no unknown fields, a new empty request object is still returned.
		if (instance == null)
		{
			instance = new global::NetMsg.MsgModifyIntegralConsigneeRealC2S();
			global::ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Writes the real-consignee reply: the return code as field 1, then the optional nested record
	/// as field 2, then extension data.
	/// </summary>
	private static void Write(global::NetMsg.MsgModifyIntegralConsigneeRealS2C instance, global::ProtoBuf.ProtoWriter dest)
	{
		Type effectiveType = instance.GetType();
		if (effectiveType != typeof(global::NetMsg.MsgModifyIntegralConsigneeRealS2C))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgModifyIntegralConsigneeRealS2C), effectiveType);
		}
		global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode value = instance.rtCode;
		// Field 1 is written with no default check, so every encoded reply carries a return code,
		// even RT_SYSTEM_ERRO (wire 0).
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch (value)
		{
		// Wire numbers 0 to 3 here are independent of MsgLockGameS2C's codes. The same number
		// names a different code, such as 3 (RT_NO_CHANGE here, LockFail there).
		default:
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
			break;
		case global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.RT_SYSTEM_ERRO:
			global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
			break;
		case global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.RT_OK:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
		case global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.RT_REPEATED:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			break;
		case global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.RT_NO_CHANGE:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
			break;
		}
		global::NetMsg.IntegralConsigneeReal value2 = instance.consigneddInfo;
		if (value2 != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value2, dest);
			Write(value2, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static global::NetMsg.MsgModifyIntegralConsigneeRealS2C Read(global::NetMsg.MsgModifyIntegralConsigneeRealS2C instance, global::ProtoBuf.ProtoReader source)
	{
		// As in the lock-game Read, this local reaches rtCode only when field 1 is present.
		global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode returnCode = default(global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode);
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (instance == null)
				{
					instance = new global::NetMsg.MsgModifyIntegralConsigneeRealS2C();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				break;
			case 1:
			{
				if (instance == null)
				{
					instance = new global::NetMsg.MsgModifyIntegralConsigneeRealS2C();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				int rawValue = source.ReadInt32();
				// Wire numbers 0 to 3 map in declaration order. For example, 2 becomes
				// RT_REPEATED, and 4 or above throws.
				switch (rawValue)
				{
				default:
					source.ThrowEnumException(typeof(global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode), rawValue);
					break;
				case 0:
					returnCode = global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.RT_SYSTEM_ERRO;
					break;
				case 1:
					returnCode = global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.RT_OK;
					break;
				case 2:
					returnCode = global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.RT_REPEATED;
					break;
				case 3:
					returnCode = global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.RT_NO_CHANGE;
					break;
				}
				instance.rtCode = returnCode;
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					instance = new global::NetMsg.MsgModifyIntegralConsigneeRealS2C();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// Same merge and framing steps as the request's field 1, but here the nested
				// record is field 2.
				global::NetMsg.IntegralConsigneeReal existing = instance.consigneddInfo;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::NetMsg.IntegralConsigneeReal read = Read(existing, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				global::NetMsg.IntegralConsigneeReal integralConsigneeReal = read;
				if (integralConsigneeReal != null)
				{
					instance.consigneddInfo = integralConsigneeReal;
				}
				break;
			}
			}
		}
		// A reply with no fields decodes to a new object whose rtCode was never assigned by this
		// method.
		if (instance == null)
		{
			instance = new global::NetMsg.MsgModifyIntegralConsigneeRealS2C();
			global::ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	/// <summary>
	/// Standalone form of the reply's return code. It must use the same 0 to 3 numbering as the
	/// case branches inside the message Write and Read.
	/// </summary>
	private static void Write(global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode value, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch (value)
		{
		default:
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
			break;
		case global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.RT_SYSTEM_ERRO:
			global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
			break;
		case global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.RT_OK:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
		case global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.RT_REPEATED:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			break;
		case global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.RT_NO_CHANGE:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
			break;
		}
	}

	private static global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode Read(global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode value, global::ProtoBuf.ProtoReader source)
	{
		// The default value is returned only for a mapped wire number. Every other number throws
		// before the return.
		global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode result = default(global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode);
		int rawValue = source.ReadInt32();
		switch (rawValue)
		{
		default:
			source.ThrowEnumException(typeof(global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode), rawValue);
			break;
		case 0:
			result = global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.RT_SYSTEM_ERRO;
			break;
		case 1:
			result = global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.RT_OK;
			break;
		case 2:
			result = global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.RT_REPEATED;
			break;
		case 3:
			result = global::NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode.RT_NO_CHANGE;
			break;
		}
		return result;
	}

	/// <summary>
	/// Same shape as the real-consignee request, but it carries an IntegralConsigneeVirtual as
	/// field 1 through its own Write overload.
	/// </summary>
	private static void Write(global::NetMsg.MsgModifyIntegralConsigneeVirtualC2S instance, global::ProtoBuf.ProtoWriter dest)
	{
		Type effectiveType = instance.GetType();
		if (effectiveType != typeof(global::NetMsg.MsgModifyIntegralConsigneeVirtualC2S))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgModifyIntegralConsigneeVirtualC2S), effectiveType);
		}
		global::NetMsg.IntegralConsigneeVirtual value = instance.consigneddInfo;
		if (value != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
			Write(value, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static global::NetMsg.MsgModifyIntegralConsigneeVirtualC2S Read(global::NetMsg.MsgModifyIntegralConsigneeVirtualC2S instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (instance == null)
				{
					instance = new global::NetMsg.MsgModifyIntegralConsigneeVirtualC2S();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				break;
			case 1:
			{
				if (instance == null)
				{
					instance = new global::NetMsg.MsgModifyIntegralConsigneeVirtualC2S();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// The existing virtual record is passed on, so a repeated field 1 builds on the
				// object from its first occurrence.
				global::NetMsg.IntegralConsigneeVirtual existing = instance.consigneddInfo;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				global::NetMsg.IntegralConsigneeVirtual read = Read(existing, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				global::NetMsg.IntegralConsigneeVirtual integralConsigneeVirtual = read;
				// A null result from the nested Read keeps the earlier consigneddInfo.
				if (integralConsigneeVirtual != null)
				{
					instance.consigneddInfo = integralConsigneeVirtual;
				}
				break;
			}
			}
		}
		if (instance == null)
		{
			instance = new global::NetMsg.MsgModifyIntegralConsigneeVirtualC2S();
			global::ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	private static void Write(global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C instance, global::ProtoBuf.ProtoWriter dest)
	{
		Type effectiveType = instance.GetType();
		if (effectiveType != typeof(global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C), effectiveType);
		}
		// The virtual reply uses its own enum type, but with the same wire numbers as the real
		// reply: 0 RT_SYSTEM_ERRO, 1 RT_OK, 2 RT_REPEATED, 3 RT_NO_CHANGE.
		global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode value = instance.rtCode;
		// As in the real reply, the return code is always emitted, whatever its value.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch (value)
		{
		default:
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
			break;
		case global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_SYSTEM_ERRO:
			global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
			break;
		case global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_OK:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
		case global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_REPEATED:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			break;
		case global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_NO_CHANGE:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
			break;
		}
		global::NetMsg.IntegralConsigneeVirtual value2 = instance.consigneddInfo;
		if (value2 != null)
		{
			// The nested virtual record is field 2 here, but field 1 in the virtual request. A
			// mix-up would make the reader treat the record as the return code or as extension
			// data.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value2, dest);
			Write(value2, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C Read(global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C instance, global::ProtoBuf.ProtoReader source)
	{
		global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode returnCode = default(global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode);
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (instance == null)
				{
					instance = new global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				break;
			case 1:
			{
				if (instance == null)
				{
					instance = new global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				int rawValue = source.ReadInt32();
				// A wire number outside 0 to 3 throws here, before the instance's rtCode is
				// changed.
				switch (rawValue)
				{
				default:
					source.ThrowEnumException(typeof(global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode), rawValue);
					break;
				case 0:
					returnCode = global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_SYSTEM_ERRO;
					break;
				case 1:
					returnCode = global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_OK;
					break;
				case 2:
					returnCode = global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_REPEATED;
					break;
				case 3:
					returnCode = global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_NO_CHANGE;
					break;
				}
				instance.rtCode = returnCode;
				break;
			}
			case 2:
			{
				if (instance == null)
				{
					instance = new global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				global::NetMsg.IntegralConsigneeVirtual existing = instance.consigneddInfo;
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// Because of the bounds set by StartSubItem, the nested Read cannot consume fields
				// that belong to this outer reply.
				global::NetMsg.IntegralConsigneeVirtual read = Read(existing, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				global::NetMsg.IntegralConsigneeVirtual integralConsigneeVirtual = read;
				if (integralConsigneeVirtual != null)
				{
					instance.consigneddInfo = integralConsigneeVirtual;
				}
				break;
			}
			}
		}
		if (instance == null)
		{
			instance = new global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C();
			global::ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	private static void Write(global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode value, global::ProtoBuf.ProtoWriter dest)
	{
		// Writes field 1 as a variant before mapping the value, so a failed mapping below leaves
		// the header without a value.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch (value)
		{
		default:
			global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
			break;
		case global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_SYSTEM_ERRO:
			global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
			break;
		case global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_OK:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
		case global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_REPEATED:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			break;
		case global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_NO_CHANGE:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, dest);
			break;
		}
	}

	private static global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode Read(global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode value, global::ProtoBuf.ProtoReader source)
	{
		global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode result = default(global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode);
		// Decoding follows the same table as the virtual reply's message Read, so the two must be
		// changed together.
		int rawValue = source.ReadInt32();
		switch (rawValue)
		{
		default:
			source.ThrowEnumException(typeof(global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode), rawValue);
			break;
		case 0:
			result = global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_SYSTEM_ERRO;
			break;
		case 1:
			result = global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_OK;
			break;
		case 2:
			result = global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_REPEATED;
			break;
		case 3:
			result = global::NetMsg.MsgModifyIntegralConsigneeVirtualS2C.returnCode.RT_NO_CHANGE;
			break;
		}
		return result;
	}

	/// <summary>
	/// Writes a passport check request whose only known field is the passport string as field 1.
	/// </summary>
	private static void Write(global::NetMsg.MsgPassportExamC2S instance, global::ProtoBuf.ProtoWriter dest)
	{
		Type effectiveType = instance.GetType();
		if (effectiveType != typeof(global::NetMsg.MsgPassportExamC2S))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgPassportExamC2S), effectiveType);
		}
		string value = instance.passport;
		// Both null and the empty string skip field 1. A reader therefore never calls the passport
		// setter for either value and cannot tell them apart.
		if (value != null && value != string.Empty)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(value, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static global::NetMsg.MsgPassportExamC2S Read(global::NetMsg.MsgPassportExamC2S instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (instance == null)
				{
					instance = new global::NetMsg.MsgPassportExamC2S();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				break;
			case 1:
			{
				if (instance == null)
				{
					instance = new global::NetMsg.MsgPassportExamC2S();
					global::ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// A repeated field 1 overwrites the earlier string, and a null from ReadString
				// keeps the current value.
				string passport = source.ReadString();
				if (passport != null)
				{
					instance.passport = passport;
				}
				break;
			}
			}
		}
		// A request with no fields still returns a new object, so callers receive a non-null
		// result.
		if (instance == null)
		{
			instance = new global::NetMsg.MsgPassportExamC2S();
			global::ProtoBuf.ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

}
