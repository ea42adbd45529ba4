/*
 * Converts two message types to and from the protocol buffer wire format using protobuf-net's
 * ProtoReader and ProtoWriter. For CppMsgST_MEMBERINFO it provides a reader, for
 * CppMsgST_MsgPackageItemInfo both a writer and a reader, and for CppMsgST_SYNPROFFERATTRIB a
 * writer. Each reader loops over field headers, creates its target object on the first header it
 * sees, and fills one property per known field number. Unknown field numbers are kept as extension
 * data, and the writers emit that data again after the known fields. The writers leave out zero
 * numbers and null or empty strings, so on reading those properties keep whatever value the object
 * already holds.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class AOTDataConfig : TypeModel {
#pragma warning disable CS0612, CS0618, CS1591, CS3021, IDE1006, RCS1036, RCS1231, RCS1316
    /// <summary>
    /// Fills obj from reader, or builds a new object when obj is null, and returns it. A non-null
    /// obj is merged into: a property whose field number is absent from the stream keeps its
    /// current value. Every field number from 1 to 20 has its own case. Any other number falls
    /// through to the extension-data step after the switch.
    /// </summary>
    private static global::CppMsg.CppMsgST_MEMBERINFO Read(global::CppMsg.CppMsgST_MEMBERINFO obj, ProtoReader reader){
        int num;
        // ReadFieldHeader returns zero once the current message has no more fields, which ends the
        // loop. Inside the switch, each continue goes straight to the next header, so a handled
        // field never reaches the extension-data call below.
        while((num = reader.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    // The object is created lazily inside each case. This way an existing obj from
                    // the caller is reused, and a new one is made only when data actually arrives.
                    // The same block repeats in every case because any field number may be the
                    // first one in the stream.
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        // The new instance is registered with the reader before any property is
                        // assigned, so the reader's object tracking sees the same instance that is
                        // returned.
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    // AppendBytes adds the bytes it reads onto the existing szName array instead
                    // of replacing it. If field 1 appears twice, for example with 3 bytes and then
                    // 2 bytes, szName ends up 5 bytes long. The assignment is skipped when the
                    // call yields null, so the previous array stays in place.
                    byte[] value = ProtoReader.AppendBytes(obj.szName, reader);
                    if(value != null) {
                        obj.szName = value;
                    }

                    // continue applies to the enclosing while loop, not the switch, so the next
                    // field header is read at once.
                    continue;
                }
                case 2: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    // Field 2 uses the same append rule as field 1, this time on szMate.
                    byte[] value = ProtoReader.AppendBytes(obj.szMate, reader);
                    if(value != null) {
                        obj.szMate = value;
                    }

                    continue;
                }
                case 3: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    // Fields 3 through 15 and 17 through 20 are read as unsigned 32-bit varints
                    // and stored as they arrive. A later occurrence of the same field number
                    // overwrites an earlier one.
                    uint value = reader.ReadUInt32();
                    obj.ucLevel = value;
                    continue;
                }
                case 4: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    // ucProfession takes the last value read for field 4. Any earlier occurrence
                    // in the same message is discarded.
                    uint value = reader.ReadUInt32();
                    obj.ucProfession = value;
                    continue;
                }
                case 5: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.ucBetrayalDays = value;
                    continue;
                }
                case 6: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.usPkValue = value;
                    continue;
                }
                case 7: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.usRank = value;
                    continue;
                }
                case 8: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.ucNobilityRank = value;
                    continue;
                }
                case 9: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    // ucRelation is read the same way as the other unsigned fields. Zero is a
                    // valid stored value here, although the writers in this class skip zero when
                    // they send.
                    obj.ucRelation = value;
                    continue;
                }
                case 10: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.ucStatus = value;
                    continue;
                }
                case 11: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.ucMemberTitle = value;
                    continue;
                }
                case 12: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.dwSynID_Rank = value;
                    continue;
                }
                case 13: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.dwLookFace = value;
                    continue;
                }
                case 14: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.usStatus = value;
                    continue;
                }
                case 15: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.usBattleLev = value;
                    continue;
                }
                case 16: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    // Field 16 is the only field in this reader read as a signed 32-bit integer.
                    // nJoinDate can therefore hold a negative value, whereas the neighbouring
                    // fields are unsigned.
                    int value = reader.ReadInt32();
                    obj.nJoinDate = value;
                    continue;
                }
                case 17: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.usChallengePos = value;
                    continue;
                }
                case 18: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.bSell = value;
                    continue;
                }
                case 19: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    // idMember comes from field 19, which is near the end of the numbering rather
                    // than first. The switch matches by number, so stream order does not matter.
                    obj.idMember = value;
                    continue;
                }
                case 20: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    // bBox is field 20, the highest number this reader knows. A header of 21 or
                    // above reaches the extension-data path.
                    obj.bBox = value;
                    continue;
                }
            }
            // Only field numbers without a case reach this point. The object still has to exist
            // first, because the skipped data is attached to it.
            if(obj == null) {
                global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // The reader stores the unknown field in obj's extension storage instead of dropping
            // it. A matching writer can later emit it again through
            // ProtoWriter.AppendExtensionData.
            reader.AppendExtensionData(obj);
        }

        // An empty message, meaning the first ReadFieldHeader returned zero, never enters the
        // loop. This block ensures that even then a new, registered object is returned and never
        // null.
        if(obj == null) {
            global::CppMsg.CppMsgST_MEMBERINFO created = new global::CppMsg.CppMsgST_MEMBERINFO();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes the known fields of a package item in ascending field-number order, from 1 to 30,
    /// followed by any stored extension data. Each numeric field is written only when it is
    /// non-zero, and each string only when it is neither null nor empty.
    /// </summary>
    private static void Write(global::CppMsg.CppMsgST_MsgPackageItemInfo obj, ProtoWriter writer){
        // The check compares exact runtime types. An instance of a derived class is therefore
        // handed to ThrowUnexpectedSubtype rather than being written with only the base fields.
        if(obj.GetType() != typeof(global::CppMsg.CppMsgST_MsgPackageItemInfo)) {
            ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgST_MsgPackageItemInfo), obj.GetType());
        }

        // Each property is read once into a local, so the value that is tested is the same value
        // that is written.
        uint idItem = obj.idItem;
        // Zero is the protocol buffer default, so it is left off the wire. On the read side, an
        // absent field 1 leaves idItem at the value the target object already holds, not
        // necessarily zero.
        if(idItem != 0) {
            // The header packs the field number and wire type into one varint: (1 << 3) | 0 gives
            // 8, a single byte. Variant is the varint wire type used for all the integer fields
            // here.
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            // Unsigned varints use 7 bits per byte. A value of 300 takes two bytes, and values of
            // 2^28 and above take five.
            ProtoWriter.WriteUInt32(idItem, writer);
        }

        uint idItemType = obj.idItemType;
        if(idItemType != 0) {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(idItemType, writer);
        }

        uint usAmount = obj.usAmount;
        if(usAmount != 0) {
            // usAmount is field 3, with tag byte (3 << 3) | 0 = 24. The reader in this class
            // assigns the same number to usAmount, so the two stay symmetric.
            ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(usAmount, writer);
        }

        uint usAmountLimit = obj.usAmountLimit;
        if(usAmountLimit != 0) {
            ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(usAmountLimit, writer);
        }

        uint ucStatus = obj.ucStatus;
        if(ucStatus != 0) {
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(ucStatus, writer);
        }

        uint ucGem1 = obj.ucGem1;
        if(ucGem1 != 0) {
            ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(ucGem1, writer);
        }

        uint ucGem2 = obj.ucGem2;
        if(ucGem2 != 0) {
            ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(ucGem2, writer);
        }

        uint ucMagic1 = obj.ucMagic1;
        if(ucMagic1 != 0) {
            ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(ucMagic1, writer);
        }

        uint ucMagic2 = obj.ucMagic2;
        if(ucMagic2 != 0) {
            ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(ucMagic2, writer);
        }

        uint ucMagic3 = obj.ucMagic3;
        if(ucMagic3 != 0) {
            ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(ucMagic3, writer);
        }

        uint nData = obj.nData;
        if(nData != 0) {
            ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(nData, writer);
        }

        uint dwLocked = obj.dwLocked;
        if(dwLocked != 0) {
            ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(dwLocked, writer);
        }

        uint dwWarGhostExp = obj.dwWarGhostExp;
        if(dwWarGhostExp != 0) {
            ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(dwWarGhostExp, writer);
        }

        uint dwGemAtkType = obj.dwGemAtkType;
        if(dwGemAtkType != 0) {
            ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(dwGemAtkType, writer);
        }

        // Field 15 is the last field whose tag fits in one byte: (15 << 3) | 0 = 120. From field
        // 16 onward the tag needs two varint bytes.
        uint dwAvailabeTime = obj.dwAvailabeTime;
        if(dwAvailabeTime != 0) {
            ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(dwAvailabeTime, writer);
        }

        // Field 16 has tag value 128, which encodes as two bytes, 0x80 0x01. This costs only size
        // and does not change meaning.
        uint ucEudemonAttack1 = obj.ucEudemonAttack1;
        if(ucEudemonAttack1 != 0) {
            ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(ucEudemonAttack1, writer);
        }

        uint ucEudemonAttack2 = obj.ucEudemonAttack2;
        if(ucEudemonAttack2 != 0) {
            ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(ucEudemonAttack2, writer);
        }

        uint ucEudemonAttack3 = obj.ucEudemonAttack3;
        if(ucEudemonAttack3 != 0) {
            ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(ucEudemonAttack3, writer);
        }

        uint ucEudemonAttack4 = obj.ucEudemonAttack4;
        if(ucEudemonAttack4 != 0) {
            ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(ucEudemonAttack4, writer);
        }

        uint ucSpecialEffect = obj.ucSpecialEffect;
        if(ucSpecialEffect != 0) {
            ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(ucSpecialEffect, writer);
        }

        uint ucFlag = obj.ucFlag;
        if(ucFlag != 0) {
            ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(ucFlag, writer);
        }

        uint ucGem3 = obj.ucGem3;
        if(ucGem3 != 0) {
            ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(ucGem3, writer);
        }

        // dwProgress follows the same zero-skip rule. A progress of zero is never sent, and the
        // reader keeps the property's prior value.
        uint dwProgress = obj.dwProgress;
        if(dwProgress != 0) {
            ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(dwProgress, writer);
        }

        uint nExtraAddi = obj.nExtraAddi;
        if(nExtraAddi != 0) {
            ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(nExtraAddi, writer);
        }

        uint unActiveTime = obj.unActiveTime;
        if(unActiveTime != 0) {
            ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(unActiveTime, writer);
        }

        // Strings use the length-delimited wire type. For field 26 the tag is (26 << 3) | 2 = 210,
        // which needs two varint bytes.
        string szForgeName = obj.szForgeName;
        // The empty branch makes null produce no output. The next test skips the empty string too,
        // so only strings with at least one character are written.
        if(szForgeName == null) { }
        else if(!(szForgeName == "")) {
            ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, writer);
            // WriteString writes the length prefix and the string's encoded bytes after the header
            // that was just written.
            ProtoWriter.WriteString(szForgeName, writer);
        }

        // Here szName is a string written with the String wire type. In CppMsgST_MEMBERINFO, the
        // reader above treats its own szName as a byte array instead.
        string szName = obj.szName;
        if(szName == null) { }
        else if(!(szName == "")) {
            ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(szName, writer);
        }

        // dwData is a numeric field placed between string fields. Field numbers, not property
        // types, decide the order of output.
        uint dwData = obj.dwData;
        if(dwData != 0) {
            ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(dwData, writer);
        }

        string szMan = obj.szMan;
        if(szMan == null) { }
        else if(!(szMan == "")) {
            ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(szMan, writer);
        }

        string szWoman = obj.szWoman;
        if(szWoman == null) { }
        else if(!(szWoman == "")) {
            ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(szWoman, writer);
        }

        // Extension data is emitted after all known fields. Unknown fields captured by the
        // matching Read are preserved when the object is written again.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Mirrors the Write above: field numbers 1 to 30 map to the same properties with the same
    /// types. The reader uses the same lazy creation, merge-into-existing and extension-data rules
    /// as the CppMsgST_MEMBERINFO reader.
    /// </summary>
    private static global::CppMsg.CppMsgST_MsgPackageItemInfo Read(global::CppMsg.CppMsgST_MsgPackageItemInfo obj, ProtoReader reader){
        int num;
        // The loop stops when ReadFieldHeader yields zero at the end of this message's data.
        while((num = reader.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    // Lazy creation again. If the caller supplies obj, no new instance is made,
                    // and fields from the stream overwrite only the properties they name.
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    // idItem is the first field the writer emits. A stream from another writer may
                    // place it anywhere, because matching is by number.
                    uint value = reader.ReadUInt32();
                    obj.idItem = value;
                    continue;
                }
                case 2: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.idItemType = value;
                    continue;
                }
                case 3: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    // usAmount is assigned directly. Any value range beyond unsigned 32 bits is
                    // not checked here.
                    obj.usAmount = value;
                    continue;
                }
                case 4: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.usAmountLimit = value;
                    continue;
                }
                case 5: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.ucStatus = value;
                    continue;
                }
                case 6: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.ucGem1 = value;
                    continue;
                }
                case 7: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.ucGem2 = value;
                    continue;
                }
                case 8: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.ucMagic1 = value;
                    continue;
                }
                case 9: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.ucMagic2 = value;
                    continue;
                }
                case 10: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.ucMagic3 = value;
                    continue;
                }
                case 11: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    // nData is an unsigned field despite its prefix. It is read and written as an
                    // unsigned varint on both sides of this class.
                    uint value = reader.ReadUInt32();
                    obj.nData = value;
                    continue;
                }
                case 12: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.dwLocked = value;
                    continue;
                }
                case 13: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.dwWarGhostExp = value;
                    continue;
                }
                case 14: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.dwGemAtkType = value;
                    continue;
                }
                case 15: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    // dwAvailabeTime is field 15. Its spelling in the property name is used as it
                    // stands by both the writer and the reader.
                    obj.dwAvailabeTime = value;
                    continue;
                }
                case 16: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.ucEudemonAttack1 = value;
                    continue;
                }
                case 17: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.ucEudemonAttack2 = value;
                    continue;
                }
                case 18: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.ucEudemonAttack3 = value;
                    continue;
                }
                case 19: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.ucEudemonAttack4 = value;
                    continue;
                }
                case 20: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.ucSpecialEffect = value;
                    continue;
                }
                case 21: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.ucFlag = value;
                    continue;
                }
                case 22: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.ucGem3 = value;
                    continue;
                }
                case 23: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.dwProgress = value;
                    continue;
                }
                case 24: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.nExtraAddi = value;
                    continue;
                }
                case 25: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    obj.unActiveTime = value;
                    continue;
                }
                case 26: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    // String fields 26, 27, 29 and 30 are read with ReadString. Unlike the writer,
                    // the reader accepts an empty string if one arrives and assigns it.
                    string value = reader.ReadString();
                    // The assignment is skipped on null, so the property keeps its previous value
                    // in that case.
                    if(value != null) {
                        obj.szForgeName = value;
                    }

                    continue;
                }
                case 27: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    string value = reader.ReadString();
                    if(value != null) {
                        // szName here is a string, set from field 27. The MEMBERINFO reader's
                        // byte-array szName is a different property on a different type.
                        obj.szName = value;
                    }

                    continue;
                }
                case 28: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    uint value = reader.ReadUInt32();
                    // Field 28 is unsigned and is read between two string fields, matching the
                    // writer's numbering.
                    obj.dwData = value;
                    continue;
                }
                case 29: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    string value = reader.ReadString();
                    if(value != null) {
                        obj.szMan = value;
                    }

                    continue;
                }
                case 30: {
                    if(obj == null) {
                        global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }

                    string value = reader.ReadString();
                    if(value != null) {
                        // Field 30 is the highest number known to this reader. Anything above it
                        // falls to extension data.
                        obj.szWoman = value;
                    }

                    continue;
                }
            }
            // Reached only for field numbers outside 1 to 30. The object is created first so the
            // unknown data has a place to be stored.
            if(obj == null) {
                global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
                ProtoReader.NoteObject(created, reader);
                obj = created;
            }

            // The unknown field is kept on obj, which lets Write emit it again unchanged through
            // AppendExtensionData.
            reader.AppendExtensionData(obj);
        }

        // This covers an empty message, where no header was read: a new registered object is still
        // returned, never null.
        if(obj == null) {
            global::CppMsg.CppMsgST_MsgPackageItemInfo created = new global::CppMsg.CppMsgST_MsgPackageItemInfo();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }

        return obj;
    }

    /// <summary>
    /// Writes the two known fields of CppMsgST_SYNPROFFERATTRIB and then any extension data. The
    /// exact-type check and the zero-skip rule are the same as in the package item writer.
    /// </summary>
    private static void Write(global::CppMsg.CppMsgST_SYNPROFFERATTRIB obj, ProtoWriter writer){
        if(obj.GetType() != typeof(global::CppMsg.CppMsgST_SYNPROFFERATTRIB)) {
            ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgST_SYNPROFFERATTRIB), obj.GetType());
        }

        uint usAttributeType = obj.usAttributeType;
        if(usAttributeType != 0) {
            ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteUInt32(usAttributeType, writer);
        }

        // nAttributeData is signed, unlike usAttributeType. Zero is still skipped, but both
        // positive and negative values are written.
        int nAttributeData = obj.nAttributeData;
        if(nAttributeData != 0) {
            ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // WriteInt32 with the Variant wire type encodes a negative value as a ten-byte
            // sign-extended varint. A value of -5 therefore costs ten bytes, while a value of 5
            // costs one.
            ProtoWriter.WriteInt32(nAttributeData, writer);
        }

        // Stored unknown fields follow the two known ones, so a read-then-write round trip keeps
        // them.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
