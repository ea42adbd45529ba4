/*
 * Serializes and deserializes a family of CppMsg protobuf messages through overloaded static Write
 * and Read methods on the TypeModel partial class, chosen by the static type of the instance. Each
 * Write rejects subclasses, emits fields in field-number order, skips numeric zero, false, null
 * and (for strings) empty values, and appends any stored extension data last. Each Read loops over
 * field headers until the reader reports the end of the current message, dispatches on the field
 * number and creates the object lazily, registering it with NoteObject. Nested messages and
 * repeated entries pass through StartSubItem and EndSubItem and recurse into the matching
 * overload, while unknown field numbers are kept as extension data.
 */
using CppMsg;
using System;
using System.Collections.Generic;


#pragma warning disable 1591, 0612
public sealed partial class AOTDataConfig : global::ProtoBuf.Meta.TypeModel
{

	/// <summary>
	/// Rebuilds a CppMsgName from one protobuf message, starting either from the given instance or
	/// from null. Fields 1–4 and 6 are varints stored as uint, field 5 is a repeated bytes field,
	/// and any other number is kept as extension data. Because creation is lazy and is repeated
	/// after the loop, the returned object is never null.
	/// </summary>
	private static CppMsg.CppMsgName Read(CppMsg.CppMsgName instance, global::ProtoBuf.ProtoReader source)
	{
	  int num;
	  // ReadFieldHeader returns 0 at the end of the message or of the current sub-item, which ends
	  // the loop. A field that appears twice overwrites the earlier value: field 2 read as 10 and
	  // then as 20 leaves usPosX at 20.
	  while ((num = source.ReadFieldHeader()) > 0)
	  {
		uint data;
		if (num == 1)
		{
			// Every branch repeats this check because any field can arrive first. The object is
			// registered with NoteObject before any value is stored in it, so the reader tracks
			// the object under construction.
			if (instance == null)
			{
				CppMsg.CppMsgName newObject = new CppMsg.CppMsgName();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.dwData = data;
		}
		else if (num == 2)
		{
			if (instance == null)
			{
				CppMsg.CppMsgName newObject = new CppMsg.CppMsgName();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.usPosX = data;
		}
		else if (num == 3)
		{
			if (instance == null)
			{
				CppMsg.CppMsgName newObject = new CppMsg.CppMsgName();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.usPosY = data;
		}
		else if (num == 4)
		{
			if (instance == null)
			{
				CppMsg.CppMsgName newObject = new CppMsg.CppMsgName();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.usType = data;
		}
		else if (num == 5)
		{
			if (instance == null)
			{
				CppMsg.CppMsgName newObject = new CppMsg.CppMsgName();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			var list = instance.szBufs;
			if (list == null)
			{
				list = new List<byte[]>();
			}
			// The loop has already consumed the first field-5 header. The do/while then reads that
			// value and uses TryReadFieldHeader to take further consecutive field-5 entries. When
			// the next header is a different field, it is left for the outer loop.
			var fieldNumber = source.FieldNumber;
			do
			{
				// Passing null to AppendBytes gives each entry its own array, so consecutive byte
				// entries are never concatenated into one.
				list.Add(global::ProtoBuf.ProtoReader.AppendBytes(null, source));
			}
			while (source.TryReadFieldHeader(fieldNumber));
		}
		else if (num == 6)
		{
			if (instance == null)
			{
				CppMsg.CppMsgName newObject = new CppMsg.CppMsgName();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.idTarget = data;
		}
		else
		{
			if (instance == null)
			{
				CppMsg.CppMsgName newObject = new CppMsg.CppMsgName();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			// Unknown field numbers are not discarded. They are stored on the instance, so they
			// travel with the object instead of being lost.
			source.AppendExtensionData(instance);
		}
	  }
	  // An empty message, with no field before the end, still produces a fresh registered
	  // instance, so callers get a non-null result for zero bytes of payload.
	  if (instance == null)
	  {
		CppMsg.CppMsgName newObject = new CppMsg.CppMsgName();
		global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
		instance = newObject;
	  }
	  return instance;
	}

	/// <summary>
	/// Serializes a CppMsgPackage as eight uint fields numbered 1–8, then one length-delimited
	/// field-9 entry per setItemInfo element, then extension data. Any uint equal to 0 is omitted
	/// entirely and reads back as the default because the field is absent.
	/// </summary>
	private static void Write(CppMsg.CppMsgPackage instance, global::ProtoBuf.ProtoWriter dest)
	{
		// The exact-type check rejects a subclass through ThrowUnexpectedSubtype instead of
		// silently writing only the base fields.
		if (instance.GetType() != typeof(CppMsg.CppMsgPackage))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgPackage), instance.GetType());
		}

	{
		var prop = instance.id;
		// Example: an id of 0 writes nothing. An id of 300 writes the key byte 0x08 (field 1,
		// varint) followed by the two-byte varint 0xAC 0x02.
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		var prop = instance.ucAction;
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		var prop = instance.ucType;
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		var prop = instance.dwData;
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		var prop = instance.idPlayer;
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		var prop = instance.iPageIndex;
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		var prop = instance.usItemAmount;
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		var prop = instance.idItem;
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	// Each element is written as its own field-9 entry, not packed. StartSubItem returns a token
	// that EndSubItem needs in order to complete the length prefix, so the two calls must stay
	// paired around the nested Write. A null or empty list writes no field 9 at all.
	if (instance.setItemInfo != null)
	{
		var list = instance.setItemInfo;
		foreach (var item in list)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
			var t = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
			Write(item, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(t, dest);
		}
	}
		else
		{
		}
	{
		// Extension data captured from unknown fields is appended after all known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	}

	/// <summary>
	/// Mirrors the Write above. Fields 1–8 are varints stored as uint, field 9 holds nested item
	/// messages, and any other number goes to extension data. Empty input still returns a new
	/// registered instance.
	/// </summary>
	private static CppMsg.CppMsgPackage Read(CppMsg.CppMsgPackage instance, global::ProtoBuf.ProtoReader source)
	{
	  int num;
	  while ((num = source.ReadFieldHeader()) > 0)
	  {
		uint data;
		if (num == 1)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPackage newObject = new CppMsg.CppMsgPackage();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.id = data;
		}
		else if (num == 2)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPackage newObject = new CppMsg.CppMsgPackage();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.ucAction = data;
		}
		else if (num == 3)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPackage newObject = new CppMsg.CppMsgPackage();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.ucType = data;
		}
		else if (num == 4)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPackage newObject = new CppMsg.CppMsgPackage();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.dwData = data;
		}
		else if (num == 5)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPackage newObject = new CppMsg.CppMsgPackage();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.idPlayer = data;
		}
		else if (num == 6)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPackage newObject = new CppMsg.CppMsgPackage();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.iPageIndex = data;
		}
		else if (num == 7)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPackage newObject = new CppMsg.CppMsgPackage();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.usItemAmount = data;
		}
		else if (num == 8)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPackage newObject = new CppMsg.CppMsgPackage();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.idItem = data;
		}
		else if (num == 9)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPackage newObject = new CppMsg.CppMsgPackage();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			var list = instance.setItemInfo;
			if (list == null)
			{
				list = new List<CppMsg.CppMsgST_MsgPackageItemInfo>();
			}
			// Each field-9 entry is a length-delimited sub-message. StartSubItem limits the reader
			// to that entry's bytes, so the nested Read sees its end at the limit, and EndSubItem
			// restores the outer position. Passing null makes every element a separate object, and
			// the do/while consumes consecutive field-9 entries in one pass.
			var fieldNumber = source.FieldNumber;
			do
			{
				var t = global::ProtoBuf.ProtoReader.StartSubItem(source);
				var object1 = Read((CppMsg.CppMsgST_MsgPackageItemInfo)null, source);
				global::ProtoBuf.ProtoReader.EndSubItem(t, source);
				list.Add(object1);
			}
			while (source.TryReadFieldHeader(fieldNumber));
		}
		else
		{
			if (instance == null)
			{
				CppMsg.CppMsgPackage newObject = new CppMsg.CppMsgPackage();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			source.AppendExtensionData(instance);
		}
	  }
	  if (instance == null)
	  {
		CppMsg.CppMsgPackage newObject = new CppMsg.CppMsgPackage();
		global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
		instance = newObject;
	  }
	  return instance;
	}

	/// <summary>
	/// Serializes a CppMsgPartner. Fields 1, 2 and 4 are uint varints skipped at zero. Field 3 is a
	/// nested message written through the matching Write overload. Extension data follows them.
	/// </summary>
	private static void Write(CppMsg.CppMsgPartner instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(CppMsg.CppMsgPartner))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgPartner), instance.GetType());
		}

	{
		var prop = instance.idSubUser;
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		var prop = instance.idTarget;
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	// A null infoPartner omits field 3 completely rather than writing an empty nested message. A
	// non-null one is framed with StartSubItem and EndSubItem like the list entries above.
	if (instance.infoPartner != null)
	{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			var t = global::ProtoBuf.ProtoWriter.StartSubItem(instance.infoPartner, dest);
			Write(instance.infoPartner, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(t, dest);
		}
		else
		{
		}
	{
		var prop = instance.usAction;
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	}

	/// <summary>
	/// Reverses the Write above, branching on field numbers 1–4. Unknown fields become extension
	/// data, and the result is non-null even for an empty message.
	/// </summary>
	private static CppMsg.CppMsgPartner Read(CppMsg.CppMsgPartner instance, global::ProtoBuf.ProtoReader source)
	{
	  int num;
	  while ((num = source.ReadFieldHeader()) > 0)
	  {
		uint data;
		if (num == 1)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPartner newObject = new CppMsg.CppMsgPartner();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.idSubUser = data;
		}
		else if (num == 2)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPartner newObject = new CppMsg.CppMsgPartner();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.idTarget = data;
		}
		else if (num == 3)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPartner newObject = new CppMsg.CppMsgPartner();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			var t = global::ProtoBuf.ProtoReader.StartSubItem(source);
			// Unlike the list fields, the current infoPartner is passed to the nested Read, so a
			// second field 3 in the stream is read into the object already held rather than into a
			// fresh one. The null check keeps the existing reference if the nested call returns
			// null.
			var object1 = Read(instance.infoPartner, source);
			global::ProtoBuf.ProtoReader.EndSubItem(t, source);
			if (object1 != null)
			{
                    instance.infoPartner = object1;
			}
		}
		else if (num == 4)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPartner newObject = new CppMsg.CppMsgPartner();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.usAction = data;
		}
		else
		{
			if (instance == null)
			{
				CppMsg.CppMsgPartner newObject = new CppMsg.CppMsgPartner();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			source.AppendExtensionData(instance);
		}
	  }
	  if (instance == null)
	  {
		CppMsg.CppMsgPartner newObject = new CppMsg.CppMsgPartner();
		global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
		instance = newObject;
	  }
	  return instance;
	}

	/// <summary>
	/// Serializes a CppMsgPartnerInfo_t. nRemainHour, bOnline and bSell are written with WriteInt32
	/// and the other numeric fields with WriteUInt32, all skipped at zero. szName goes out as a
	/// bytes field whenever it is non-null.
	/// </summary>
	private static void Write(CppMsg.CppMsgPartnerInfo_t instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(CppMsg.CppMsgPartnerInfo_t))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgPartnerInfo_t), instance.GetType());
		}

	{
		var prop = instance.idUser;
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		var prop = instance.nRemainHour;
		// Because the check is against zero, a negative value such as -1 is still written. As a
		// sign-extended int32 varint it takes ten bytes.
		if (prop != default(int))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		var prop = instance.dwLookFace;
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	// szName is raw bytes, not a string. A non-null empty array is still written as field 4 with
	// length 0, unlike the numeric fields, which omit their zero values.
	if (instance.szName != null)
	{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteBytes(instance.szName, dest);
		}
		else
		{
		}
	{
		var prop = instance.bOnline;
		if (prop != default(int))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		var prop = instance.bSell;
		if (prop != default(int))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		var prop = instance.id;
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		var prop = instance.bBox;
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	}

	/// <summary>
	/// Reverses the Write above. The locals data and num2 carry the uint and int values, matching
	/// the WriteUInt32 and WriteInt32 split used when writing.
	/// </summary>
	private static CppMsg.CppMsgPartnerInfo_t Read(CppMsg.CppMsgPartnerInfo_t instance, global::ProtoBuf.ProtoReader source)
	{
	  int num;
	  while ((num = source.ReadFieldHeader()) > 0)
	  {
		uint data;
		int num2;
		if (num == 1)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPartnerInfo_t newObject = new CppMsg.CppMsgPartnerInfo_t();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.idUser = data;
		}
		else if (num == 2)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPartnerInfo_t newObject = new CppMsg.CppMsgPartnerInfo_t();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			num2 = source.ReadInt32();
                instance.nRemainHour = num2;
		}
		else if (num == 3)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPartnerInfo_t newObject = new CppMsg.CppMsgPartnerInfo_t();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.dwLookFace = data;
		}
		else if (num == 4)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPartnerInfo_t newObject = new CppMsg.CppMsgPartnerInfo_t();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			// The existing szName is handed to AppendBytes, which adds this field's bytes after
			// the current ones rather than replacing them. For example, 3 bytes already held plus
			// a 2-byte field gives 5 bytes. A null current value starts a new array.
			var object1 = global::ProtoBuf.ProtoReader.AppendBytes(instance.szName, source);
			if (object1 != null)
			{
                    instance.szName = object1;
			}
		}
		else if (num == 5)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPartnerInfo_t newObject = new CppMsg.CppMsgPartnerInfo_t();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			num2 = source.ReadInt32();
                instance.bOnline = num2;
		}
		else if (num == 6)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPartnerInfo_t newObject = new CppMsg.CppMsgPartnerInfo_t();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			num2 = source.ReadInt32();
                instance.bSell = num2;
		}
		else if (num == 7)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPartnerInfo_t newObject = new CppMsg.CppMsgPartnerInfo_t();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.id = data;
		}
		else if (num == 8)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPartnerInfo_t newObject = new CppMsg.CppMsgPartnerInfo_t();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			data = source.ReadUInt32();
                instance.bBox = data;
		}
		else
		{
			if (instance == null)
			{
				CppMsg.CppMsgPartnerInfo_t newObject = new CppMsg.CppMsgPartnerInfo_t();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			source.AppendExtensionData(instance);
		}
	  }
	  if (instance == null)
	  {
		CppMsg.CppMsgPartnerInfo_t newObject = new CppMsg.CppMsgPartnerInfo_t();
		global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
		instance = newObject;
	  }
	  return instance;
	}

	/// <summary>
	/// Serializes a CppMsgPassportInfo. The name is written as field 1, the enum state as field 2
	/// through an explicit value mapping, and three booleans as fields 3–5 only when they are true.
	/// Extension data comes last.
	/// </summary>
	private static void Write(CppMsg.CppMsgPassportInfo instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(CppMsg.CppMsgPassportInfo))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgPassportInfo), instance.GetType());
		}

	// Both null and "" skip field 1, so after a round trip an empty name and a missing name look
	// the same.
	if (instance.passportName != default(string) && instance.passportName != "")
	{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(instance.passportName, dest);
		}
		else
		{
		}
	{
		var prop = instance.state;
		// NORMAL is the enum default and is omitted from the output. It reads back as the default
		// because field 2 is then absent.
		if (prop != default(CppMsg.CppMsgPassportInfo.PassportState))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			{
			var value = prop;
			// Values are mapped to wire integers explicitly rather than cast. Any value outside
			// the two named members, for example (PassportState)5, reaches ThrowEnumException
			// instead of being written.
			switch (value)
			{
				case CppMsg.CppMsgPassportInfo.PassportState.NORMAL:
					global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
					break;
				case CppMsg.CppMsgPassportInfo.PassportState.UNVALID:
					global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
					break;
				default:
					global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
					break;
			}
			}
		}
		else
		{
		}
	}
	{
		var prop = instance.bIsCurrPassport;
		// false is the default and is omitted. true writes field 3 as the varint 1.
		if (prop)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(prop, dest);
		}
		else
		{
		}
	}
	{
		var prop = instance.bHadSecurityKey;
		if (prop)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(prop, dest);
		}
		else
		{
		}
	}
	{
		var prop = instance.bGameLock;
		if (prop)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(prop, dest);
		}
		else
		{
		}
	}
	{
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	}

	/// <summary>
	/// Reverses the Write above. Field 1 is a string, field 2 is an int validated against the enum,
	/// fields 3–5 are booleans, and anything else is kept as extension data.
	/// </summary>
	private static CppMsg.CppMsgPassportInfo Read(CppMsg.CppMsgPassportInfo instance, global::ProtoBuf.ProtoReader source)
	{
	  int num;
	  while ((num = source.ReadFieldHeader()) > 0)
	  {
		string text;
		int num2;
		bool flag;
		if (num == 1)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPassportInfo newObject = new CppMsg.CppMsgPassportInfo();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			text = source.ReadString();
			// A null from ReadString leaves the current passportName unchanged instead of clearing
			// it.
			if (text != null)
			{
                    instance.passportName = text;
			}
		}
		else if (num == 2)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPassportInfo newObject = new CppMsg.CppMsgPassportInfo();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			num2 = source.ReadInt32();
			{
			// The raw integer is cast first and then checked against the known members. Values
			// other than 0 (NORMAL) and 1 (UNVALID) raise an enum exception instead of storing an
			// undefined state.
			var pass_value = (CppMsg.CppMsgPassportInfo.PassportState)num2;
			switch (pass_value)
			{
				case CppMsg.CppMsgPassportInfo.PassportState.NORMAL:
					pass_value = CppMsg.CppMsgPassportInfo.PassportState.NORMAL;
					break;
				case CppMsg.CppMsgPassportInfo.PassportState.UNVALID:
					pass_value = CppMsg.CppMsgPassportInfo.PassportState.UNVALID;
					break;
				default:
					source.ThrowEnumException(typeof(CppMsg.CppMsgPassportInfo.PassportState), num2);
					break;
			}
                    instance.state = pass_value;
			}
		}
		else if (num == 3)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPassportInfo newObject = new CppMsg.CppMsgPassportInfo();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			// Fields 3–5 are set only when they appear in the stream. Otherwise they keep the
			// value the instance already had.
			flag = source.ReadBoolean();
                instance.bIsCurrPassport = flag;
		}
		else if (num == 4)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPassportInfo newObject = new CppMsg.CppMsgPassportInfo();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			flag = source.ReadBoolean();
                instance.bHadSecurityKey = flag;
		}
		else if (num == 5)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPassportInfo newObject = new CppMsg.CppMsgPassportInfo();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			flag = source.ReadBoolean();
                instance.bGameLock = flag;
		}
		else
		{
			if (instance == null)
			{
				CppMsg.CppMsgPassportInfo newObject = new CppMsg.CppMsgPassportInfo();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			source.AppendExtensionData(instance);
		}
	  }
	  if (instance == null)
	  {
		CppMsg.CppMsgPassportInfo newObject = new CppMsg.CppMsgPassportInfo();
		global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
		instance = newObject;
	  }
	  return instance;
	}

	/// <summary>
	/// Serializes the enum on its own under field 1. There is no default check here, so unlike the
	/// path inside the message, NORMAL is written explicitly as 0.
	/// </summary>
	private static void Write(CppMsg.CppMsgPassportInfo.PassportState instance, global::ProtoBuf.ProtoWriter dest)
	{
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		{
		var value = instance;
		switch (value)
		{
			case CppMsg.CppMsgPassportInfo.PassportState.NORMAL:
				global::ProtoBuf.ProtoWriter.WriteInt32(0, dest);
				break;
			case CppMsg.CppMsgPassportInfo.PassportState.UNVALID:
				global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
				break;
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
				break;
		}
		}
	}

	/// <summary>
	/// Reads only the integer value and no field header, so the caller must already have consumed
	/// the header. The incoming instance argument does not affect the result, which depends only on
	/// the integer read.
	/// </summary>
	private static CppMsg.CppMsgPassportInfo.PassportState Read(CppMsg.CppMsgPassportInfo.PassportState instance, global::ProtoBuf.ProtoReader source)
	{
		int num = source.ReadInt32();
		CppMsg.CppMsgPassportInfo.PassportState newObject;
		{
		var pass_value = (CppMsg.CppMsgPassportInfo.PassportState)num;
		switch (pass_value)
		{
			case CppMsg.CppMsgPassportInfo.PassportState.NORMAL:
				pass_value = CppMsg.CppMsgPassportInfo.PassportState.NORMAL;
				break;
			case CppMsg.CppMsgPassportInfo.PassportState.UNVALID:
				pass_value = CppMsg.CppMsgPassportInfo.PassportState.UNVALID;
				break;
			default:
				source.ThrowEnumException(typeof(CppMsg.CppMsgPassportInfo.PassportState), num);
				break;
		}
		newObject = pass_value;
		}
		return newObject;
	}

	/// <summary>
	/// Serializes a CppMsgPassportInfoList as one length-delimited field-1 entry per element, each
	/// written through the CppMsgPassportInfo overload above. A null or empty list emits no field
	/// 1.
	/// </summary>
	private static void Write(CppMsg.CppMsgPassportInfoList instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(CppMsg.CppMsgPassportInfoList))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgPassportInfoList), instance.GetType());
		}

	if (instance.infos != null)
	{
		var list = instance.infos;
		foreach (var item in list)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			var t = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
			Write(item, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(t, dest);
		}
	}
		else
		{
		}
	{
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	}

	/// <summary>
	/// Reverses the Write above. Each field-1 entry is framed with StartSubItem and EndSubItem and
	/// read through the CppMsgPassportInfo overload with null, so every element is a new object.
	/// Other fields go to extension data.
	/// </summary>
	private static CppMsg.CppMsgPassportInfoList Read(CppMsg.CppMsgPassportInfoList instance, global::ProtoBuf.ProtoReader source)
	{
	  int num;
	  while ((num = source.ReadFieldHeader()) > 0)
	  {
		if (num == 1)
		{
			if (instance == null)
			{
				CppMsg.CppMsgPassportInfoList newObject = new CppMsg.CppMsgPassportInfoList();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			List<CppMsg.CppMsgPassportInfo> list = instance.infos;
			if (list == null)
			{
				list = new List<CppMsg.CppMsgPassportInfo>();
			}
			// The header of the first entry was already consumed by the outer loop.
			// TryReadFieldHeader keeps taking entries only while the next field is also number 1.
			var fieldNumber = source.FieldNumber;
			do
			{
				var t = global::ProtoBuf.ProtoReader.StartSubItem(source);
				var object1 = Read((CppMsg.CppMsgPassportInfo)null, source);
				global::ProtoBuf.ProtoReader.EndSubItem(t, source);
				list.Add(object1);
			}
			while (source.TryReadFieldHeader(fieldNumber));
		}
		else
		{
			if (instance == null)
			{
				CppMsg.CppMsgPassportInfoList newObject = new CppMsg.CppMsgPassportInfoList();
				global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
				instance = newObject;
			}
			source.AppendExtensionData(instance);
		}
	  }
	  // An empty message still yields a new registered list object, so the caller never receives
	  // null.
	  if (instance == null)
	  {
		CppMsg.CppMsgPassportInfoList newObject = new CppMsg.CppMsgPassportInfoList();
		global::ProtoBuf.ProtoReader.NoteObject(newObject, source);
		instance = newObject;
	  }
	  return instance;
	}

	/// <summary>
	/// Serializes a CppMsgQueryBuiFriend as three uint varint fields numbered 1–3. Each is omitted
	/// when it is 0, and extension data is appended after them.
	/// </summary>
	private static void Write(CppMsg.CppMsgQueryBuiFriend instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(CppMsg.CppMsgQueryBuiFriend))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgQueryBuiFriend), instance.GetType());
		}

	{
		var prop = instance.usAction;
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		var prop = instance.idTarget;
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		var prop = instance.idSubUser;
		if (prop != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteUInt32(prop, dest);
		}
		else
		{
		}
	}
	{
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	}

}
#pragma warning restore 1591, 0612
