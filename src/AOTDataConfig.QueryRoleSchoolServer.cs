/*
 * Serializes several CppMsg message classes to and from protobuf wire format using protobuf-net,
 * with one static Write and one Read overload per type on the partial TypeModel. Each Write method
 * rejects any runtime type other than its exact class. It then emits the set fields in
 * field-number order and ends with any stored extension data. Each Read method loops over field
 * headers and dispatches on the field number, creating the target object only when the first field
 * arrives if none was passed in. Unknown fields are kept as extension data, so they round-trip
 * through the matching Write. Nested member records go through the CppMsgST_MEMBERINFO overloads,
 * bracketed by sub-item tokens.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
public sealed partial class AOTDataConfig : TypeModel {
	/// <summary>
	/// Fills obj from the reader, or builds a new instance when obj is null. Fields 1 to 3 are read
	/// as varints into usAction, idTarget and idSubUser, and a later occurrence of the same field
	/// overwrites the earlier value.
	/// </summary>
	private static CppMsg.CppMsgQueryBuiFriend Read(CppMsg.CppMsgQueryBuiFriend obj, ProtoBuf.ProtoReader source) {
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
				// Lazy creation: the object is built and registered with NoteObject before any
				// field is assigned, so a caller passing null gets a fresh instance.
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgQueryBuiFriend(), source);
				}
				obj.usAction = source.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgQueryBuiFriend(), source);
				}
				obj.idTarget = source.ReadUInt32();
				break;
			case 3:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgQueryBuiFriend(), source);
				}
				obj.idSubUser = source.ReadUInt32();
				break;
			// Any other field number is copied into the object's extension data instead of being
			// skipped. A Write that calls AppendExtensionData emits it again.
			default:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgQueryBuiFriend(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		// A message with no fields still yields an empty default instance rather than null.
		if (obj == null)
		{
			ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgQueryBuiFriend(), source);
		}
		return obj;
	}
	/// <summary>
	/// Writes CppMsgQueryInfo fields 1 to 4 as varints and szBuf as repeated field 5. obj must not
	/// be null, because GetType is called on it first.
	/// </summary>
	private static void Write(CppMsg.CppMsgQueryInfo obj, ProtoBuf.ProtoWriter dest) {
		// Only the exact class is accepted, because this writer knows only the base fields; a
		// derived instance makes protobuf-net throw.
		if (obj.GetType() != typeof(CppMsg.CppMsgQueryInfo))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgQueryInfo), obj.GetType());
		uint val0 = obj.idTarget;
		// Zero is the protobuf default, so a zero field is omitted and a reader leaves it at 0.
		// For example, idTarget = 300 writes header byte 0x08 (field 1, varint) followed by 0xAC
		// 0x02, while idTarget = 0 writes nothing.
		if (val0 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val0, dest);
		}
		else
		{
		}
		uint val1 = obj.dwData;
		if (val1 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
		}
		else
		{
		}
		uint val2 = obj.ucAction;
		if (val2 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val2, dest);
		}
		else
		{
		}
		uint val3 = obj.usQueryType;
		if (val3 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val3, dest);
		}
		else
		{
		}
		System.Collections.Generic.List<byte[]> val4 = obj.szBuf;
		// A null list and an empty list both write nothing for field 5.
		if (val4 == null)
		{
		}
		else
		{
			System.Collections.Generic.List<byte[]> enumerable = val4;
			// Each byte array becomes its own length-delimited field-5 record. Byte fields cannot
			// be packed, so three entries produce three headers.
			foreach (byte[] val12 in enumerable)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteBytes(val12, dest);
			}
		}
		// Extension data is written last, after all known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads CppMsgQueryInfo in any field order. Repeated field 5 is gathered by an inner loop, so
	/// consecutive entries are consumed together.
	/// </summary>
	private static CppMsg.CppMsgQueryInfo Read(CppMsg.CppMsgQueryInfo obj, ProtoBuf.ProtoReader source)  {
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgQueryInfo(), source);
				}
				obj.idTarget = source.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgQueryInfo(), source);
				}
				obj.dwData = source.ReadUInt32();
				break;
			case 3:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgQueryInfo(), source);
				}
				obj.ucAction = source.ReadUInt32();
				break;
			case 4:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgQueryInfo(), source);
				}
				obj.usQueryType = source.ReadUInt32();
				break;
			case 5:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgQueryInfo(), source);
				}
				System.Collections.Generic.List<byte[]> val6 = obj.szBuf;
				if (val6 == null)
				{
					val6 = new System.Collections.Generic.List<byte[]>();
				}
				// The current field number is saved so that TryReadFieldHeader only consumes the
				// next header when it is another field 5. For a stream ordered 5, 5, 1, two
				// entries are added and the header for field 1 is left for the outer loop.
				int val7 = source.FieldNumber;
				do
				{
					// Passing null gives each entry a fresh array, instead of joining it to a
					// previous buffer.
					val6.Add(ProtoBuf.ProtoReader.AppendBytes(null, source));
				}
				while (source.TryReadFieldHeader(val7));
				break;
			default:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgQueryInfo(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgQueryInfo(), source);
		}
		return obj;
	}
	/// <summary>
	/// Writes CppMsgResumePlayer: four varint fields, then szName as length-delimited field 5, then
	/// extension data.
	/// </summary>
	private static void Write(CppMsg.CppMsgResumePlayer obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(CppMsg.CppMsgResumePlayer))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgResumePlayer), obj.GetType());
		uint val0 = obj.idAccount;
		if (val0 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val0, dest);
		}
		else
		{
		}
		uint val1 = obj.usLevel;
		if (val1 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
		}
		else
		{
		}
		uint val2 = obj.usProfession;
		if (val2 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val2, dest);
		}
		else
		{
		}
		uint val3 = obj.ucCanRegisterDragonride;
		if (val3 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val3, dest);
		}
		else
		{
		}
		byte[] val4 = obj.szName;
		// Only a null szName is skipped. An empty array is still written as a zero-length field 5.
		if (val4 == null)
		{
		}
		else
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteBytes(val4, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads CppMsgResumePlayer. Varint fields overwrite existing values, and field 5 is merged
	/// into the current szName.
	/// </summary>
	private static CppMsg.CppMsgResumePlayer Read(CppMsg.CppMsgResumePlayer obj, ProtoBuf.ProtoReader source)  {
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgResumePlayer(), source);
				}
				obj.idAccount = source.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgResumePlayer(), source);
				}
				obj.usLevel = source.ReadUInt32();
				break;
			case 3:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgResumePlayer(), source);
				}
				obj.usProfession = source.ReadUInt32();
				break;
			case 4:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgResumePlayer(), source);
				}
				obj.ucCanRegisterDragonride = source.ReadUInt32();
				break;
			case 5:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgResumePlayer(), source);
				}
				// The existing szName is passed in, so a repeated field 5 or a merge into a
				// supplied obj is handled by the library's append semantics rather than by
				// replacing the array.
				byte[] val5 = ProtoBuf.ProtoReader.AppendBytes(obj.szName, source);
				// If nothing comes back, the current szName is kept.
				if (val5 != null)
				{
					obj.szName = val5;
				}
				break;
			default:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgResumePlayer(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgResumePlayer(), source);
		}
		return obj;
	}
	/// <summary>
	/// Writes CppMsgRoleSelect's two account ids as varint fields 1 and 2, omitting each when zero.
	/// </summary>
	private static void Write(CppMsg.CppMsgRoleSelect obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(CppMsg.CppMsgRoleSelect))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgRoleSelect), obj.GetType());
		uint val0 = obj.idAccount;
		if (val0 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val0, dest);
		}
		else
		{
		}
		uint val1 = obj.idAuthoAccount;
		if (val1 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
		}
		else
		{
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads the two account ids. Any other field goes to extension data.
	/// </summary>
	private static CppMsg.CppMsgRoleSelect Read(CppMsg.CppMsgRoleSelect obj, ProtoBuf.ProtoReader source)  {
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgRoleSelect(), source);
				}
				obj.idAccount = source.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgRoleSelect(), source);
				}
				obj.idAuthoAccount = source.ReadUInt32();
				break;
			default:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgRoleSelect(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgRoleSelect(), source);
		}
		return obj;
	}
	/// <summary>
	/// Writes CppMsgSchoolMember: ucAmount as field 1, each setMembers entry as an embedded message
	/// in field 2, and ucAction as field 3.
	/// </summary>
	private static void Write(CppMsg.CppMsgSchoolMember obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(CppMsg.CppMsgSchoolMember))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgSchoolMember), obj.GetType());
		uint val4 = obj.ucAmount;
		if (val4 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val4, dest);
		}
		else
		{
		}
		System.Collections.Generic.List<CppMsg.CppMsgST_MEMBERINFO> val5 = obj.setMembers;
		if (val5 == null)
		{
		}
		else
		{
			System.Collections.Generic.List<CppMsg.CppMsgST_MEMBERINFO> enumerable = val5;
			// For each member the order matters. The field header is written first, then
			// StartSubItem reserves the length prefix, the nested Write fills the body, and
			// EndSubItem completes the length. Skipping EndSubItem would leave the outer message
			// malformed.
			foreach (CppMsg.CppMsgST_MEMBERINFO val14 in enumerable)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoBuf.SubItemToken val15 = ProtoBuf.ProtoWriter.StartSubItem(val14, dest);
				Write(val14, dest);
				ProtoBuf.ProtoWriter.EndSubItem(val15, dest);
			}
		}
		uint val6 = obj.ucAction;
		if (val6 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val6, dest);
		}
		else
		{
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads CppMsgSchoolMember. ucAmount is not checked against the number of member entries read.
	/// </summary>
	private static CppMsg.CppMsgSchoolMember Read(CppMsg.CppMsgSchoolMember obj, ProtoBuf.ProtoReader source)  {
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgSchoolMember(), source);
				}
				obj.ucAmount = source.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgSchoolMember(), source);
				}
				System.Collections.Generic.List<CppMsg.CppMsgST_MEMBERINFO> val11 = obj.setMembers;
				if (val11 == null)
				{
					val11 = new System.Collections.Generic.List<CppMsg.CppMsgST_MEMBERINFO>();
				}
				// This has the same repeated-field grouping as above: consecutive field-2 entries
				// are read in one inner loop.
				int val13 = source.FieldNumber;
				do
				{
					System.Collections.Generic.List<CppMsg.CppMsgST_MEMBERINFO> val12 = val11;
					// StartSubItem reads the length prefix and limits the reader to that entry.
					// The nested Read's header loop therefore stops at the entry's end.
					ProtoBuf.SubItemToken val14 = ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing null makes the nested Read create a new member object for each
					// entry.
					CppMsg.CppMsgST_MEMBERINFO val15 = Read((CppMsg.CppMsgST_MEMBERINFO) null, source);
					// EndSubItem must run before the next header is read, so that the outer
					// message resumes at the right position.
					ProtoBuf.ProtoReader.EndSubItem(val14, source);
					val12.Add(val15);
				}
				while (source.TryReadFieldHeader(val13));
				break;
			case 3:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgSchoolMember(), source);
				}
				obj.ucAction = source.ReadUInt32();
				break;
			default:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgSchoolMember(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgSchoolMember(), source);
		}
		return obj;
	}
	/// <summary>
	/// Writes CppMsgServerInfo: unActionType as an unsigned varint, and the two int fields as
	/// signed varints.
	/// </summary>
	private static void Write(CppMsg.CppMsgServerInfo obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(CppMsg.CppMsgServerInfo))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgServerInfo), obj.GetType());
		uint val0 = obj.unActionType;
		if (val0 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val0, dest);
		}
		else
		{
		}
		int val1 = obj.dwServerSystemTime;
		// WriteInt32 uses plain int32 varint encoding, not zigzag, so a negative value such as
		// -480 takes ten bytes on the wire while 480 takes two.
		if (val1 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
		}
		else
		{
		}
		int val2 = obj.dwServerTimeZone;
		if (val2 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
		}
		else
		{
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads CppMsgServerInfo. Fields 2 and 3 use ReadInt32, matching the signed encoding the
	/// writer uses.
	/// </summary>
	private static CppMsg.CppMsgServerInfo Read(CppMsg.CppMsgServerInfo obj, ProtoBuf.ProtoReader source) {
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgServerInfo(), source);
				}
				obj.unActionType = source.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgServerInfo(), source);
				}
				obj.dwServerSystemTime = source.ReadInt32();
				break;
			case 3:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgServerInfo(), source);
				}
				obj.dwServerTimeZone = source.ReadInt32();
				break;
			default:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgServerInfo(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgServerInfo(), source);
		}
		return obj;
	}
	/// <summary>
	/// Writes the two varint fields of CppMsgST_EudemonAttribInfo, omitting zeros, then its
	/// extension data.
	/// </summary>
	private static void Write(CppMsg.CppMsgST_EudemonAttribInfo obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(CppMsg.CppMsgST_EudemonAttribInfo))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgST_EudemonAttribInfo), obj.GetType());
		uint val0 = obj.dwType;
		if (val0 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val0, dest);
		}
		else
		{
		}
		uint val1 = obj.dwData;
		if (val1 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
		}
		else
		{
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads dwType and dwData from fields 1 and 2. Other fields are kept as extension data.
	/// </summary>
	private static CppMsg.CppMsgST_EudemonAttribInfo Read(CppMsg.CppMsgST_EudemonAttribInfo obj, ProtoBuf.ProtoReader source) {
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgST_EudemonAttribInfo(), source);
				}
				obj.dwType = source.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgST_EudemonAttribInfo(), source);
				}
				obj.dwData = source.ReadUInt32();
				break;
			default:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgST_EudemonAttribInfo(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgST_EudemonAttribInfo(), source);
		}
		return obj;
	}
	/// <summary>
	/// Writes an item attribute pair as varint fields 1 and 2, each skipped when zero.
	/// </summary>
	private static void Write(CppMsg.CppMsgST_ITEMATTRIB obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(CppMsg.CppMsgST_ITEMATTRIB))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgST_ITEMATTRIB), obj.GetType());
		uint val0 = obj.ucAttributeType;
		if (val0 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val0, dest);
		}
		else
		{
		}
		uint val1 = obj.dwAttributeData;
		if (val1 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
		}
		else
		{
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads the attribute type and data. A missing field stays at its current value, which is 0 on
	/// a new object.
	/// </summary>
	private static CppMsg.CppMsgST_ITEMATTRIB Read(CppMsg.CppMsgST_ITEMATTRIB obj, ProtoBuf.ProtoReader source) {
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgST_ITEMATTRIB(), source);
				}
				obj.ucAttributeType = source.ReadUInt32();
				break;
			case 2:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgST_ITEMATTRIB(), source);
				}
				obj.dwAttributeData = source.ReadUInt32();
				break;
			default:
				if (obj == null)
				{
					ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgST_ITEMATTRIB(), source);
				}
				source.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgST_ITEMATTRIB(), source);
		}
		return obj;
	}
	/// <summary>
	/// Writes one member record, normally as the body of a sub-item started by the
	/// CppMsgSchoolMember writer. The two byte-array names come first as fields 1 and 2, followed
	/// by scalar fields 3 to 20 in number order.
	/// </summary>
	private static void Write(CppMsg.CppMsgST_MEMBERINFO obj, ProtoBuf.ProtoWriter dest) {
		if (obj.GetType() != typeof(CppMsg.CppMsgST_MEMBERINFO))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgST_MEMBERINFO), obj.GetType());
		byte[] val0 = obj.szName;
		// A null name is left out, but an empty array is written as a zero-length field.
		if (val0 == null)
		{
		}
		else
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteBytes(val0, dest);
		}
		byte[] val1 = obj.szMate;
		if (val1 == null)
		{
		}
		else
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteBytes(val1, dest);
		}
		uint val2 = obj.ucLevel;
		if (val2 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val2, dest);
		}
		else
		{
		}
		uint val3 = obj.ucProfession;
		if (val3 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val3, dest);
		}
		else
		{
		}
		uint val4 = obj.ucBetrayalDays;
		if (val4 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val4, dest);
		}
		else
		{
		}
		uint val5 = obj.usPkValue;
		if (val5 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val5, dest);
		}
		else
		{
		}
		uint val6 = obj.usRank;
		if (val6 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val6, dest);
		}
		else
		{
		}
		uint val7 = obj.ucNobilityRank;
		if (val7 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val7, dest);
		}
		else
		{
		}
		uint val8 = obj.ucRelation;
		if (val8 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val8, dest);
		}
		else
		{
		}
		uint val9 = obj.ucStatus;
		if (val9 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val9, dest);
		}
		else
		{
		}
		uint val10 = obj.ucMemberTitle;
		if (val10 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val10, dest);
		}
		else
		{
		}
		uint val11 = obj.dwSynID_Rank;
		if (val11 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val11, dest);
		}
		else
		{
		}
		uint val12 = obj.dwLookFace;
		if (val12 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val12, dest);
		}
		else
		{
		}
		uint val13 = obj.usStatus;
		if (val13 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val13, dest);
		}
		else
		{
		}
		uint val14 = obj.usBattleLev;
		if (val14 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val14, dest);
		}
		else
		{
		}
		// nJoinDate is signed, so it is written with WriteInt32. As with the server time fields, a
		// negative value costs ten bytes.
		int val15 = obj.nJoinDate;
		if (val15 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val15, dest);
		}
		else
		{
		}
		uint val16 = obj.usChallengePos;
		if (val16 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(17, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val16, dest);
		}
		else
		{
		}
		uint val17 = obj.bSell;
		if (val17 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val17, dest);
		}
		else
		{
		}
		uint val18 = obj.idMember;
		if (val18 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val18, dest);
		}
		else
		{
		}
		uint val19 = obj.bBox;
		if (val19 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteUInt32(val19, dest);
		}
		else
		{
		}
		// Extension data is appended inside the member's sub-item, so unknown member fields stay
		// attached to that member.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}
