/*
 * Turns NetMsg error and consignee messages and DataConfig scene, string and rank tables into
 * protobuf bytes and back, using protobuf-net's ProtoWriter and ProtoReader with one explicit
 * Write and one Read per type. Each Write checks the exact runtime type, emits fields in ascending
 * field-number order with their wire types, and ends with any extension data the object carries.
 * Each Read loops over field headers until the reader returns 0, builds the target on the first
 * field and registers it with NoteObject, and sends unknown field numbers to extension data. The
 * Array types wrap every element in a length-delimited sub-item, so an element's Read stops at the
 * boundary set by StartSubItem.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// The Read and Write methods that no other piece of AOTDataConfig holds, written in the shape of
/// their generated neighbours from the contracts in 002_NetMsg: required fields are always written,
/// optional ones only when they differ from their DefaultValue, and unknown fields are kept as
/// extension data.
/// </summary>
public sealed partial class AOTDataConfig : TypeModel
{
	/// <summary>
	/// errcode (field 1) is required and always written. desc (field 2) defaults to "" and is left
	/// out when null or empty.
	/// </summary>
	private static void Write(NetMsg.ErrorMsg a, ProtoBuf.ProtoWriter b)
	{
		// The exact-type check rejects derived classes, because this writer only knows the members
		// that ErrorMsg itself declares.
		if (a.GetType() != typeof(NetMsg.ErrorMsg))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.ErrorMsg), a.GetType());
		}
		int errcode = a.errcode;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		ProtoBuf.ProtoWriter.WriteInt32(errcode, b);
		string desc = a.desc;
		// Leaving out an empty desc still round-trips, because a reader that finds no field 2
		// leaves desc at its initial value.
		if (desc != null && desc != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(desc, b);
		}
		// Extension data goes after the known fields, so unknown fields kept by an earlier Read
		// are written back out unchanged.
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Fills a, or a new ErrorMsg when a is null, until ReadFieldHeader returns 0 at the end of the
	/// message or sub-item. Fields may arrive in any order, and a repeated field number overwrites
	/// the earlier value.
	/// </summary>
	private static NetMsg.ErrorMsg Read(NetMsg.ErrorMsg a, ProtoBuf.ProtoReader b)
	{
		int fieldHeader;
		while ((fieldHeader = b.ReadFieldHeader()) > 0)
		{
			switch (fieldHeader)
			{
			case 1:
			{
				// The object is created lazily on the first field, and NoteObject registers it
				// with the reader right after it is built.
				if (a == null)
				{
					a = new NetMsg.ErrorMsg();
					ProtoBuf.ProtoReader.NoteObject(a, b);
				}
				// errcode is a plain int, so any value is stored, not only the ErrCode members.
				int num = b.ReadInt32();
				a.errcode = num;
				break;
			}
			case 2:
			{
				if (a == null)
				{
					a = new NetMsg.ErrorMsg();
					ProtoBuf.ProtoReader.NoteObject(a, b);
				}
				string text = b.ReadString();
				// A null string leaves desc as it was; otherwise the last field 2 in the stream
				// wins.
				if (text != null)
				{
					a.desc = text;
				}
				break;
			}
			default:
			{
				if (a == null)
				{
					a = new NetMsg.ErrorMsg();
					ProtoBuf.ProtoReader.NoteObject(a, b);
				}
				// An unrecognised field number, for example 3, is copied raw into a's extension
				// data instead of failing, and Write sends it back out through
				// AppendExtensionData.
				b.AppendExtensionData(a);
				break;
			}
			}
		}
		// A message with no fields still yields a fresh ErrorMsg, so a null a never comes back as
		// null.
		if (a == null)
		{
			a = new NetMsg.ErrorMsg();
			ProtoBuf.ProtoReader.NoteObject(a, b);
		}
		return a;
	}

	/// <summary>
	/// Writes a bare ErrCode as field 1: OK is 0 and FAIL is 1. Any other value throws.
	/// </summary>
	private static void Write(NetMsg.ErrorMsg.ErrCode a, ProtoBuf.ProtoWriter b)
	{
		// The header is written before the switch, so an undefined value throws after field 1's
		// header is already in the stream.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
		// Each member is mapped to its wire number one by one instead of being cast, so a value
		// such as (ErrCode)7 reaches the default branch.
		switch (a)
		{
		case NetMsg.ErrorMsg.ErrCode.OK:
			ProtoBuf.ProtoWriter.WriteInt32(0, b);
			break;
		case NetMsg.ErrorMsg.ErrCode.FAIL:
			ProtoBuf.ProtoWriter.WriteInt32(1, b);
			break;
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
			break;
		}
	}

	/// <summary>
	/// Unlike the message readers, this reads no field header: the caller must already have
	/// consumed it, so the reader sits on the varint. 0 gives OK, 1 gives FAIL, and any other
	/// value, such as 5, goes to ThrowEnumException.
	/// </summary>
	private static NetMsg.ErrorMsg.ErrCode Read(NetMsg.ErrorMsg.ErrCode a, ProtoBuf.ProtoReader b)
	{
		NetMsg.ErrorMsg.ErrCode result;
		int value = b.ReadInt32();
		switch (value)
		{
		case 0:
			result = NetMsg.ErrorMsg.ErrCode.OK;
			break;
		case 1:
			result = NetMsg.ErrorMsg.ErrCode.FAIL;
			break;
		default:
			b.ThrowEnumException(typeof(NetMsg.ErrorMsg.ErrCode), value);
			result = NetMsg.ErrorMsg.ErrCode.OK;
			break;
		}
		return result;
	}

	/// <summary>
	/// Every field is optional: id (1) is left out when 0, name, phone and addr (2 to 4) when null
	/// or empty.
	/// </summary>
	private static void Write(NetMsg.IntegralConsigneeReal a, ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(NetMsg.IntegralConsigneeReal))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.IntegralConsigneeReal), a.GetType());
		}
		long id = a.id;
		// Because 0 is skipped, a zero id looks the same on the wire as a missing one, and Read
		// then leaves id at its initial value.
		if (id != 0L)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt64(id, b);
		}
		string name = a.name;
		if (name != null && name != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(name, b);
		}
		string phone = a.phone;
		if (phone != null && phone != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(phone, b);
		}
		string addr = a.addr;
		if (addr != null && addr != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(addr, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Uses the same loop as Read(ErrorMsg). Fields 1 to 4 fill id, name, phone and addr, a null
	/// string leaves its member as it was, and any other field number goes to extension data.
	/// </summary>
	private static NetMsg.IntegralConsigneeReal Read(NetMsg.IntegralConsigneeReal a, ProtoBuf.ProtoReader b)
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
					a = new NetMsg.IntegralConsigneeReal();
					ProtoBuf.ProtoReader.NoteObject(a, b);
				}
				long num = b.ReadInt64();
				a.id = num;
				break;
			}
			case 2:
			{
				if (a == null)
				{
					a = new NetMsg.IntegralConsigneeReal();
					ProtoBuf.ProtoReader.NoteObject(a, b);
				}
				string text = b.ReadString();
				if (text != null)
				{
					a.name = text;
				}
				break;
			}
			case 3:
			{
				if (a == null)
				{
					a = new NetMsg.IntegralConsigneeReal();
					ProtoBuf.ProtoReader.NoteObject(a, b);
				}
				string text2 = b.ReadString();
				if (text2 != null)
				{
					a.phone = text2;
				}
				break;
			}
			case 4:
			{
				if (a == null)
				{
					a = new NetMsg.IntegralConsigneeReal();
					ProtoBuf.ProtoReader.NoteObject(a, b);
				}
				string text3 = b.ReadString();
				if (text3 != null)
				{
					a.addr = text3;
				}
				break;
			}
			default:
			{
				if (a == null)
				{
					a = new NetMsg.IntegralConsigneeReal();
					ProtoBuf.ProtoReader.NoteObject(a, b);
				}
				b.AppendExtensionData(a);
				break;
			}
			}
		}
		// Returns a non-null object even when the stream holds no fields.
		if (a == null)
		{
			a = new NetMsg.IntegralConsigneeReal();
			ProtoBuf.ProtoReader.NoteObject(a, b);
		}
		return a;
	}

	/// <summary>
	/// The counterpart of Read(IntegralConsigneeVirtual) in AOTDataConfig.IntegralConsignee.cs: id (1) as a 64-bit
	/// varint, game_type, region_id and server_id (3 to 5) as 32-bit varints, each left out when 0,
	/// and passport_account (2) left out when null or empty.
	/// </summary>
	private static void Write(NetMsg.IntegralConsigneeVirtual a, ProtoBuf.ProtoWriter b)
	{
		if (a.GetType() != typeof(NetMsg.IntegralConsigneeVirtual))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(NetMsg.IntegralConsigneeVirtual), a.GetType());
		}
		long id = a.id;
		if (id != 0L)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt64(id, b);
		}
		string passport_account = a.passport_account;
		if (passport_account != null && passport_account != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
			ProtoBuf.ProtoWriter.WriteString(passport_account, b);
		}
		int game_type = a.game_type;
		// game_type, region_id and server_id go through WriteInt32, so a negative value takes ten
		// bytes under protobuf's int32 varint encoding.
		if (game_type != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(game_type, b);
		}
		int region_id = a.region_id;
		if (region_id != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(region_id, b);
		}
		int server_id = a.server_id;
		if (server_id != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
			ProtoBuf.ProtoWriter.WriteInt32(server_id, b);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Same layout as the ProfessionalNameArray writer: one length-delimited field-1 record per
	/// element, then the extension data.
	/// </summary>
	private static void Write(DataConfig.SafetyCheckItemDefArray instance, global::ProtoBuf.ProtoWriter dest) {
		if (instance.GetType() != typeof(DataConfig.SafetyCheckItemDefArray)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.SafetyCheckItemDefArray), instance.GetType());

		global::System.Collections.Generic.List<global::DataConfig.SafetyCheckItemDef> typedSeq;
		// When items is null nothing is written for field 1, so a null list and an empty list give
		// the same bytes.
		if ((typedSeq = instance.items) != null) {
			for (global::System.Collections.Generic.IEnumerator<global::DataConfig.SafetyCheckItemDef> en = typedSeq.GetEnumerator(); en.MoveNext();) {
				// Each element is framed on its own: a header with the length-delimited wire type,
				// StartSubItem for the length prefix, the element's body from its Write, then
				// EndSubItem to complete the prefix.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
				AOTDataConfig.Write(en.Current, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads repeated field-1 records as SafetyCheckItemDef elements. When instance.items is
	/// already a list, the decoded elements are added after the ones it already holds.
	/// </summary>
	private static DataConfig.SafetyCheckItemDefArray Read(DataConfig.SafetyCheckItemDefArray instance, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SafetyCheckItemDefArray(), source);
					global::System.Collections.Generic.List<DataConfig.SafetyCheckItemDef> field = instance.items;
					if (field == null) field = new global::System.Collections.Generic.List<DataConfig.SafetyCheckItemDef>();
					// diff keeps the current field number, 1, so the do-while can take consecutive
					// field-1 records through TryReadFieldHeader without going back to the switch.
					// For fields 1, 1, 1, 5 the inner loop reads three elements, and field 5 then
					// reaches the outer loop's default branch.
					int diff = source.FieldNumber;
					do {
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// Passing null makes the element reader build a fresh object for every
						// record.
						DataConfig.SafetyCheckItemDef item = AOTDataConfig.Read((DataConfig.SafetyCheckItemDef)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						field.Add(item);
					} while (source.TryReadFieldHeader(diff));
					break;
				}
				default: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SafetyCheckItemDefArray(), source);
					source.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SafetyCheckItemDefArray(), source);
		return instance;
	}

	/// <summary>
	/// Writes one Scene. Fields 1 to 7 are required: the two strings are written whenever they are
	/// non-null, and the three positions always go as Fixed32 floats. AudioClipID (8) is left out
	/// when 0.
	/// </summary>
	private static void Write(DataConfig.Scene instance, global::ProtoBuf.ProtoWriter dest) {
		if (instance.GetType() != typeof(DataConfig.Scene)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.Scene), instance.GetType());

		uint val = instance.sceneID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		string val1;
		// Only null is skipped here, not the empty string, so an empty desc or resName is still
		// written and a reader sets the member to "".
		if ((val1 = instance.desc) != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
		}
		string val2;
		if ((val2 = instance.resName) != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
		}
		uint val3 = instance.type;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(val3, dest);
		float val4 = instance.enterPosX;
		// Fixed32 floats always take four bytes, so the three positions use 15 bytes per Scene:
		// three one-byte headers plus twelve bytes of values.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
		global::ProtoBuf.ProtoWriter.WriteSingle(val4, dest);
		float val5 = instance.enterPosY;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
		global::ProtoBuf.ProtoWriter.WriteSingle(val5, dest);
		float val6 = instance.enterPosZ;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
		global::ProtoBuf.ProtoWriter.WriteSingle(val6, dest);
		int val7 = instance.AudioClipID;
		if (val7 != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(val7, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Each field number from 1 to 8 sets one member. A member whose field is missing keeps its
	/// value, or its initial value on a new Scene.
	/// </summary>
	private static DataConfig.Scene Read(DataConfig.Scene instance, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.Scene(), source);
					instance.sceneID = source.ReadUInt32();
					break;
				}
				case 2: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.Scene(), source);
					string val;
					if ((val = source.ReadString()) != null) instance.desc = val;
					break;
				}
				case 3: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.Scene(), source);
					string val;
					if ((val = source.ReadString()) != null) instance.resName = val;
					break;
				}
				case 4: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.Scene(), source);
					instance.type = source.ReadUInt32();
					break;
				}
				case 5: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.Scene(), source);
					// ReadSingle matches the Fixed32 wire type that Write uses for fields 5 to 7.
					instance.enterPosX = source.ReadSingle();
					break;
				}
				case 6: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.Scene(), source);
					instance.enterPosY = source.ReadSingle();
					break;
				}
				case 7: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.Scene(), source);
					instance.enterPosZ = source.ReadSingle();
					break;
				}
				case 8: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.Scene(), source);
					instance.AudioClipID = source.ReadInt32();
					break;
				}
				default: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.Scene(), source);
					source.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.Scene(), source);
		return instance;
	}

	/// <summary>
	/// Writes each Scene in list order as its own length-delimited field-1 record through
	/// Write(Scene). With items null or empty, only extension data is written.
	/// </summary>
	private static void Write(DataConfig.SceneArray instance, global::ProtoBuf.ProtoWriter dest) {
		if (instance.GetType() != typeof(DataConfig.SceneArray)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.SceneArray), instance.GetType());

		global::System.Collections.Generic.List<global::DataConfig.Scene> typedSeq;
		if ((typedSeq = instance.items) != null) {
			for (global::System.Collections.Generic.IEnumerator<global::DataConfig.Scene> en = typedSeq.GetEnumerator(); en.MoveNext();) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
				AOTDataConfig.Write(en.Current, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Uses the same loop as Read(SafetyCheckItemDefArray), with Scene elements. Consecutive
	/// field-1 records are read in one run of the inner do-while.
	/// </summary>
	private static DataConfig.SceneArray Read(DataConfig.SceneArray instance, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SceneArray(), source);
					global::System.Collections.Generic.List<DataConfig.Scene> field = instance.items;
					if (field == null) field = new global::System.Collections.Generic.List<DataConfig.Scene>();
					int diff = source.FieldNumber;
					do {
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						DataConfig.Scene item = AOTDataConfig.Read((DataConfig.Scene)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						field.Add(item);
					} while (source.TryReadFieldHeader(diff));
					break;
				}
				default: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SceneArray(), source);
					source.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SceneArray(), source);
		return instance;
	}

	/// <summary>
	/// Same layout as ProfessionalName: stringID (1) always, Content (2) whenever it is non-null.
	/// </summary>
	private static void Write(DataConfig.StrDef instance, global::ProtoBuf.ProtoWriter dest) {
		if (instance.GetType() != typeof(DataConfig.StrDef)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.StrDef), instance.GetType());

		// stringID is written even when it is 0, so a zero id is still present on the wire.
		uint val = instance.stringID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		string val1;
		if ((val1 = instance.Content) != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Fields 1 and 2 fill stringID and Content. An absent or null Content leaves the member as it
	/// was.
	/// </summary>
	private static DataConfig.StrDef Read(DataConfig.StrDef instance, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.StrDef(), source);
					instance.stringID = source.ReadUInt32();
					break;
				}
				case 2: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.StrDef(), source);
					string val;
					if ((val = source.ReadString()) != null) instance.Content = val;
					break;
				}
				default: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.StrDef(), source);
					source.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.StrDef(), source);
		return instance;
	}

	/// <summary>
	/// Each StrDef goes out in list order as a length-delimited field-1 record.
	/// </summary>
	private static void Write(DataConfig.StrDefArray instance, global::ProtoBuf.ProtoWriter dest) {
		if (instance.GetType() != typeof(DataConfig.StrDefArray)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.StrDefArray), instance.GetType());

		global::System.Collections.Generic.List<global::DataConfig.StrDef> typedSeq;
		if ((typedSeq = instance.items) != null) {
			for (global::System.Collections.Generic.IEnumerator<global::DataConfig.StrDef> en = typedSeq.GetEnumerator(); en.MoveNext();) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
				AOTDataConfig.Write(en.Current, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Decodes consecutive field-1 records into StrDef elements through Read(StrDef), and adds them
	/// to instance.items when that is already a list.
	/// </summary>
	private static DataConfig.StrDefArray Read(DataConfig.StrDefArray instance, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.StrDefArray(), source);
					global::System.Collections.Generic.List<DataConfig.StrDef> field = instance.items;
					if (field == null) field = new global::System.Collections.Generic.List<DataConfig.StrDef>();
					int diff = source.FieldNumber;
					do {
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						DataConfig.StrDef item = AOTDataConfig.Read((DataConfig.StrDef)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						field.Add(item);
					} while (source.TryReadFieldHeader(diff));
					break;
				}
				default: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.StrDefArray(), source);
					source.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.StrDefArray(), source);
		return instance;
	}

	/// <summary>
	/// Same layout as StrDef: stringID (1) always, Content (2) whenever it is non-null.
	/// </summary>
	private static void Write(DataConfig.SynRankDef instance, global::ProtoBuf.ProtoWriter dest) {
		if (instance.GetType() != typeof(DataConfig.SynRankDef)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.SynRankDef), instance.GetType());

		uint val = instance.stringID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
		string val1;
		if ((val1 = instance.Content) != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Fields 1 and 2 fill stringID and Content, and anything else goes to extension data.
	/// </summary>
	private static DataConfig.SynRankDef Read(DataConfig.SynRankDef instance, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SynRankDef(), source);
					instance.stringID = source.ReadUInt32();
					break;
				}
				case 2: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SynRankDef(), source);
					string val;
					if ((val = source.ReadString()) != null) instance.Content = val;
					break;
				}
				default: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SynRankDef(), source);
					source.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SynRankDef(), source);
		return instance;
	}

	/// <summary>
	/// Each SynRankDef goes out in list order as a length-delimited field-1 record through
	/// Write(SynRankDef).
	/// </summary>
	private static void Write(DataConfig.SynRankDefArray instance, global::ProtoBuf.ProtoWriter dest) {
		if (instance.GetType() != typeof(DataConfig.SynRankDefArray)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.SynRankDefArray), instance.GetType());

		global::System.Collections.Generic.List<global::DataConfig.SynRankDef> typedSeq;
		if ((typedSeq = instance.items) != null) {
			for (global::System.Collections.Generic.IEnumerator<global::DataConfig.SynRankDef> en = typedSeq.GetEnumerator(); en.MoveNext();) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
				AOTDataConfig.Write(en.Current, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Decodes consecutive field-1 records into SynRankDef elements, and adds them to
	/// instance.items when that is already a list.
	/// </summary>
	private static DataConfig.SynRankDefArray Read(DataConfig.SynRankDefArray instance, global::ProtoBuf.ProtoReader source) {
		int num;
		while ((num = source.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SynRankDefArray(), source);
					global::System.Collections.Generic.List<DataConfig.SynRankDef> field = instance.items;
					if (field == null) field = new global::System.Collections.Generic.List<DataConfig.SynRankDef>();
					int diff = source.FieldNumber;
					do {
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						DataConfig.SynRankDef item = AOTDataConfig.Read((DataConfig.SynRankDef)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						field.Add(item);
					} while (source.TryReadFieldHeader(diff));
					break;
				}
				default: {
					if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SynRankDefArray(), source);
					source.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SynRankDefArray(), source);
		return instance;
	}
}
