#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    using global::System;
    using global::ProtoBuf;
    using global::ProtoBuf.Meta;
    
    
    public sealed partial class AOTDataConfig : global::ProtoBuf.Meta.TypeModel
    {
        
        /// <summary>
        /// Writes idItem as field 1 and dwAttributeNum as field 2, both as unsigned varints, then
        /// each element of setItemAttrib as its own length-delimited field 3, then any captured
        /// unknown fields. A scalar whose value is 0 is omitted entirely. An object with both
        /// numbers at 0 and a null or empty list therefore contributes only its extension data, or
        /// no bytes at all.
        /// </summary>
        private static void Write(global::CppMsg.CppMsgItemAttrib value, global::ProtoBuf.ProtoWriter writer)
        {
            // The (object) cast turns != into a reference comparison of the two Type objects, so
            // any derived type fails this test. That derived instance is rejected through
            // ThrowUnexpectedSubtype, because this method writes only the fields listed below and
            // has no branch for a subtype's extra data.
            if ((value.GetType() != (object)typeof(global::CppMsg.CppMsgItemAttrib)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgItemAttrib), value.GetType());
            }
            {
                uint val = value.idItem;
                // Zero is the default and is skipped, so a reader sees no field 1 and leaves
                // idItem as it was, which is 0 on a freshly created object. Worked example: idItem
                // = 5 is written as header byte 0x08, which is (1 << 3) | 0 for field 1 with the
                // varint wire type, followed by the varint byte 0x05.
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.dwAttributeNum;
                if ((val != default(uint)))
                {
                    // Header for field 2 with the varint wire type is (2 << 3) | 0 = 0x10. A value
                    // of 300 then takes two varint bytes, 0xAC 0x02, because each byte carries 7
                    // bits. Any value up to 127 fits in one byte, and the largest uint needs five.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                global::System.Collections.Generic.List<global::CppMsg.CppMsgST_ITEMATTRIB> val = value.setItemAttrib;
                // A null list writes nothing. An empty list also writes nothing, because the loop
                // body never runs. A reader therefore cannot tell a null list from an empty one.
                if ((val != default(global::System.Collections.Generic.List<global::CppMsg.CppMsgST_ITEMATTRIB>)))
                {
                    global::System.Collections.Generic.List<global::CppMsg.CppMsgST_ITEMATTRIB> items = val;
                    for (int i = 0; (i < items.Count); i = (i + 1))
                    {
                        // Every element gets its own header with the length-delimited wire type,
                        // header byte (3 << 3) | 2 = 0x1A. This is the unpacked form for repeated
                        // messages, so a list of three items produces three separate field-3
                        // records.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                        // StartSubItem sets up the length prefix for the nested message.
                        // EndSubItem, given the same token, completes it once the nested Write has
                        // finished. The strict nesting here ends each token before the next one
                        // starts, which is the order the writer requires.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(items[i], writer);
                        // The element's static type selects the Write overload for
                        // CppMsgST_ITEMATTRIB, which writes that element's fields inside the
                        // sub-item opened just above.
                        Write(items[i], writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            // Writes the raw unknown fields that Read's default branch stored on this object. They
            // follow all known fields, so they round-trip in content though not necessarily in
            // their original position within the message.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        
        /// <summary>
        /// Reads one CppMsgItemAttrib message and merges it into value when an instance is passed
        /// in. When value is null, a new instance is created. The result is returned either way and
        /// is never null.
        /// </summary>
        private static global::CppMsg.CppMsgItemAttrib Read(global::CppMsg.CppMsgItemAttrib value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns the next field number, or 0 at the end of the current
            // message. That end is either the end of the input or, inside a StartSubItem span, the
            // end of the length the parent declared. A 0 is what ends the loop.
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                    case 1:
                        {
                            // Each branch creates the object only when a field actually arrives.
                            // NoteObject registers the new instance with the reader before any
                            // field is set, so the reader's object tracking sees the same instance
                            // that is then filled in and returned.
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemAttrib local = new global::CppMsg.CppMsgItemAttrib();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            // ReadUInt32 decodes the varint that follows the header. If field 1
                            // appears twice in one message, the second value overwrites the first,
                            // so the last occurrence wins.
                            uint val = reader.ReadUInt32();
                            value.idItem = val;
                        }
                        continue;
                    case 2:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemAttrib local = new global::CppMsg.CppMsgItemAttrib();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.dwAttributeNum = val;
                        }
                        continue;
                    case 3:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemAttrib local = new global::CppMsg.CppMsgItemAttrib();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            // The list already on the object is reused when present, so elements
                            // read here are added after any elements the instance held before the
                            // read.
                            global::System.Collections.Generic.List<global::CppMsg.CppMsgST_ITEMATTRIB> list = value.setItemAttrib;
                            if ((list == null))
                            {
                                list = new global::System.Collections.Generic.List<global::CppMsg.CppMsgST_ITEMATTRIB>();
                            }
                            // The current field number is saved so the do/while below accepts only
                            // further headers that carry this same number.
                            int field = reader.FieldNumber;
                            // TryReadFieldHeader consumes the next header only when it carries the
                            // saved field number. Otherwise it leaves that header for the outer
                            // ReadFieldHeader. Worked example: fields arriving as 3, 3, 1, 3 give
                            // two elements in this loop, then field 1 is handled, then case 3 runs
                            // again and adds the third element.
                            do
                            {
                                global::System.Collections.Generic.List<global::CppMsg.CppMsgST_ITEMATTRIB> target = list;
                                // StartSubItem reads the length prefix and limits the reader to
                                // that span. The nested Read sees ReadFieldHeader return 0 at the
                                // span's end, and EndSubItem then moves the reader back to the
                                // parent message's fields.
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Passing default(...) hands the element reader no existing
                                // instance, so each length-delimited record is read as its own
                                // element rather than merged into an earlier one.
                                global::CppMsg.CppMsgST_ITEMATTRIB item = Read(default(global::CppMsg.CppMsgST_ITEMATTRIB), reader);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                target.Add(item);
                            }
                            while (reader.TryReadFieldHeader(field));
                        }
                        continue;
                    // Any field number other than 1, 2 or 3 lands here. The object is still
                    // created first, so a message made only of unknown fields yields an instance
                    // carrying those fields as extension data.
                    default:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemAttrib local = new global::CppMsg.CppMsgItemAttrib();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            // Copies the unread field, header and payload, into value's extension
                            // storage. Worked example: a sender's field 4 is kept here and written
                            // back out by AppendExtensionData at the end of Write.
                            reader.AppendExtensionData(value);
                        }
                        continue;
                }
            }
            // Reached when the message had no fields at all, such as a zero-length sub-item or
            // empty input, and no instance was passed in. A new, registered instance is returned
            // in that case instead of null.
            if ((value == null))
            {
                global::CppMsg.CppMsgItemAttrib local = new global::CppMsg.CppMsgItemAttrib();
                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                value = local;
            }
            return value;
        }
        
        /// <summary>
        /// Writes thirty unsigned scalars as varint fields 1 to 30, in field-number order, then
        /// each array of szBufs as a length-delimited field 31, then any captured unknown fields.
        /// As in the other writers, every scalar equal to 0 is left out, so an all-zero object with
        /// no byte arrays writes nothing but its extension data.
        /// </summary>
        private static void Write(global::CppMsg.CppMsgItemInfo value, global::ProtoBuf.ProtoWriter writer)
        {
            if ((value.GetType() != (object)typeof(global::CppMsg.CppMsgItemInfo)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgItemInfo), value.GetType());
            }
            {
                uint val = value.idOwner;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                // Header for field 2 is (2 << 3) | 0 = 0x10. For example, id = 1 costs two bytes
                // on the wire, 0x10 0x01, while id = 0 costs none.
                uint val = value.id;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.dwType;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.usAmount;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.usAmountLimit;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.ucAction;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.ucStatus;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.ucPosition;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.ucGem1;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                // Fields 1 to 15 have one-byte headers, because (15 << 3) | 0 = 120 still fits in
                // seven bits. This field 10 header is (10 << 3) | 0 = 0x50.
                uint val = value.ucGem2;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.ucMagic1;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.ucMagic2;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.ucMagic3;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.nData;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.dwLocked;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                // From field 16 onward the header needs two varint bytes: (16 << 3) | 0 = 128,
                // encoded as 0x80 0x01. So each non-zero field from here to field 30 costs at
                // least three bytes.
                uint val = value.dwWarGhostExp;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.dwGemAtkType;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.dwAvailabeTime;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.ucEudemonAttack1;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.ucEudemonAttack2;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.ucEudemonAttack3;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.ucEudemonAttack4;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.ucSpecialEffect;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.ucFlag;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.ucOperType;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.ucGem3;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.dwProgress;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.nExtraAddi;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.unActiveTime;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                uint val = value.dwGemAttr;
                if ((val != default(uint)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
                }
            }
            {
                // Each byte array becomes its own field-31 record. The header is (31 << 3) | 2 =
                // 250, encoded as the two bytes 0xFA 0x01. A null list and an empty list both
                // write nothing here.
                global::System.Collections.Generic.List<byte[]> val = value.szBufs;
                if ((val != default(global::System.Collections.Generic.List<byte[]>)))
                {
                    global::System.Collections.Generic.List<byte[]> items = val;
                    for (int i = 0; (i < items.Count); i = (i + 1))
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.String, writer);
                        // WriteBytes writes a varint length and then the raw bytes. A three-byte
                        // array therefore becomes 0xFA 0x01 0x03 followed by its three bytes.
                        global::ProtoBuf.ProtoWriter.WriteBytes(items[i], writer);
                    }
                }
            }
            // Unknown fields captured by Read's default branch are written last, after field 31.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        
        /// <summary>
        /// Reads one CppMsgItemInfo, merging into value when one is given and otherwise creating it
        /// on the first field. Field numbers 1 to 30 map to the same members as in Write. The two
        /// methods must change together, because renumbering a field makes previously written data
        /// load into the wrong member.
        /// </summary>
        private static global::CppMsg.CppMsgItemInfo Read(global::CppMsg.CppMsgItemInfo value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // The loop ends when ReadFieldHeader returns 0 at the end of this message's data.
            // Fields may arrive in any order and each is handled by its own case.
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                    case 1:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            // Each scalar case follows the same steps: make sure the object
                            // exists, decode a varint, store it. A field repeated within one
                            // message overwrites the earlier value.
                            uint val = reader.ReadUInt32();
                            value.idOwner = val;
                        }
                        continue;
                    case 2:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.id = val;
                        }
                        continue;
                    case 3:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.dwType = val;
                        }
                        continue;
                    case 4:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.usAmount = val;
                        }
                        continue;
                    case 5:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.usAmountLimit = val;
                        }
                        continue;
                    case 6:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.ucAction = val;
                        }
                        continue;
                    case 7:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.ucStatus = val;
                        }
                        continue;
                    case 8:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.ucPosition = val;
                        }
                        continue;
                    case 9:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.ucGem1 = val;
                        }
                        continue;
                    case 10:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.ucGem2 = val;
                        }
                        continue;
                    case 11:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.ucMagic1 = val;
                        }
                        continue;
                    case 12:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.ucMagic2 = val;
                        }
                        continue;
                    case 13:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.ucMagic3 = val;
                        }
                        continue;
                    case 14:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.nData = val;
                        }
                        continue;
                    case 15:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.dwLocked = val;
                        }
                        continue;
                    case 16:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            // Fields absent from the stream are not touched. When merging into an
                            // existing object, a dwWarGhostExp sent as 0 by a writer that skips
                            // zeros leaves the old value in place rather than resetting it.
                            value.dwWarGhostExp = val;
                        }
                        continue;
                    case 17:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.dwGemAtkType = val;
                        }
                        continue;
                    case 18:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.dwAvailabeTime = val;
                        }
                        continue;
                    case 19:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.ucEudemonAttack1 = val;
                        }
                        continue;
                    case 20:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.ucEudemonAttack2 = val;
                        }
                        continue;
                    case 21:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.ucEudemonAttack3 = val;
                        }
                        continue;
                    case 22:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.ucEudemonAttack4 = val;
                        }
                        continue;
                    case 23:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.ucSpecialEffect = val;
                        }
                        continue;
                    case 24:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.ucFlag = val;
                        }
                        continue;
                    case 25:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.ucOperType = val;
                        }
                        continue;
                    case 26:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.ucGem3 = val;
                        }
                        continue;
                    case 27:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.dwProgress = val;
                        }
                        continue;
                    case 28:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.nExtraAddi = val;
                        }
                        continue;
                    case 29:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.unActiveTime = val;
                        }
                        continue;
                    case 30:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            uint val = reader.ReadUInt32();
                            value.dwGemAttr = val;
                        }
                        continue;
                    case 31:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            // The existing list is reused when present, so byte arrays read here
                            // are added after any already held.
                            global::System.Collections.Generic.List<byte[]> szBufs = value.szBufs;
                            if ((szBufs == null))
                            {
                                szBufs = new global::System.Collections.Generic.List<byte[]>();
                            }
                            // Saved so the do/while below keeps consuming only consecutive
                            // field-31 headers and hands any other field back to the outer switch.
                            int field = reader.FieldNumber;
                            do
                            {
                                // AppendBytes with null as its first argument builds a new array
                                // from this record's bytes alone, so each field-31 record becomes
                                // a separate list entry. Field 2 of CppMsgKeyBytesPair behaves
                                // differently, because there the existing array is passed.
                                szBufs.Add(global::ProtoBuf.ProtoReader.AppendBytes(null, reader));
                            }
                            while (reader.TryReadFieldHeader(field));
                        }
                        continue;
                    // Field numbers above 31, or any not listed, are kept as extension data on the
                    // object, which is created first if needed.
                    default:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            reader.AppendExtensionData(value);
                        }
                        continue;
                }
            }
            // An empty message with no instance passed in still yields a new, registered instance.
            if ((value == null))
            {
                global::CppMsg.CppMsgItemInfo local = new global::CppMsg.CppMsgItemInfo();
                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                value = local;
            }
            return value;
        }
        
        /// <summary>
        /// Writes strKey as length-delimited field 1 and bytesValue as length-delimited field 2,
        /// skipping either one when it is null, then appends captured unknown fields.
        /// </summary>
        private static void Write(global::CppMsg.CppMsgKeyBytesPair value, global::ProtoBuf.ProtoWriter writer)
        {
            if ((value.GetType() != (object)typeof(global::CppMsg.CppMsgKeyBytesPair)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgKeyBytesPair), value.GetType());
            }
            {
                string val = value.strKey;
                if ((val != default(string)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // WriteString writes a varint byte length and then the UTF-8 bytes. Worked
                    // example: the key "ab" becomes 0x0A, which is (1 << 3) | 2, then 0x02, then
                    // the two character bytes.
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
            }
            {
                byte[] val = value.bytesValue;
                // Only a null array is skipped. A non-null array is written with its length
                // prefix, including one of length 0.
                if ((val != default(byte[])))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteBytes(val, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        
        /// <summary>
        /// Reads strKey from field 1 and bytesValue from field 2, keeping other fields as extension
        /// data. An instance is returned even for an empty message.
        /// </summary>
        private static global::CppMsg.CppMsgKeyBytesPair Read(global::CppMsg.CppMsgKeyBytesPair value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                    case 1:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgKeyBytesPair local = new global::CppMsg.CppMsgKeyBytesPair();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            string val = reader.ReadString();
                            // The string is stored only when ReadString yields a non-null result.
                            // A later field-1 record replaces an earlier one.
                            if ((val != default(string)))
                            {
                                value.strKey = val;
                            }
                        }
                        continue;
                    case 2:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgKeyBytesPair local = new global::CppMsg.CppMsgKeyBytesPair();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            // AppendBytes appends this record's bytes to the existing bytesValue
                            // instead of replacing it. Worked example: an object that already
                            // holds 2 bytes and reads a field-2 record carrying 3 bytes ends with
                            // 5 bytes. Two field-2 records in one message are concatenated the
                            // same way.
                            byte[] val = global::ProtoBuf.ProtoReader.AppendBytes(value.bytesValue, reader);
                            if ((val != default(byte[])))
                            {
                                value.bytesValue = val;
                            }
                        }
                        continue;
                    default:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgKeyBytesPair local = new global::CppMsg.CppMsgKeyBytesPair();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            reader.AppendExtensionData(value);
                        }
                        continue;
                }
            }
            if ((value == null))
            {
                global::CppMsg.CppMsgKeyBytesPair local = new global::CppMsg.CppMsgKeyBytesPair();
                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                value = local;
            }
            return value;
        }
        
        /// <summary>
        /// Writes strKey as field 1 and strValue as field 2, both as length-delimited UTF-8,
        /// skipping nulls. This is also the per-element writer that CppMsgKeyValuePairInfos calls
        /// for each entry of its list.
        /// </summary>
        private static void Write(global::CppMsg.CppMsgKeyValuePair value, global::ProtoBuf.ProtoWriter writer)
        {
            if ((value.GetType() != (object)typeof(global::CppMsg.CppMsgKeyValuePair)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgKeyValuePair), value.GetType());
            }
            {
                string val = value.strKey;
                if ((val != default(string)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
            }
            {
                string val = value.strValue;
                if ((val != default(string)))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(val, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
        
        /// <summary>
        /// Reads strKey from field 1 and strValue from field 2, merging into value when one is
        /// given. Other fields go to extension data, and a new instance is returned even when no
        /// fields arrive.
        /// </summary>
        private static global::CppMsg.CppMsgKeyValuePair Read(global::CppMsg.CppMsgKeyValuePair value, global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                    case 1:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgKeyValuePair local = new global::CppMsg.CppMsgKeyValuePair();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            string val = reader.ReadString();
                            if ((val != default(string)))
                            {
                                value.strKey = val;
                            }
                        }
                        continue;
                    case 2:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgKeyValuePair local = new global::CppMsg.CppMsgKeyValuePair();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            // A repeated field 2 replaces the earlier strValue. Only a non-null
                            // result is stored.
                            string val = reader.ReadString();
                            if ((val != default(string)))
                            {
                                value.strValue = val;
                            }
                        }
                        continue;
                    default:
                        {
                            if ((value == null))
                            {
                                global::CppMsg.CppMsgKeyValuePair local = new global::CppMsg.CppMsgKeyValuePair();
                                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                                value = local;
                            }
                            reader.AppendExtensionData(value);
                        }
                        continue;
                }
            }
            if ((value == null))
            {
                global::CppMsg.CppMsgKeyValuePair local = new global::CppMsg.CppMsgKeyValuePair();
                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                value = local;
            }
            return value;
        }
        
        /// <summary>
        /// Writes each entry of infos as a length-delimited field 1 holding one CppMsgKeyValuePair,
        /// then appends captured unknown fields. A null or empty list writes no entries.
        /// </summary>
        private static void Write(global::CppMsg.CppMsgKeyValuePairInfos value, global::ProtoBuf.ProtoWriter writer)
        {
            if ((value.GetType() != (object)typeof(global::CppMsg.CppMsgKeyValuePairInfos)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgKeyValuePairInfos), value.GetType());
            }
            {
                global::System.Collections.Generic.List<global::CppMsg.CppMsgKeyValuePair> val = value.infos;
                if ((val != default(global::System.Collections.Generic.List<global::CppMsg.CppMsgKeyValuePair>)))
                {
                    global::System.Collections.Generic.List<global::CppMsg.CppMsgKeyValuePair> items = val;
                    for (int i = 0; (i < items.Count); i = (i + 1))
                    {
                        // Header byte (1 << 3) | 2 = 0x0A. Worked example: a pair holding only the
                        // key "k" has the inner bytes 0x0A 0x01 plus one character byte, three
                        // bytes in all. The outer record is therefore 0x0A 0x03 followed by those
                        // three bytes.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        // The length prefix opened here is completed by EndSubItem below, after
                        // the pair's own Write has produced its bytes.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(items[i], writer);
                        Write(items[i], writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
