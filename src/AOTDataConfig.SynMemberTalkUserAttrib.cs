/*
 * Serializes four message types (CppMsgSynMemberInfo, CppMsgSynProfferAttrib, CppMsgTalk and
 * CppMsgUserAttrib) to and from the protobuf wire format using protobuf-net's low-level
 * ProtoWriter and ProtoReader. Each type has a Write/Read overload pair, and the overloads are
 * picked by the static type of the first argument. Writes emit known fields in ascending
 * field-number order, skip zero scalars and null arrays, and then replay stored unknown fields.
 * Reads loop over field headers, create the object on first need, and return a fresh instance even
 * for an empty message. Nested element types are handled by overloads outside this file.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
using CppMsg;
public sealed partial class AOTDataConfig : TypeModel
{
    /// <summary>
    /// Writes members of the exact type CppMsgSynMemberInfo as fields 1 to 12. Unsigned values use
    /// WriteUInt32 and signed ones use WriteInt32, all with the Variant wire type.
    /// </summary>
    private static void Write(CppMsgSynMemberInfo obj, ProtoWriter dest)
    {
        // Only the exact type passes this check. A subclass instance throws here instead of being
        // written with the fields of the base type only.
        if (obj.GetType() != typeof(CppMsgSynMemberInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(CppMsgSynMemberInfo), obj.GetType());
        // A scalar equal to zero is left out of the output entirely. For example, ucLevel = 0
        // writes no bytes for field 3, so a reader keeps whatever value its object already holds.
        uint val0 = obj.ucProfession;
        if(val0 != default)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val0, dest);
        }
        uint val1 = obj.ucNobilityRank;
        if(val1 != default)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val1, dest);
        }
        uint val2 = obj.ucLevel;
        if(val2 != default)
        {
          ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val2, dest);
        }
        // sPk and nStatus go through WriteInt32 as a varint, so a negative value such as -1 is
        // sign-extended and takes ten bytes on the wire. Small positive values take one.
        int val3 = obj.sPk;
        if(val3 != default)
        {
          ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
          ProtoWriter.WriteInt32(val3, dest);
        }
        uint val4 = obj.dwLookFace;
        if(val4 != default)
        {
          ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val4, dest);
        }
        // Byte arrays are skipped only when null. An empty array still writes the field 6 header
        // followed by a zero length.
        byte[] val5 = obj.szName;
        if (val5 != null)
        {
          ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
          ProtoWriter.WriteBytes(val5, dest);
        }
        byte[] val6 = obj.szMate;
        if (val6 != null)
        {
          ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
          ProtoWriter.WriteBytes(val6, dest);
        }
        int val7 = obj.nStatus;
        if(val7 != default)
        {
          ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
          ProtoWriter.WriteInt32(val7, dest);
        }
        uint val8 = obj.nEudProfferSort;
        if(val8 != default)
        {
          ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val8, dest);
        }
        uint val9 = obj.nTotalProfferSort;
        if(val9 != default)
        {
          ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val9, dest);
        }
        uint val10 = obj.usChallengePos;
        if(val10 != default)
        {
          ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val10, dest);
        }
        uint val11 = obj.usRank;
        if(val11 != default)
        {
          ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val11, dest);
        }
        // Unknown fields captured during an earlier Read are written after all known fields, so
        // they survive a read-write round trip.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Fills the object passed in, or creates one when obj is null. The loop ends when
    /// ReadFieldHeader returns zero, which marks the end of the current message or sub-item.
    /// </summary>
    private static CppMsgSynMemberInfo Read(CppMsgSynMemberInfo obj, ProtoReader source)
    {
        int fieldNumber;
        // Field numbers may arrive in any order. A repeated scalar field number simply overwrites
        // the earlier value.
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber) {
            case 1:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynMemberInfo(), source);
                uint val = source.ReadUInt32();
                obj.ucProfession = val;
            } break;
            case 2:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynMemberInfo(), source);
                uint val = source.ReadUInt32();
                obj.ucNobilityRank = val;
            } break;
            case 3:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynMemberInfo(), source);
                uint val = source.ReadUInt32();
                obj.ucLevel = val;
            } break;
            case 4:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynMemberInfo(), source);
                int val = source.ReadInt32();
                obj.sPk = val;
            } break;
            case 5:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynMemberInfo(), source);
                uint val = source.ReadUInt32();
                obj.dwLookFace = val;
            } break;
            case 6:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynMemberInfo(), source);
                // AppendBytes is given the current array. If field 6 occurs twice in one message,
                // the second payload is joined onto the first rather than replacing it.
                byte[] tmp = ProtoReader.AppendBytes(obj.szName, source);
                // A null result keeps the existing array, so szName is never reset to null by this
                // path.
                if(tmp != null) obj.szName = tmp;
            } break;
            case 7:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynMemberInfo(), source);
                byte[] tmp = ProtoReader.AppendBytes(obj.szMate, source);
                if(tmp != null) obj.szMate = tmp;
            } break;
            case 8:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynMemberInfo(), source);
                int val = source.ReadInt32();
                obj.nStatus = val;
            } break;
            case 9:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynMemberInfo(), source);
                uint val = source.ReadUInt32();
                obj.nEudProfferSort = val;
            } break;
            case 10:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynMemberInfo(), source);
                uint val = source.ReadUInt32();
                obj.nTotalProfferSort = val;
            } break;
            case 11:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynMemberInfo(), source);
                uint val = source.ReadUInt32();
                obj.usChallengePos = val;
            } break;
            case 12:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynMemberInfo(), source);
                uint val = source.ReadUInt32();
                obj.usRank = val;
            } break;
            // Any field number outside 1 to 12 is stored through AppendExtensionData rather than
            // discarded. This lets Write emit it again later.
            default:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynMemberInfo(), source);
                source.AppendExtensionData(obj);
            } break;
        }
        // A message with no fields still yields a new, registered instance rather than null.
        if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynMemberInfo(), source);
        return obj;
    }
    /// <summary>
    /// Writes idUser and dwAttributeNum as varints. It then writes each list entry as its own field
    /// 3 record.
    /// </summary>
    private static void Write(CppMsgSynProfferAttrib obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(CppMsgSynProfferAttrib)) TypeModel.ThrowUnexpectedSubtype(typeof(CppMsgSynProfferAttrib), obj.GetType());
        uint val0 = obj.idUser;
        if(val0 != default)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val0, dest);
        }
        uint val1 = obj.dwAttributeNum;
        if(val1 != default)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val1, dest);
        }
        // dwAttributeNum is written on its own and is not computed from the list's count. Both are
        // serialized exactly as stored.
        List<CppMsgST_SYNPROFFERATTRIB> val2 = obj.setProfferAttribs;
        if (val2 != null)
        {
            List<CppMsgST_SYNPROFFERATTRIB>.Enumerator en = val2.GetEnumerator();
            while(en.MoveNext())
            { ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
              // StartSubItem and EndSubItem wrap the nested Write so that the element's bytes are
              // length-prefixed. The token pairs each end with its start.
              SubItemToken tok = ProtoWriter.StartSubItem(en.Current, dest);
              Write(en.Current, dest);
              ProtoWriter.EndSubItem(tok, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads idUser, dwAttributeNum and the field 3 entries. Unknown field numbers are stored as
    /// extension data.
    /// </summary>
    private static CppMsgSynProfferAttrib Read(CppMsgSynProfferAttrib obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber) {
            case 1:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynProfferAttrib(), source);
                uint val = source.ReadUInt32();
                obj.idUser = val;
            } break;
            case 2:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynProfferAttrib(), source);
                uint val = source.ReadUInt32();
                obj.dwAttributeNum = val;
            } break;
            case 3:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynProfferAttrib(), source);
                // Entries are added to the existing list when obj already holds one. Otherwise a
                // new list is started.
                List<CppMsgST_SYNPROFFERATTRIB> tmp = obj.setProfferAttribs;
                if (tmp == null) tmp = new List<CppMsgST_SYNPROFFERATTRIB>();
                // The current field number is remembered so the do-while loop can keep consuming
                // consecutive records with that same number.
                int num = source.FieldNumber;
                // Each element is read inside its own length-limited sub-item. Passing null makes
                // the element overload create a new element instance.
                do { SubItemToken stoken = ProtoReader.StartSubItem(source);
                    tmp.Add(Read((CppMsgST_SYNPROFFERATTRIB)null, source));
                    // TryReadFieldHeader moves forward only when the next header matches num. Any
                    // other header is left for the outer loop.
                    ProtoReader.EndSubItem(stoken, source);
                } while (source.TryReadFieldHeader(num));
            } break;
            default:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynProfferAttrib(), source);
                source.AppendExtensionData(obj);
            } break;
        }
        if(obj == null) ProtoReader.NoteObject(obj = new CppMsgSynProfferAttrib(), source);
        return obj;
    }
    /// <summary>
    /// Writes the CppMsgTalk scalars as varints and writes szBufs as repeated field 6 byte strings.
    /// dwWordsColor follows as field 7, so field order is kept even though the list sits between
    /// scalars.
    /// </summary>
    private static void Write(CppMsgTalk obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(CppMsgTalk)) TypeModel.ThrowUnexpectedSubtype(typeof(CppMsgTalk), obj.GetType());
        uint val0 = obj.unTxtAttribute;
        if(val0 != default)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val0, dest);
        }
        uint val1 = obj.unTxtStyle;
        if(val1 != default)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val1, dest);
        }
        uint val2 = obj.dwTime;
        if(val2 != default)
        {
          ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val2, dest);
        }
        uint val3 = obj.idEffectItem;
        if(val3 != default)
        {
          ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val3, dest);
        }
        uint val4 = obj.dwLookFace;
        if(val4 != default)
        {
          ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val4, dest);
        }
        List<byte[]> val5 = obj.szBufs;
        if (val5 != null)
        {
            List<byte[]>.Enumerator en = val5.GetEnumerator();
            while(en.MoveNext())
            { ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
              ProtoWriter.WriteBytes(en.Current, dest);
            }
        }
        uint val6 = obj.dwWordsColor;
        if(val6 != default)
        {
          ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val6, dest);
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads CppMsgTalk fields 1 to 7 into obj. A new object is created when obj is null.
    /// </summary>
    private static CppMsgTalk Read(CppMsgTalk obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber) {
            case 1:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgTalk(), source);
                uint val = source.ReadUInt32();
                obj.unTxtAttribute = val;
            } break;
            case 2:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgTalk(), source);
                uint val = source.ReadUInt32();
                obj.unTxtStyle = val;
            } break;
            case 3:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgTalk(), source);
                uint val = source.ReadUInt32();
                obj.dwTime = val;
            } break;
            case 4:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgTalk(), source);
                uint val = source.ReadUInt32();
                obj.idEffectItem = val;
            } break;
            case 5:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgTalk(), source);
                uint val = source.ReadUInt32();
                obj.dwLookFace = val;
            } break;
            // Runs of field 6 records are collected into tmp, one array per record.
            case 6:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgTalk(), source);
                List<byte[]> tmp = obj.szBufs;
                if (tmp == null) tmp = new List<byte[]>();
                int num = source.FieldNumber;
                // AppendBytes is called with null here, so each record becomes a separate array.
                // This differs from the single-array fields above, where repeats are concatenated.
                do tmp.Add(ProtoReader.AppendBytes(null, source));
                while (source.TryReadFieldHeader(num));
            } break;
            case 7:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgTalk(), source);
                uint val = source.ReadUInt32();
                obj.dwWordsColor = val;
            } break;
            default:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgTalk(), source);
                source.AppendExtensionData(obj);
            } break;
        }
        if(obj == null) ProtoReader.NoteObject(obj = new CppMsgTalk(), source);
        return obj;
    }
    /// <summary>
    /// Follows the same layout as the CppMsgSynProfferAttrib writer. Field 3 entries are
    /// CppMsgST_UserAttribStruct elements, each written through its own overload as a
    /// length-prefixed sub-item.
    /// </summary>
    private static void Write(CppMsgUserAttrib obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(CppMsgUserAttrib)) TypeModel.ThrowUnexpectedSubtype(typeof(CppMsgUserAttrib), obj.GetType());
        uint val0 = obj.idUser;
        if(val0 != default)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val0, dest);
        }
        uint val1 = obj.dwAttributeNum;
        if(val1 != default)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
          ProtoWriter.WriteUInt32(val1, dest);
        }
        List<CppMsgST_UserAttribStruct> val2 = obj.aUserAttrib;
        if (val2 != null)
        {
            List<CppMsgST_UserAttribStruct>.Enumerator en = val2.GetEnumerator();
            while(en.MoveNext())
            { ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
              SubItemToken tok = ProtoWriter.StartSubItem(en.Current, dest);
              Write(en.Current, dest);
              ProtoWriter.EndSubItem(tok, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads CppMsgUserAttrib fields 1 to 3. Field 3 is handled by the same consecutive-run loop
    /// used for proffer attributes.
    /// </summary>
    private static CppMsgUserAttrib Read(CppMsgUserAttrib obj, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0) switch(fieldNumber) {
            case 1:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgUserAttrib(), source);
                uint val = source.ReadUInt32();
                obj.idUser = val;
            } break;
            case 2:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgUserAttrib(), source);
                uint val = source.ReadUInt32();
                obj.dwAttributeNum = val;
            } break;
            case 3:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgUserAttrib(), source);
                List<CppMsgST_UserAttribStruct> tmp = obj.aUserAttrib;
                if (tmp == null) tmp = new List<CppMsgST_UserAttribStruct>();
                // If field 3 records are split by other fields, the run ends at the first foreign
                // header. A later field 3 re-enters this case and starts from obj.aUserAttrib
                // again.
                int num = source.FieldNumber;
                do { SubItemToken stoken = ProtoReader.StartSubItem(source);
                    tmp.Add(Read((CppMsgST_UserAttribStruct)null, source));
                    ProtoReader.EndSubItem(stoken, source);
                } while (source.TryReadFieldHeader(num));
            } break;
            default:
            { if(obj == null) ProtoReader.NoteObject(obj = new CppMsgUserAttrib(), source);
                source.AppendExtensionData(obj);
            } break;
        }
        // An empty message still returns a new CppMsgUserAttrib whose members hold their initial
        // values.
        if(obj == null) ProtoReader.NoteObject(obj = new CppMsgUserAttrib(), source);
        return obj;
    }
}
