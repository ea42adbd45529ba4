    public sealed partial class AOTDataConfig : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Builds or fills an ItemType from the current message or sub-item. It reads field headers
        /// until the reader reports none left, and routes each field number to the member it sets.
        /// A caller may pass an existing instance to merge into, or null to get a new one.
        /// Read(ItemTypeArray) passes null for each nested element, so every element comes back as
        /// a separate object. The instance is returned in every case where no exception is thrown.
        /// </summary>
        private static DataConfig.ItemType Read(DataConfig.ItemType instance, global::ProtoBuf.ProtoReader source) {
            // Holds the field number of the header just read. Zero means the loop must stop.
            int num;
            // ReadFieldHeader returns zero at the end of the data, or at the length limit of the
            // sub-item being read. That limit is what stops this loop when the method runs inside
            // a nested element. Fields may arrive in any order. If a number repeats, the later
            // value overwrites the earlier one, because each case only assigns.
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    // Field 1 is a varint. Its tag byte is (1 << 3) | 0 = 0x08, so the bytes 0x08
                    // 0x2A set uID to 42.
                    case 1: {
                        // Every branch repeats this guard. The object is created only when the
                        // first field arrives and null was passed in. NoteObject then registers it
                        // with the reader before any member is set.
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.uID = source.ReadUInt32();
                        break;
                    }
                    case 2: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        string val;
                        // ReadString's result is assigned only when it is non-null. If it is null,
                        // szName keeps whatever it already held, either the constructor default or
                        // a value on the instance passed in.
                        if ((val = source.ReadString()) != null) instance.szName = val;
                        break;
                    }
                    // Fields 3 through 63 all have the same shape: one ReadUInt32 per field
                    // number, stored into one member. No range check or conversion is done here.
                    case 3: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        // The value is stored exactly as read. Limits such as a valid level or sex
                        // code are not enforced in this method.
                        instance.ucRequiredProfession = source.ReadUInt32();
                        break;
                    }
                    case 4: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.ucRequiredWeaponSkill = source.ReadUInt32();
                        break;
                    }
                    case 5: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.ucRequiredLevel = source.ReadUInt32();
                        break;
                    }
                    case 6: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.ucRequiredSex = source.ReadUInt32();
                        break;
                    }
                    case 7: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        // The field number in each case label is the only link between bytes on
                        // the wire and a member. Renumbering a case makes existing data land in a
                        // different member.
                        instance.usRequiredForce = source.ReadUInt32();
                        break;
                    }
                    case 8: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.usRequiredSpeed = source.ReadUInt32();
                        break;
                    }
                    case 9: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.usRequiredHealth = source.ReadUInt32();
                        break;
                    }
                    case 10: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.usRequiredSoul = source.ReadUInt32();
                        break;
                    }
                    case 11: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.ucMonopoly = source.ReadUInt32();
                        break;
                    }
                    case 12: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.usWeight = source.ReadUInt32();
                        break;
                    }
                    case 13: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.uPrice = source.ReadUInt32();
                        break;
                    }
                    case 14: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.uLuck = source.ReadUInt32();
                        break;
                    }
                    case 15: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        // Field 15 is the last number whose tag fits in one byte: (15 << 3) | 0 =
                        // 120 = 0x78. So 0x78 0x64 sets dwMaxAttack to 100.
                        instance.dwMaxAttack = source.ReadUInt32();
                        break;
                    }
                    case 16: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        // From field 16 on, the tag needs two varint bytes: (16 << 3) | 0 = 128,
                        // encoded as 0x80 0x01. The data then continues with the value.
                        instance.dwMinAttack = source.ReadUInt32();
                        break;
                    }
                    case 17: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.dwDefense = source.ReadUInt32();
                        break;
                    }
                    case 18: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.usDexterity = source.ReadUInt32();
                        break;
                    }
                    case 19: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.usDodge = source.ReadUInt32();
                        break;
                    }
                    case 20: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        // sLife and sMana are read through ReadUInt32 like the other numeric
                        // fields.
                        instance.sLife = source.ReadUInt32();
                        break;
                    }
                    case 21: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.sMana = source.ReadUInt32();
                        break;
                    }
                    case 22: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.usAmount = source.ReadUInt32();
                        break;
                    }
                    case 23: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.usAmountLimit = source.ReadUInt32();
                        break;
                    }
                    case 24: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.ucStatus = source.ReadUInt32();
                        break;
                    }
                    case 25: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        // Fields 25 and 26 fill ucGem1 and ucGem2. Fields 27 to 29 fill ucMagic1
                        // to ucMagic3. Each slot is an independent unsigned value.
                        instance.ucGem1 = source.ReadUInt32();
                        break;
                    }
                    case 26: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.ucGem2 = source.ReadUInt32();
                        break;
                    }
                    case 27: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.ucMagic1 = source.ReadUInt32();
                        break;
                    }
                    case 28: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.ucMagic2 = source.ReadUInt32();
                        break;
                    }
                    case 29: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.ucMagic3 = source.ReadUInt32();
                        break;
                    }
                    case 30: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.dwMagicAttack = source.ReadUInt32();
                        break;
                    }
                    case 31: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.dwMagicDefence = source.ReadUInt32();
                        break;
                    }
                    case 32: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.usRange = source.ReadUInt32();
                        break;
                    }
                    case 33: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.usAttackSpeed = source.ReadUInt32();
                        break;
                    }
                    case 34: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.nHitarte = source.ReadUInt32();
                        break;
                    }
                    case 35: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.usTarget = source.ReadUInt32();
                        break;
                    }
                    case 36: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.uEPrice = source.ReadUInt32();
                        break;
                    }
                    case 37: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        // Fields 37 through 49 map one-to-one onto Official1 through Official13,
                        // in order.
                        instance.Official1 = source.ReadUInt32();
                        break;
                    }
                    case 38: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.Official2 = source.ReadUInt32();
                        break;
                    }
                    case 39: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.Official3 = source.ReadUInt32();
                        break;
                    }
                    case 40: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.Official4 = source.ReadUInt32();
                        break;
                    }
                    case 41: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.Official5 = source.ReadUInt32();
                        break;
                    }
                    case 42: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.Official6 = source.ReadUInt32();
                        break;
                    }
                    case 43: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.Official7 = source.ReadUInt32();
                        break;
                    }
                    case 44: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.Official8 = source.ReadUInt32();
                        break;
                    }
                    case 45: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.Official9 = source.ReadUInt32();
                        break;
                    }
                    case 46: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.Official10 = source.ReadUInt32();
                        break;
                    }
                    case 47: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.Official11 = source.ReadUInt32();
                        break;
                    }
                    case 48: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.Official12 = source.ReadUInt32();
                        break;
                    }
                    case 49: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.Official13 = source.ReadUInt32();
                        break;
                    }
                    case 50: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        // Field 50 and the fields after it continue the same unsigned 32-bit
                        // pattern up to field 63.
                        instance.dwSoulValue = source.ReadUInt32();
                        break;
                    }
                    case 51: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.nReqGod = source.ReadUInt32();
                        break;
                    }
                    case 52: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.ucRequiredGodLevel = source.ReadUInt32();
                        break;
                    }
                    case 53: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.dwCanBeOffer = source.ReadUInt32();
                        break;
                    }
                    case 54: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.usDemon = source.ReadUInt32();
                        break;
                    }
                    case 55: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.dwTimePrice = source.ReadUInt32();
                        break;
                    }
                    case 56: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        // dwFlagBit is read as a plain unsigned integer. No individual bits are
                        // examined while reading.
                        instance.dwFlagBit = source.ReadUInt32();
                        break;
                    }
                    case 57: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.dwGrowthSec = source.ReadUInt32();
                        break;
                    }
                    case 58: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.dwSacrificePoint = source.ReadUInt32();
                        break;
                    }
                    case 59: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.ucEquipType = source.ReadUInt32();
                        break;
                    }
                    case 60: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.ucBagType = source.ReadUInt32();
                        break;
                    }
                    case 61: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.bCanCompose = source.ReadUInt32();
                        break;
                    }
                    case 62: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.uCallupID = source.ReadUInt32();
                        break;
                    }
                    case 63: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        instance.uMagicType = source.ReadUInt32();
                        break;
                    }
                    case 64: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        string val;
                        // Field 64 is length-delimited. Its tag is (64 << 3) | 2 = 514, encoded as
                        // the varint bytes 0x82 0x04, followed by a length and the string bytes.
                        if ((val = source.ReadString()) != null) instance.szGetDesc = val;
                        break;
                    }
                    case 65: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        string val;
                        // szDesc uses the same non-null guard as szName and szGetDesc.
                        if ((val = source.ReadString()) != null) instance.szDesc = val;
                        break;
                    }
                    default: {
                        // Any field number without a case is not skipped. AppendExtensionData
                        // stores the field's raw content on the instance, so a later write of the
                        // instance can emit it again.
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
                        // The instance must already exist at this point, which is why the creation
                        // guard runs first even in the default branch.
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            // If no field header was found at all, as with an empty body, a default ItemType is
            // created here. As a result the method never returns null.
            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemType(), source);
            return instance;
        }
        /// <summary>
        /// Serializes an ItemTypeArray as a run of field-1 entries, one per element of items. Each
        /// entry is a nested, length-delimited ItemType. Any stored extension data is appended
        /// after them.
        /// </summary>
        private static void Write(DataConfig.ItemTypeArray instance, global::ProtoBuf.ProtoWriter dest) {
            // The exact runtime type must be ItemTypeArray, and a subtype throws through
            // ThrowUnexpectedSubtype. Because GetType is called on instance, a null argument fails
            // with NullReferenceException.
            if (instance.GetType() != typeof(DataConfig.ItemTypeArray)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.ItemTypeArray), instance.GetType());

            global::System.Collections.Generic.List<global::DataConfig.ItemType> typedSeq;
            // When items is null, nothing is written for field 1. An empty list also writes
            // nothing, so a reader cannot tell the two apart.
            if ((typedSeq = instance.items) != null) {
                for (global::System.Collections.Generic.IEnumerator<global::DataConfig.ItemType> en = typedSeq.GetEnumerator(); en.MoveNext();) {
                    // WireType.String marks a length-delimited value. For field 1 the tag byte is
                    // (1 << 3) | 2 = 0x0A.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem and EndSubItem bracket the nested element so that the writer
                    // can record its length. The element's Write call must sit between them. The
                    // returned token must be passed back unchanged to close the same sub-item.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
                    // This calls the ItemType overload of Write on the element. The element is not
                    // checked for null before the call.
                    AOTDataConfig.Write(en.Current, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            // Unknown fields that Read kept as extension data are written after the known field,
            // preserving them across a read-write round trip.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads an ItemTypeArray by collecting consecutive field-1 entries into a list. It decodes
        /// each entry with Read(ItemType) inside its own length-limited sub-item. Unknown field
        /// numbers are stored as extension data, as in the other Read overloads.
        /// </summary>
        private static DataConfig.ItemTypeArray Read(DataConfig.ItemTypeArray instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemTypeArray(), source);
                        // The existing items list is used if there is one; otherwise a new List is
                        // started. Each decoded element is appended to field.
                        global::System.Collections.Generic.List<DataConfig.ItemType> field = instance.items;
                        if (field == null) field = new global::System.Collections.Generic.List<DataConfig.ItemType>();
                        // This remembers the field number just read, which is 1 here. The inner
                        // loop keeps going only while the next header carries the same number.
                        int diff = source.FieldNumber;
                        do {
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes. This limit lets the nested Read stop at the element's
                            // end instead of consuming the rest of the stream.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes Read(ItemType) create a fresh object for every
                            // element, so no two list entries share an instance.
                            DataConfig.ItemType item = AOTDataConfig.Read((DataConfig.ItemType)null, source);
                            // EndSubItem lifts the limit again and moves back to the outer
                            // message. It must receive the token from the matching StartSubItem,
                            // in the same nesting order.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            field.Add(item);
                        } while (source.TryReadFieldHeader(diff));
                        break;
                    }
                    default: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemTypeArray(), source);
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            // Empty input yields a new ItemTypeArray with no elements decoded, never null.
            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ItemTypeArray(), source);
            return instance;
        }
        /// <summary>
        /// Writes a ProfessionalName as field 1 (stringID, varint) and field 2 (Content, string),
        /// followed by any stored extension data. Like the other Write overloads, it rejects
        /// subtypes and needs a non-null instance.
        /// </summary>
        private static void Write(DataConfig.ProfessionalName instance, global::ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(DataConfig.ProfessionalName)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.ProfessionalName), instance.GetType());

            // stringID is written unconditionally, including zero. With stringID = 5 the output
            // starts 0x08 0x05.
            uint val = instance.stringID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
            string val1;
            // Content is skipped only when null. An empty string is still written as tag 0x12
            // followed by length 0, so it reads back as empty rather than as unset.
            if ((val1 = instance.Content) != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
            }
            // Extension data goes after the known fields, matching the order used by every Write
            // here.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a ProfessionalName: field 1 into stringID, field 2 into Content, and anything else
        /// into extension data. If no field is present, a default instance is returned.
        /// </summary>
        private static DataConfig.ProfessionalName Read(DataConfig.ProfessionalName instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ProfessionalName(), source);
                        instance.stringID = source.ReadUInt32();
                        break;
                    }
                    case 2: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ProfessionalName(), source);
                        string val;
                        // As in the other string cases, a null result from ReadString leaves
                        // Content unchanged.
                        if ((val = source.ReadString()) != null) instance.Content = val;
                        break;
                    }
                    default: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ProfessionalName(), source);
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            // This final guard guarantees a non-null result, even for a zero-length sub-item.
            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ProfessionalName(), source);
            return instance;
        }
        /// <summary>
        /// Writes a ProfessionalNameArray the same way as ItemTypeArray: one length-delimited
        /// field-1 entry per element of items, bracketed by StartSubItem and EndSubItem, then
        /// extension data.
        /// </summary>
        private static void Write(DataConfig.ProfessionalNameArray instance, global::ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(DataConfig.ProfessionalNameArray)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.ProfessionalNameArray), instance.GetType());

            global::System.Collections.Generic.List<global::DataConfig.ProfessionalName> typedSeq;
            // When items is null or empty, no field-1 entries are written.
            if ((typedSeq = instance.items) != null) {
                for (global::System.Collections.Generic.IEnumerator<global::DataConfig.ProfessionalName> en = typedSeq.GetEnumerator(); en.MoveNext();) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
                    // This dispatches to the ProfessionalName overload of Write for each element.
                    AOTDataConfig.Write(en.Current, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a ProfessionalNameArray. Runs of field-1 entries are decoded one by one with
        /// Read(ProfessionalName) and added to a list, and unknown fields become extension data.
        /// </summary>
        private static DataConfig.ProfessionalNameArray Read(DataConfig.ProfessionalNameArray instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ProfessionalNameArray(), source);
                        global::System.Collections.Generic.List<DataConfig.ProfessionalName> field = instance.items;
                        if (field == null) field = new global::System.Collections.Generic.List<DataConfig.ProfessionalName>();
                        // diff is the field number that ends the do-while when the next header no
                        // longer matches it.
                        int diff = source.FieldNumber;
                        do {
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Each call starts from null, so every element is a new
                            // ProfessionalName.
                            DataConfig.ProfessionalName item = AOTDataConfig.Read((DataConfig.ProfessionalName)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            field.Add(item);
                        } while (source.TryReadFieldHeader(diff));
                        break;
                    }
                    default: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ProfessionalNameArray(), source);
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            // Input with no fields gives an empty ProfessionalNameArray rather than null.
            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.ProfessionalNameArray(), source);
            return instance;
        }
        /// <summary>
        /// Writes a SafetyCheckItemDef with three fields: stringID always, and Content and Url only
        /// when non-empty. Stored extension data follows them.
        /// </summary>
        private static void Write(DataConfig.SafetyCheckItemDef instance, global::ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(DataConfig.SafetyCheckItemDef)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(DataConfig.SafetyCheckItemDef), instance.GetType());

            // As with ProfessionalName, stringID is emitted even when it is zero.
            uint val = instance.stringID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
            string val1;
            // Unlike ProfessionalName, both null and empty strings are skipped here. A Content of
            // "" therefore reads back with whatever default the new instance holds, not
            // necessarily "". Content "ab" is written as 0x12 0x02 'a' 'b'.
            if ((val1 = instance.Content) != null && val1 != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val1, dest);
            }
            string val2;
            // Url is field 3 with the same skip rule. Its tag byte is (3 << 3) | 2 = 0x1A.
            if ((val2 = instance.Url) != null && val2 != "") {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads a SafetyCheckItemDef: field 1 into stringID, field 2 into Content, field 3 into
        /// Url, and any other number into extension data. Creation is deferred until the first
        /// field arrives, or until the end if there are none.
        /// </summary>
        private static DataConfig.SafetyCheckItemDef Read(DataConfig.SafetyCheckItemDef instance, global::ProtoBuf.ProtoReader source) {
            int num;
            while ((num = source.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SafetyCheckItemDef(), source);
                        instance.stringID = source.ReadUInt32();
                        break;
                    }
                    case 2: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SafetyCheckItemDef(), source);
                        string val;
                        // When ReadString gives null, Content keeps its earlier value. A repeated
                        // field 2 overwrites the earlier value.
                        if ((val = source.ReadString()) != null) instance.Content = val;
                        break;
                    }
                    case 3: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SafetyCheckItemDef(), source);
                        string val;
                        // Url follows the same null guard and last-value-wins rule as Content.
                        if ((val = source.ReadString()) != null) instance.Url = val;
                        break;
                    }
                    default: {
                        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SafetyCheckItemDef(), source);
                        // Unknown fields are kept on the instance, so Write(SafetyCheckItemDef)
                        // emits them again after Url.
                        source.AppendExtensionData(instance);
                        break;
                    }
                }
            }
            // The returned SafetyCheckItemDef is never null, even when the reader had no fields
            // for it.
            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new DataConfig.SafetyCheckItemDef(), source);
            return instance;
        }
    }
