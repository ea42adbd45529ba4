/*
 * Serializes and deserializes a handful of CppMsg message types against protobuf-net's ProtoReader
 * and ProtoWriter as part of a custom TypeModel, with one Read and, for most types, one Write per
 * type. Each Write first rejects subclasses, then emits fields in ascending field-number order and
 * finally re-emits any unknown fields kept from an earlier read. Each Read loops over field
 * headers until the reader reports none left and assigns every known field by number. Anything
 * else is stored as extension data, so a read-then-write round trip keeps fields this code does
 * not model. Read creates the target object lazily and never returns null.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
public sealed partial class AOTDataConfig : TypeModel
{
	/// <summary>
	/// Fills obj from the reader, or from a fresh CppMsgFriend when obj is null, and returns it.
	/// When a non-null obj is passed in, fields absent from the stream keep their current values,
	/// so this merges rather than resets.
	/// </summary>
	private static global::CppMsg.CppMsgFriend Read(global::CppMsg.CppMsgFriend obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		// ReadFieldHeader yields the next field number, and a value of zero or less ends the loop
		// at the end of the message. Each matched branch ends with continue, so only unmatched
		// numbers reach the extension-data step at the bottom.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			uint num2;
			byte[] array;
			if (num <= 7)
			{
				if (num == 1)
				{
					// Every branch repeats this lazy creation. It runs only on the first field,
					// and NoteObject registers the new instance with the reader before any value
					// is read into it.
					if (obj == null)
					{
						global::CppMsg.CppMsgFriend result = new global::CppMsg.CppMsgFriend();
						ProtoReader.NoteObject(result, reader);
						obj = result;
					}
					// For example, the single byte 0x08 decodes as field 1 with wire type varint
					// ((1 << 3) | 0 = 8), so the varint after it lands in dwLookFace.
					num2 = reader.ReadUInt32();
					obj.dwLookFace = num2;
					continue;
				}
				if (num == 2)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriend result2 = new global::CppMsg.CppMsgFriend();
						ProtoReader.NoteObject(result2, reader);
						obj = result2;
					}
					num2 = reader.ReadUInt32();
					obj.ucAction = num2;
					continue;
				}
				if (num == 3)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriend result3 = new global::CppMsg.CppMsgFriend();
						ProtoReader.NoteObject(result3, reader);
						obj = result3;
					}
					num2 = reader.ReadUInt32();
					obj.ucOnlineFlag = num2;
					continue;
				}
				if (num == 4)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriend result4 = new global::CppMsg.CppMsgFriend();
						ProtoReader.NoteObject(result4, reader);
						obj = result4;
					}
					num2 = reader.ReadUInt32();
					obj.ucLevel = num2;
					continue;
				}
				if (num == 5)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriend result5 = new global::CppMsg.CppMsgFriend();
						ProtoReader.NoteObject(result5, reader);
						obj = result5;
					}
					num2 = reader.ReadUInt32();
					obj.ucSell = num2;
					continue;
				}
				if (num == 6)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriend result6 = new global::CppMsg.CppMsgFriend();
						ProtoReader.NoteObject(result6, reader);
						obj = result6;
					}
					num2 = reader.ReadUInt32();
					obj.ucBox = num2;
					continue;
				}
				if (num == 7)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriend result7 = new global::CppMsg.CppMsgFriend();
						ProtoReader.NoteObject(result7, reader);
						obj = result7;
					}
					// AppendBytes reads a length-delimited block and is given the current szName,
					// so a repeated field 7 in the stream extends the earlier bytes instead of
					// replacing them. The null check keeps the old array if nothing comes back.
					array = ProtoReader.AppendBytes(obj.szName, reader);
					if (array != null)
					{
						obj.szName = array;
					}
					continue;
				}
			}
			else
			{
				if (num == 8)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriend result8 = new global::CppMsg.CppMsgFriend();
						ProtoReader.NoteObject(result8, reader);
						obj = result8;
					}
					num2 = reader.ReadUInt32();
					obj.idData = num2;
					continue;
				}
				if (num == 9)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriend result9 = new global::CppMsg.CppMsgFriend();
						ProtoReader.NoteObject(result9, reader);
						obj = result9;
					}
					array = ProtoReader.AppendBytes(obj.szFriendRemark, reader);
					if (array != null)
					{
						obj.szFriendRemark = array;
					}
					continue;
				}
				if (num == 10)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriend result10 = new global::CppMsg.CppMsgFriend();
						ProtoReader.NoteObject(result10, reader);
						obj = result10;
					}
					// nStatus is the one signed field here and is read with ReadInt32, so negative
					// values come back intact rather than being reinterpreted as large unsigned
					// numbers.
					int num3 = reader.ReadInt32();
					obj.nStatus = num3;
					continue;
				}
				if (num == 11)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriend result11 = new global::CppMsg.CppMsgFriend();
						ProtoReader.NoteObject(result11, reader);
						obj = result11;
					}
					num2 = reader.ReadUInt32();
					obj.idFriend = num2;
					continue;
				}
			}
			// This also covers numbers 1 to 11 when the header's wire type or number matches no
			// branch, for example field 12. Such fields are kept on obj as extension data.
			if (obj == null)
			{
				global::CppMsg.CppMsgFriend result12 = new global::CppMsg.CppMsgFriend();
				ProtoReader.NoteObject(result12, reader);
				obj = result12;
			}
			reader.AppendExtensionData(obj);
		}
		// An empty message gives no headers at all, so this still produces a default instance, and
		// callers always get a non-null result.
		if (obj == null)
		{
			global::CppMsg.CppMsgFriend result13 = new global::CppMsg.CppMsgFriend();
			ProtoReader.NoteObject(result13, reader);
			obj = result13;
		}
		return obj;
	}

	/// <summary>
	/// Writes a CppMsgFriendInfo as fields 1 to 13. Every numeric field that equals zero and every
	/// null byte array is left out of the output, so on reading they simply keep their defaults.
	/// </summary>
	private static void Write(global::CppMsg.CppMsgFriendInfo obj, global::ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted. A derived instance throws here before anything is
		// written, because its extra members would otherwise be silently dropped.
		if (obj.GetType() != typeof(global::CppMsg.CppMsgFriendInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgFriendInfo), obj.GetType());
		}
		uint num = obj.dwLook;
		// Zero is treated as the default and omitted. A dwLook of 0 writes nothing, while 5 writes
		// the tag byte 0x08 followed by the varint 0x05.
		if (num != 0u)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num, writer);
		}
		uint num2 = obj.ucLevel;
		if (num2 != 0u)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num2, writer);
		}
		uint num3 = obj.ucProfession;
		if (num3 != 0u)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num3, writer);
		}
		// sPk is signed and written with WriteInt32 as a plain varint, not zigzag. Small positive
		// values take one byte, but a negative value such as -1 is sign-extended and takes ten
		// bytes.
		int num4 = obj.sPk;
		if (num4 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num4, writer);
		}
		uint num5 = obj.dwSynID_Rank;
		if (num5 != 0u)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num5, writer);
		}
		byte[] array = obj.szMate;
		// Only null is skipped. An empty but non-null szMate is still written as field 6 with
		// length zero, which a reader sees as present.
		if (array != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteBytes(array, writer);
		}
		uint num6 = obj.ucNobilityRank;
		if (num6 != 0u)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num6, writer);
		}
		uint num7 = obj.ucAction;
		if (num7 != 0u)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num7, writer);
		}
		uint num8 = obj.ucMemberTitle;
		if (num8 != 0u)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num8, writer);
		}
		uint num9 = obj.usRank;
		if (num9 != 0u)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num9, writer);
		}
		int num10 = obj.nStatus;
		if (num10 != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num10, writer);
		}
		uint num11 = obj.usChallengePos;
		if (num11 != 0u)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num11, writer);
		}
		uint num12 = obj.idFriend;
		if (num12 != 0u)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num12, writer);
		}
		// Writes back the unknown fields that Read stored on obj, after all known fields, so the
		// output keeps them in the same message.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Mirrors the FriendInfo Write field by field. The numbering is not shared with CppMsgFriend:
	/// ucAction is 8 here but 2 there, nStatus is 11 here but 10 there, and idFriend is 13 here but
	/// 11 there. Keep each type's Read and Write in step when changing a number.
	/// </summary>
	private static global::CppMsg.CppMsgFriendInfo Read(global::CppMsg.CppMsgFriendInfo obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			// The range test sends 1 to 6 through the switch and the rest through the if chain.
			// Both paths only dispatch by number, and any number outside 1 to 13 falls to the
			// extension-data step.
			if (1 <= num && num <= 6)
			{
				switch (num)
				{
				case 1:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriendInfo result = new global::CppMsg.CppMsgFriendInfo();
						ProtoReader.NoteObject(result, reader);
						obj = result;
					}
					uint num2 = reader.ReadUInt32();
					obj.dwLook = num2;
					continue;
				}
				case 2:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriendInfo result2 = new global::CppMsg.CppMsgFriendInfo();
						ProtoReader.NoteObject(result2, reader);
						obj = result2;
					}
					uint num3 = reader.ReadUInt32();
					obj.ucLevel = num3;
					continue;
				}
				case 3:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriendInfo result3 = new global::CppMsg.CppMsgFriendInfo();
						ProtoReader.NoteObject(result3, reader);
						obj = result3;
					}
					uint num4 = reader.ReadUInt32();
					obj.ucProfession = num4;
					continue;
				}
				case 4:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriendInfo result4 = new global::CppMsg.CppMsgFriendInfo();
						ProtoReader.NoteObject(result4, reader);
						obj = result4;
					}
					int num5 = reader.ReadInt32();
					obj.sPk = num5;
					continue;
				}
				case 5:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriendInfo result5 = new global::CppMsg.CppMsgFriendInfo();
						ProtoReader.NoteObject(result5, reader);
						obj = result5;
					}
					uint num6 = reader.ReadUInt32();
					obj.dwSynID_Rank = num6;
					continue;
				}
				case 6:
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriendInfo result6 = new global::CppMsg.CppMsgFriendInfo();
						ProtoReader.NoteObject(result6, reader);
						obj = result6;
					}
					// Repeated occurrences of field 6 are concatenated into szMate by AppendBytes,
					// which receives the existing array.
					byte[] array = ProtoReader.AppendBytes(obj.szMate, reader);
					if (array != null)
					{
						obj.szMate = array;
					}
					continue;
				}
				}
			}
			else
			{
				if (num == 7)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriendInfo result7 = new global::CppMsg.CppMsgFriendInfo();
						ProtoReader.NoteObject(result7, reader);
						obj = result7;
					}
					uint num7 = reader.ReadUInt32();
					obj.ucNobilityRank = num7;
					continue;
				}
				if (num == 8)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriendInfo result8 = new global::CppMsg.CppMsgFriendInfo();
						ProtoReader.NoteObject(result8, reader);
						obj = result8;
					}
					uint num8 = reader.ReadUInt32();
					obj.ucAction = num8;
					continue;
				}
				if (num == 9)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriendInfo result9 = new global::CppMsg.CppMsgFriendInfo();
						ProtoReader.NoteObject(result9, reader);
						obj = result9;
					}
					uint num9 = reader.ReadUInt32();
					obj.ucMemberTitle = num9;
					continue;
				}
				if (num == 10)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriendInfo result10 = new global::CppMsg.CppMsgFriendInfo();
						ProtoReader.NoteObject(result10, reader);
						obj = result10;
					}
					uint num10 = reader.ReadUInt32();
					obj.usRank = num10;
					continue;
				}
				if (num == 11)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriendInfo result11 = new global::CppMsg.CppMsgFriendInfo();
						ProtoReader.NoteObject(result11, reader);
						obj = result11;
					}
					int num11 = reader.ReadInt32();
					obj.nStatus = num11;
					continue;
				}
				if (num == 12)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriendInfo result12 = new global::CppMsg.CppMsgFriendInfo();
						ProtoReader.NoteObject(result12, reader);
						obj = result12;
					}
					uint num12 = reader.ReadUInt32();
					obj.usChallengePos = num12;
					continue;
				}
				if (num == 13)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgFriendInfo result13 = new global::CppMsg.CppMsgFriendInfo();
						ProtoReader.NoteObject(result13, reader);
						obj = result13;
					}
					uint num13 = reader.ReadUInt32();
					obj.idFriend = num13;
					continue;
				}
			}
			// Numbers the code does not model, for example 14, are stored on obj as extension
			// data.
			if (obj == null)
			{
				global::CppMsg.CppMsgFriendInfo result14 = new global::CppMsg.CppMsgFriendInfo();
				ProtoReader.NoteObject(result14, reader);
				obj = result14;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			global::CppMsg.CppMsgFriendInfo result15 = new global::CppMsg.CppMsgFriendInfo();
			ProtoReader.NoteObject(result15, reader);
			obj = result15;
		}
		return obj;
	}

	/// <summary>
	/// Unlike the other writers, this one writes fields 1 and 2 unconditionally, so nCtrlId and
	/// nEventType appear in the output even when they are zero.
	/// </summary>
	private static void Write(global::CppMsg.CppMsgGuiEvent obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::CppMsg.CppMsgGuiEvent))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgGuiEvent), obj.GetType());
		}
		int nCtrlId = obj.nCtrlId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(nCtrlId, writer);
		int nEventType = obj.nEventType;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(nEventType, writer);
		// A null list writes nothing, and an empty list also writes nothing, so a reader cannot
		// tell the two apart.
		List<string> infos = obj.infos;
		if (infos != null)
		{
			List<string> list = infos;
			int i = 0;
			int count = list.Count;
			// Each string gets its own field-3 header. A three-element list produces three
			// separate length-delimited entries, one after another.
			while (i < count)
			{
				string value = list[i];
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
				i++;
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads nCtrlId and nEventType as signed varints and collects the repeated field-3 strings.
	/// </summary>
	private static global::CppMsg.CppMsgGuiEvent Read(global::CppMsg.CppMsgGuiEvent obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num <= 2)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgGuiEvent result = new global::CppMsg.CppMsgGuiEvent();
						ProtoReader.NoteObject(result, reader);
						obj = result;
					}
					num2 = reader.ReadInt32();
					obj.nCtrlId = num2;
					continue;
				}
				if (num == 2)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgGuiEvent result2 = new global::CppMsg.CppMsgGuiEvent();
						ProtoReader.NoteObject(result2, reader);
						obj = result2;
					}
					num2 = reader.ReadInt32();
					obj.nEventType = num2;
					continue;
				}
			}
			else if (num == 3)
			{
				if (obj == null)
				{
					global::CppMsg.CppMsgGuiEvent result3 = new global::CppMsg.CppMsgGuiEvent();
					ProtoReader.NoteObject(result3, reader);
					obj = result3;
				}
				List<string> list = obj.infos;
				if (list == null)
				{
					list = new List<string>();
				}
				// The loop reads one string per pass. TryReadFieldHeader consumes the next header
				// only if it carries the same field number, so a run of consecutive field-3
				// entries is read in one go. Any other header is left for the outer loop to
				// dispatch.
				int fieldNumber = reader.FieldNumber;
				do
				{
					list.Add(reader.ReadString());
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (obj == null)
			{
				global::CppMsg.CppMsgGuiEvent result4 = new global::CppMsg.CppMsgGuiEvent();
				ProtoReader.NoteObject(result4, reader);
				obj = result4;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			global::CppMsg.CppMsgGuiEvent result5 = new global::CppMsg.CppMsgGuiEvent();
			ProtoReader.NoteObject(result5, reader);
			obj = result5;
		}
		return obj;
	}

	/// <summary>
	/// Writes the integer list unpacked: every element gets its own field-1 varint header. The list
	/// [7, 9] therefore becomes the bytes 08 07 08 09.
	/// </summary>
	private static void Write(global::CppMsg.CppMsgIntInfo obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::CppMsg.CppMsgIntInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgIntInfo), obj.GetType());
		}
		List<int> infos = obj.infos;
		if (infos != null)
		{
			List<int> list = infos;
			int i = 0;
			int count = list.Count;
			while (i < count)
			{
				int num = list[i];
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
				i++;
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Accepts field 1 in either unpacked or packed form, so it can read data produced by this
	/// Write and by writers that pack repeated integers.
	/// </summary>
	private static global::CppMsg.CppMsgIntInfo Read(global::CppMsg.CppMsgIntInfo obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (obj == null)
				{
					global::CppMsg.CppMsgIntInfo result = new global::CppMsg.CppMsgIntInfo();
					ProtoReader.NoteObject(result, reader);
					obj = result;
				}
				List<int> list = obj.infos;
				if (list == null)
				{
					list = new List<int>();
				}
				// A varint wire type means one unpacked element per header. The String wire type
				// means a packed, length-delimited block that holds many varints.
				if (reader.WireType != WireType.String)
				{
					// Consecutive unpacked field-1 entries are read in one pass, and the first
					// different header goes back to the outer loop.
					int fieldNumber = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					// StartSubItem limits reading to the block's length, and HasSubValue returns
					// false at the end of it. EndSubItem must be called with the same token to
					// close the block and restore the outer limit.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						list.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(token, reader);
				}
				continue;
			}
			if (obj == null)
			{
				global::CppMsg.CppMsgIntInfo result2 = new global::CppMsg.CppMsgIntInfo();
				ProtoReader.NoteObject(result2, reader);
				obj = result2;
			}
			reader.AppendExtensionData(obj);
		}
		if (obj == null)
		{
			global::CppMsg.CppMsgIntInfo result3 = new global::CppMsg.CppMsgIntInfo();
			ProtoReader.NoteObject(result3, reader);
			obj = result3;
		}
		return obj;
	}

	/// <summary>
	/// Writes a CppMsgItem as 17 unsigned varint fields in numeric order and omits every field
	/// whose value is zero.
	/// </summary>
	private static void Write(global::CppMsg.CppMsgItem obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::CppMsg.CppMsgItem))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgItem), obj.GetType());
		}
		uint num = obj.id;
		if (num != 0u)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num, writer);
		}
		uint num2 = obj.dwData;
		if (num2 != 0u)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num2, writer);
		}
		uint num3 = obj.usPosY;
		if (num3 != 0u)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num3, writer);
		}
		uint num4 = obj.usPosX;
		if (num4 != 0u)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num4, writer);
		}
		uint num5 = obj.u4UsedTimes;
		if (num5 != 0u)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num5, writer);
		}
		uint num6 = obj.u8UpLevNum;
		if (num6 != 0u)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num6, writer);
		}
		uint num7 = obj.u20ExpPrecent;
		if (num7 != 0u)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num7, writer);
		}
		uint num8 = obj.usAction;
		if (num8 != 0u)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num8, writer);
		}
		uint num9 = obj.usFlag;
		if (num9 != 0u)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num9, writer);
		}
		uint num10 = obj.nData1;
		if (num10 != 0u)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num10, writer);
		}
		uint num11 = obj.idTarget;
		if (num11 != 0u)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num11, writer);
		}
		uint num12 = obj.usBuyItemNumber;
		if (num12 != 0u)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num12, writer);
		}
		uint num13 = obj.ucBuyItemWay;
		if (num13 != 0u)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num13, writer);
		}
		uint num14 = obj.ucPayType;
		if (num14 != 0u)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num14, writer);
		}
		uint num15 = obj.nPrice;
		if (num15 != 0u)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num15, writer);
		}
		uint num16 = obj.usApplyPosX;
		if (num16 != 0u)
		{
			// Fields 16 and 17 need a two-byte tag because the field number shifted by three bits
			// exceeds 127. Field 16 with a varint encodes as 0x80 0x01.
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num16, writer);
		}
		uint num17 = obj.usApplyPosY;
		if (num17 != 0u)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(num17, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads fields 1 to 17 of a CppMsgItem, each as ReadUInt32. Absent fields keep whatever value
	/// obj already had, or zero on a new instance.
	/// </summary>
	private static global::CppMsg.CppMsgItem Read(global::CppMsg.CppMsgItem obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			uint num2;
			// The split at 9 only shortens each chain of comparisons. Numbers above 17, or any
			// number that no branch matches, continue to the extension-data step.
			if (num <= 9)
			{
				if (num == 1)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgItem result = new global::CppMsg.CppMsgItem();
						ProtoReader.NoteObject(result, reader);
						obj = result;
					}
					num2 = reader.ReadUInt32();
					obj.id = num2;
					continue;
				}
				if (num == 2)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgItem result2 = new global::CppMsg.CppMsgItem();
						ProtoReader.NoteObject(result2, reader);
						obj = result2;
					}
					num2 = reader.ReadUInt32();
					obj.dwData = num2;
					continue;
				}
				if (num == 3)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgItem result3 = new global::CppMsg.CppMsgItem();
						ProtoReader.NoteObject(result3, reader);
						obj = result3;
					}
					num2 = reader.ReadUInt32();
					obj.usPosY = num2;
					continue;
				}
				if (num == 4)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgItem result4 = new global::CppMsg.CppMsgItem();
						ProtoReader.NoteObject(result4, reader);
						obj = result4;
					}
					num2 = reader.ReadUInt32();
					obj.usPosX = num2;
					continue;
				}
				if (num == 5)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgItem result5 = new global::CppMsg.CppMsgItem();
						ProtoReader.NoteObject(result5, reader);
						obj = result5;
					}
					num2 = reader.ReadUInt32();
					obj.u4UsedTimes = num2;
					continue;
				}
				if (num == 6)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgItem result6 = new global::CppMsg.CppMsgItem();
						ProtoReader.NoteObject(result6, reader);
						obj = result6;
					}
					num2 = reader.ReadUInt32();
					obj.u8UpLevNum = num2;
					continue;
				}
				if (num == 7)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgItem result7 = new global::CppMsg.CppMsgItem();
						ProtoReader.NoteObject(result7, reader);
						obj = result7;
					}
					num2 = reader.ReadUInt32();
					obj.u20ExpPrecent = num2;
					continue;
				}
				if (num == 8)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgItem result8 = new global::CppMsg.CppMsgItem();
						ProtoReader.NoteObject(result8, reader);
						obj = result8;
					}
					num2 = reader.ReadUInt32();
					obj.usAction = num2;
					continue;
				}
				if (num == 9)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgItem result9 = new global::CppMsg.CppMsgItem();
						ProtoReader.NoteObject(result9, reader);
						obj = result9;
					}
					num2 = reader.ReadUInt32();
					obj.usFlag = num2;
					continue;
				}
			}
			else
			{
				if (num == 10)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgItem result10 = new global::CppMsg.CppMsgItem();
						ProtoReader.NoteObject(result10, reader);
						obj = result10;
					}
					num2 = reader.ReadUInt32();
					obj.nData1 = num2;
					continue;
				}
				if (num == 11)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgItem result11 = new global::CppMsg.CppMsgItem();
						ProtoReader.NoteObject(result11, reader);
						obj = result11;
					}
					num2 = reader.ReadUInt32();
					obj.idTarget = num2;
					continue;
				}
				if (num == 12)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgItem result12 = new global::CppMsg.CppMsgItem();
						ProtoReader.NoteObject(result12, reader);
						obj = result12;
					}
					num2 = reader.ReadUInt32();
					obj.usBuyItemNumber = num2;
					continue;
				}
				if (num == 13)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgItem result13 = new global::CppMsg.CppMsgItem();
						ProtoReader.NoteObject(result13, reader);
						obj = result13;
					}
					num2 = reader.ReadUInt32();
					obj.ucBuyItemWay = num2;
					continue;
				}
				if (num == 14)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgItem result14 = new global::CppMsg.CppMsgItem();
						ProtoReader.NoteObject(result14, reader);
						obj = result14;
					}
					num2 = reader.ReadUInt32();
					obj.ucPayType = num2;
					continue;
				}
				if (num == 15)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgItem result15 = new global::CppMsg.CppMsgItem();
						ProtoReader.NoteObject(result15, reader);
						obj = result15;
					}
					num2 = reader.ReadUInt32();
					obj.nPrice = num2;
					continue;
				}
				if (num == 16)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgItem result16 = new global::CppMsg.CppMsgItem();
						ProtoReader.NoteObject(result16, reader);
						obj = result16;
					}
					num2 = reader.ReadUInt32();
					obj.usApplyPosX = num2;
					continue;
				}
				if (num == 17)
				{
					if (obj == null)
					{
						global::CppMsg.CppMsgItem result17 = new global::CppMsg.CppMsgItem();
						ProtoReader.NoteObject(result17, reader);
						obj = result17;
					}
					num2 = reader.ReadUInt32();
					obj.usApplyPosY = num2;
					continue;
				}
			}
			// Unknown fields are stored on obj, so the Item Write can reproduce them through
			// AppendExtensionData.
			if (obj == null)
			{
				global::CppMsg.CppMsgItem result18 = new global::CppMsg.CppMsgItem();
				ProtoReader.NoteObject(result18, reader);
				obj = result18;
			}
			reader.AppendExtensionData(obj);
		}
		// With no fields in the stream, a new default CppMsgItem is created and returned, never
		// null.
		if (obj == null)
		{
			global::CppMsg.CppMsgItem result19 = new global::CppMsg.CppMsgItem();
			ProtoReader.NoteObject(result19, reader);
			obj = result19;
		}
		return obj;
	}
}
