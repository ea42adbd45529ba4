/*
 * Serializes protobuf-net messages by hand. It reads CppMsgDataArray, reads and writes
 * CppMsgEudemonAttrib, and writes CppMsgEudInfo_ST, with one static Read or Write overload per
 * message type. Each Read pulls field headers from a ProtoReader until the current message or
 * sub-item ends, dispatches on the field number, and creates the target object lazily on the first
 * field it sees. Fields with unknown numbers are kept as extension data. Each Write emits known
 * fields in ascending field-number order, then appends that extension data. Nested messages and
 * packed lists must pair StartSubItem with EndSubItem through the returned token, so the reader
 * and writer know where the inner block stops.
 */
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006

    public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills the passed-in instance, or a new CppMsgDataArray when null, from the reader's
        /// current message. Fields 1 and 2 are scalar uint32 values. Fields 3 through 9 are
        /// repeated numbers that may arrive packed or unpacked. When the caller supplies an
        /// existing instance, scalar fields are overwritten and list values are appended, so
        /// decoding merges into it rather than replacing it.
        /// </summary>
        private static global::CppMsg.CppMsgDataArray Read(global::CppMsg.CppMsgDataArray instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns zero when the message ends, or at the boundary of the
            // enclosing sub-item. That zero is what ends this loop, even for messages nested in a
            // larger stream.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // The instance is created only once a field actually arrives, and
                            // NoteObject registers it with the reader so reference tracking sees
                            // the same object. Example: a header for field 1 followed by varint 5
                            // produces ucAction = 5.
                            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::CppMsg.CppMsgDataArray(), source);
                            var tmp = source.ReadUInt32();
                            instance.ucAction = tmp;
                            continue;
                        }

                    case 2:
                        {
                            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::CppMsg.CppMsgDataArray(), source);
                            var tmp = source.ReadUInt32();
                            instance.ucAmout = tmp;
                            continue;
                        }

                    case 3:
                        {
                            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::CppMsg.CppMsgDataArray(), source);
                            // Values for field 3 are appended to this list in wire order.
                            // Duplicates are kept, and no range check is made beyond what
                            // ReadUInt32 itself enforces.
                            var list = instance.ucChar;
                            if (list == null) list = new global::System.Collections.Generic.List<uint>();
                            // A non-String wire type means the unpacked form, where every element
                            // carries its own header. The String wire type means the packed form:
                            // one length-prefixed block of varints. Example: bytes 0x1A 0x03 0x01
                            // 0x02 0x03 are field 3 packed with length 3, yielding elements 1, 2
                            // and 3 through the else branch.
                            if (source.WireType != ProtoBuf.WireType.String)
                            {
                                // The field number is captured before the loop because
                                // TryReadFieldHeader consumes the next header only when it matches
                                // this number. A run of repeated headers is drained here, and any
                                // other field is left for the outer loop.
                                var fieldNum = source.FieldNumber;
                                do
                                {
                                    var tmp = source.ReadUInt32();
                                    list.Add(tmp);
                                }
                                while (source.TryReadFieldHeader(fieldNum));
                            }
                            else
                            {
                                // StartSubItem returns a token that limits reading to the packed
                                // block. HasSubValue stays true while bytes remain in the block,
                                // and EndSubItem with the same token restores the outer limit.
                                // Skipping EndSubItem would leave the reader confined to the
                                // block's end.
                                var tmp = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                                {
                                    var newItem = source.ReadUInt32();
                                    list.Add(newItem);
                                }
                                global::ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                            }
                            continue;
                        }

                    case 4:
                        {
                            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::CppMsg.CppMsgDataArray(), source);
                            // Field 4 follows the same packed-or-unpacked handling as field 3,
                            // reading uint32 values into cChar.
                            var list = instance.cChar;
                            if (list == null) list = new global::System.Collections.Generic.List<uint>();
                            if (source.WireType != ProtoBuf.WireType.String)
                            {
                                var fieldNum = source.FieldNumber;
                                do
                                {
                                    var tmp = source.ReadUInt32();
                                    list.Add(tmp);
                                }
                                while (source.TryReadFieldHeader(fieldNum));
                            }
                            else
                            {
                                var tmp = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                                {
                                    var newItem = source.ReadUInt32();
                                    list.Add(newItem);
                                }
                                global::ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                            }
                            continue;
                        }

                    case 5:
                        {
                            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::CppMsg.CppMsgDataArray(), source);
                            // Field 5 repeats the packed-or-unpacked pattern for usShort, still
                            // using uint32 reads, so values wider than 16 bits are accepted as
                            // they come.
                            var list = instance.usShort;
                            if (list == null) list = new global::System.Collections.Generic.List<uint>();
                            if (source.WireType != ProtoBuf.WireType.String)
                            {
                                var fieldNum = source.FieldNumber;
                                do
                                {
                                    var tmp = source.ReadUInt32();
                                    list.Add(tmp);
                                }
                                while (source.TryReadFieldHeader(fieldNum));
                            }
                            else
                            {
                                var tmp = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                                {
                                    var newItem = source.ReadUInt32();
                                    list.Add(newItem);
                                }
                                global::ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                            }
                            continue;
                        }

                    case 6:
                        {
                            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::CppMsg.CppMsgDataArray(), source);
                            // Field 6 decodes sShort as uint32 values in the same way as the
                            // fields above. No sign conversion is applied.
                            var list = instance.sShort;
                            if (list == null) list = new global::System.Collections.Generic.List<uint>();
                            if (source.WireType != ProtoBuf.WireType.String)
                            {
                                var fieldNum = source.FieldNumber;
                                do
                                {
                                    var tmp = source.ReadUInt32();
                                    list.Add(tmp);
                                }
                                while (source.TryReadFieldHeader(fieldNum));
                            }
                            else
                            {
                                var tmp = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                                {
                                    var newItem = source.ReadUInt32();
                                    list.Add(newItem);
                                }
                                global::ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                            }
                            continue;
                        }

                    case 7:
                        {
                            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::CppMsg.CppMsgDataArray(), source);
                            // Field 7 switches to 64-bit reads: ReadUInt64 fills a ulong list, and
                            // both the packed and the per-header forms are supported.
                            var list = instance.dwLong;
                            if (list == null) list = new global::System.Collections.Generic.List<ulong>();
                            if (source.WireType != ProtoBuf.WireType.String)
                            {
                                var fieldNum = source.FieldNumber;
                                do
                                {
                                    var tmp = source.ReadUInt64();
                                    list.Add(tmp);
                                }
                                while (source.TryReadFieldHeader(fieldNum));
                            }
                            else
                            {
                                var tmp = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                                {
                                    var newItem = source.ReadUInt64();
                                    list.Add(newItem);
                                }
                                global::ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                            }
                            continue;
                        }

                    case 8:
                        {
                            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::CppMsg.CppMsgDataArray(), source);
                            // Field 8 is the only signed repeated field here. ReadInt64 reads a
                            // plain varint, so a negative value such as -1 occupies ten bytes on
                            // the wire rather than being zigzag encoded.
                            var list = instance.nLong;
                            if (list == null) list = new global::System.Collections.Generic.List<long>();
                            if (source.WireType != ProtoBuf.WireType.String)
                            {
                                var fieldNum = source.FieldNumber;
                                do
                                {
                                    // In the unpacked branch the element's own wire type decides
                                    // how ReadInt64 interprets the bytes. In the packed branch the
                                    // wire type is forced to Variant by HasSubValue.
                                    var tmp = source.ReadInt64();
                                    list.Add(tmp);
                                }
                                while (source.TryReadFieldHeader(fieldNum));
                            }
                            else
                            {
                                var tmp = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                                {
                                    var newItem = source.ReadInt64();
                                    list.Add(newItem);
                                }
                                global::ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                            }
                            continue;
                        }

                    case 9:
                        {
                            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::CppMsg.CppMsgDataArray(), source);
                            // Field 9 is read like field 7, as unsigned 64-bit values appended to
                            // u64Long.
                            var list = instance.u64Long;
                            if (list == null) list = new global::System.Collections.Generic.List<ulong>();
                            if (source.WireType != ProtoBuf.WireType.String)
                            {
                                var fieldNum = source.FieldNumber;
                                do
                                {
                                    var tmp = source.ReadUInt64();
                                    list.Add(tmp);
                                }
                                while (source.TryReadFieldHeader(fieldNum));
                            }
                            else
                            {
                                var tmp = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                                {
                                    var newItem = source.ReadUInt64();
                                    list.Add(newItem);
                                }
                                global::ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                            }
                            continue;
                        }

                    // Any field number outside 1 through 9 is copied into the instance's extension
                    // data, which the instance needs for this, rather than being discarded. Both
                    // this break and the case blocks' continue lead back to reading the next
                    // header.
                    default:
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::CppMsg.CppMsgDataArray(), source);
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // A message with no fields at all, such as an empty sub-item, still yields a fresh
            // non-null instance, so callers never receive null from this method.
            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::CppMsg.CppMsgDataArray(), source);
            return instance;
        }

        /// <summary>
        /// Writes a CppMsgEudemonAttrib. Fields 1 to 3 are varint uint32 values that are skipped
        /// when zero; the reader then leaves them at their default, so the value survives a round
        /// trip. Example: idUser = 300 is written as 0x08 0xAC 0x02, while idUser = 0 writes
        /// nothing. Field 4 writes every list element as its own length-prefixed sub-message, with
        /// one header per element and no packing. A null list writes nothing, and each element is
        /// encoded by the matching Write overload between StartSubItem and EndSubItem.
        /// </summary>
        private static void Write(global::CppMsg.CppMsgEudemonAttrib instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact type is accepted. A derived instance throws here because this writer
            // knows only the declared fields and would silently drop any extra state.
            if (instance.GetType() != typeof(global::CppMsg.CppMsgEudemonAttrib)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgEudemonAttrib), instance.GetType());
            { var tmp = instance.idUser; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.idEudemon; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.dwAttributeNum; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var list = instance.setEudemonAttrib; if (list != null) { var list_tmp = list; foreach (var item in list_tmp) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest); var tok = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest); Write(item, dest); global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest); } } }
            // Unknown fields captured when this object was read are written back after the known
            // ones, so data passed through this code keeps fields it does not understand.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads a CppMsgEudemonAttrib into the given instance, or into a new one when null. Three
        /// uint32 scalars come first, then a repeated list of nested CppMsgST_EudemonAttribInfo
        /// messages, and other field numbers go to extension data.
        /// </summary>
        private static global::CppMsg.CppMsgEudemonAttrib Read(global::CppMsg.CppMsgEudemonAttrib instance, global::ProtoBuf.ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // Lazy creation plus NoteObject happens in every case, so the object
                            // exists and is registered before its first field is assigned.
                            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::CppMsg.CppMsgEudemonAttrib(), source);
                            var tmp = source.ReadUInt32();
                            instance.idUser = tmp;
                            continue;
                        }

                    case 2:
                        {
                            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::CppMsg.CppMsgEudemonAttrib(), source);
                            var tmp = source.ReadUInt32();
                            instance.idEudemon = tmp;
                            continue;
                        }

                    case 3:
                        {
                            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::CppMsg.CppMsgEudemonAttrib(), source);
                            var tmp = source.ReadUInt32();
                            instance.dwAttributeNum = tmp;
                            continue;
                        }

                    case 4:
                        {
                            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::CppMsg.CppMsgEudemonAttrib(), source);
                            // Elements decoded for field 4 are appended after any elements the
                            // list already holds, so merging into an existing instance extends the
                            // list rather than replacing it.
                            var list = instance.setEudemonAttrib;
                            if (list == null) list = new global::System.Collections.Generic.List<global::CppMsg.CppMsgST_EudemonAttribInfo>();
                            // Repeated messages have no packed form, so every element carries its
                            // own header. The captured number lets TryReadFieldHeader keep
                            // consuming consecutive field-4 entries.
                            var fieldNum = source.FieldNumber;
                            do
                            {
                                // StartSubItem bounds the reader to this element's length prefix.
                                // The nested Read then sees ReadFieldHeader return zero at the
                                // element's end instead of running into the parent's following
                                // fields.
                                var tmp = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // Passing null makes the nested Read allocate a new element per
                                // entry, so list items never share an object.
                                var newItem = Read((global::CppMsg.CppMsgST_EudemonAttribInfo)null, source);
                                // EndSubItem must come after the nested Read and use the same
                                // token. It checks that the element was consumed exactly and
                                // restores the parent's limit before the next header is tried.
                                global::ProtoBuf.ProtoReader.EndSubItem(tmp, source);
                                list.Add(newItem);
                            }
                            while (source.TryReadFieldHeader(fieldNum));
                            // Continue returns to the outer loop, which also picks up field-4
                            // entries that reappear later after other fields, appending them to
                            // the same list.
                            continue;
                        }

                    default:
                        // Unrecognized field numbers are kept on the instance so a later Write can
                        // emit them again.
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::CppMsg.CppMsgEudemonAttrib(), source);
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // An empty message still returns an instance, so callers never need a null check on
            // the result.
            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::CppMsg.CppMsgEudemonAttrib(), source);
            return instance;
        }
        /// <summary>
        /// Writes a CppMsgEudInfo_ST as fields 1 through 47 in ascending order. Numeric fields use
        /// varint encoding and are omitted when equal to zero. Fields 13 and 38 are the two Int64
        /// values; the rest go through WriteUInt32. Field 45 is a byte array written with the
        /// String wire type whenever it is non-null, so an empty array still emits a header and a
        /// zero length. Example: usPhyDef = 7 produces header 0x38 followed by 0x07.
        /// </summary>
        private static void Write(global::CppMsg.CppMsgEudInfo_ST instance, global::ProtoBuf.ProtoWriter dest)
        {
            // The exact-type check rejects subclasses before any bytes are written, so a throw
            // here leaves the destination untouched for this message.
            if (instance.GetType() != typeof(global::CppMsg.CppMsgEudInfo_ST)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgEudInfo_ST), instance.GetType());
            { var tmp = instance.idItem; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.idItemType; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.usPhyAtkMin; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.usPhyAtkMax; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.usMgcAtkMin; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.usMgcAtkMax; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.usPhyDef; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.usMgcDef; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.dwLife; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.dwMaxLife; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.usFidelity; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.ucRebornTimes; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.i64Exp; if (tmp != default(long)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt64(tmp, dest); } }
            { var tmp = instance.ucExpType; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.ucLevel; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.ucFlag; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.ucRebornAble; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.usLuck; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.ucDamageType; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.ucTalent1; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.ucTalent2; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.ucTalent3; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.ucTalent4; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.ucTalent5; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.usInitLife; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.usInitDef; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.usInitPhy; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.usInitMgc; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.dwCardId; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.dwStarLev; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.dwHatchRemainTime; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.usRebornTimesAdd; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.usCinnabar; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.dwSpecialFlag; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.ucGodExpType; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.ucGod; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.ucGodLev; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.i64GodStrength; if (tmp != default(long)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(38, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt64(tmp, dest); } }
            { var tmp = instance.dwMajorAttr; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.ucMinorAttr1; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(40, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.ucMinorAttr2; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.ucPanacea; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.usGodStep; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(43, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.usBeastSoul; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.szName; if (tmp != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteBytes(tmp, dest); } }
            { var tmp = instance.m_dwSpecialFlag2; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(46, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            { var tmp = instance.dwLook; if (tmp != default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(47, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(tmp, dest); } }
            // Extension data goes last, after field 47. Any preserved unknown fields therefore
            // follow the known fields in the output.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
