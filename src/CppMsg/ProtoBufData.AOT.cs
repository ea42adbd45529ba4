/*
 * Converts three message types to and from the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter, with every field number and wire type spelled out in code on a
 * TypeModel subclass. CppMsgEudPackage is the container: its Write emits scalar fields 1 to 7,
 * then each CppMsgEudInfo_ST in setEudInfo as a length-prefixed field 8 by calling the
 * CppMsgEudInfo_ST overload of Write, then field 9. Its Read mirrors this and hands each field-8
 * body to the CppMsgEudInfo_ST Read between StartSubItem and EndSubItem. CppMsgFriend is only
 * written here. Writers skip zero and null values, and readers create their target lazily and keep
 * unrecognised fields as extension data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using CppMsg;

    public sealed partial class AOTDataConfig : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes one CppMsgEudInfo_ST, filling the instance passed in or, when null, a new one
    /// created on the first field seen. Field numbers 1 to 47 map to fields by position in the
    /// switch, so changing a number here without changing the matching Write breaks compatibility
    /// with already-encoded data. Fields may arrive in any order, and if a number repeats, the
    /// later value overwrites the earlier one, except szName, whose bytes are appended.
    /// </summary>
    private static CppMsgEudInfo_ST Read(CppMsgEudInfo_ST value, ProtoReader source)
    {
        // Holds the field number of the header just read; ReadFieldHeader returns 0 at the end of
        // the message or of the current sub-item, which ends the loop.
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            // Shared by every unsigned case; each case reads a fresh value into it before
            // assigning it, so nothing leaks from one field into the next.
            uint num;
            switch (field)
            {
            // Each case repeats the same null check, so whichever field comes first creates the
            // object; a caller that passes null gets an instance without having to know which
            // field arrives first.
            case 1:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st = new CppMsgEudInfo_ST();
                    // Registers the new object with the reader before any of its fields are set,
                    // so reference tracking in protobuf-net can resolve it if the same object is
                    // referenced again in the stream.
                    ProtoReader.NoteObject(_cppmsgeudinfo_st, source);
                    value = _cppmsgeudinfo_st;
                }
                // Reads a varint as a 32-bit unsigned value; a field that was never sent keeps
                // whatever the object already held, which is its default when the object was just
                // created.
                num = source.ReadUInt32();
                value.idItem = num;
                continue;
            case 2:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st2 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st2, source);
                    value = _cppmsgeudinfo_st2;
                }
                num = source.ReadUInt32();
                value.idItemType = num;
                continue;
            case 3:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st3 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st3, source);
                    value = _cppmsgeudinfo_st3;
                }
                num = source.ReadUInt32();
                value.usPhyAtkMin = num;
                continue;
            case 4:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st4 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st4, source);
                    value = _cppmsgeudinfo_st4;
                }
                num = source.ReadUInt32();
                value.usPhyAtkMax = num;
                continue;
            case 5:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st5 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st5, source);
                    value = _cppmsgeudinfo_st5;
                }
                num = source.ReadUInt32();
                value.usMgcAtkMin = num;
                continue;
            case 6:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st6 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st6, source);
                    value = _cppmsgeudinfo_st6;
                }
                num = source.ReadUInt32();
                value.usMgcAtkMax = num;
                continue;
            case 7:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st7 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st7, source);
                    value = _cppmsgeudinfo_st7;
                }
                num = source.ReadUInt32();
                value.usPhyDef = num;
                continue;
            case 8:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st8 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st8, source);
                    value = _cppmsgeudinfo_st8;
                }
                num = source.ReadUInt32();
                value.usMgcDef = num;
                continue;
            case 9:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st9 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st9, source);
                    value = _cppmsgeudinfo_st9;
                }
                num = source.ReadUInt32();
                value.dwLife = num;
                continue;
            case 10:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st10 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st10, source);
                    value = _cppmsgeudinfo_st10;
                }
                num = source.ReadUInt32();
                value.dwMaxLife = num;
                continue;
            case 11:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st11 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st11, source);
                    value = _cppmsgeudinfo_st11;
                }
                num = source.ReadUInt32();
                // Although several target names carry a short-integer prefix, every one of these
                // fields is read and stored as a full uint, so no narrowing happens here.
                value.usFidelity = num;
                continue;
            case 12:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st12 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st12, source);
                    value = _cppmsgeudinfo_st12;
                }
                num = source.ReadUInt32();
                value.ucRebornTimes = num;
                continue;
            case 13:
            {
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st13 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st13, source);
                    value = _cppmsgeudinfo_st13;
                }
                // Fields 13 and 38 are the only 64-bit fields; they are read with ReadInt64, so
                // the encoder must have written them as 64-bit varints, and a value above the int
                // range survives intact.
                long num2 = source.ReadInt64();
                value.i64Exp = num2;
                continue;
            }
            case 14:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st14 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st14, source);
                    value = _cppmsgeudinfo_st14;
                }
                num = source.ReadUInt32();
                value.ucExpType = num;
                continue;
            case 15:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st15 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st15, source);
                    value = _cppmsgeudinfo_st15;
                }
                num = source.ReadUInt32();
                value.ucLevel = num;
                continue;
            case 16:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st16 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st16, source);
                    value = _cppmsgeudinfo_st16;
                }
                num = source.ReadUInt32();
                value.ucFlag = num;
                continue;
            case 17:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st17 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st17, source);
                    value = _cppmsgeudinfo_st17;
                }
                num = source.ReadUInt32();
                value.ucRebornAble = num;
                continue;
            case 18:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st18 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st18, source);
                    value = _cppmsgeudinfo_st18;
                }
                num = source.ReadUInt32();
                value.usLuck = num;
                continue;
            case 19:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st19 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st19, source);
                    value = _cppmsgeudinfo_st19;
                }
                num = source.ReadUInt32();
                value.ucDamageType = num;
                continue;
            case 20:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st20 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st20, source);
                    value = _cppmsgeudinfo_st20;
                }
                num = source.ReadUInt32();
                value.ucTalent1 = num;
                continue;
            case 21:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st21 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st21, source);
                    value = _cppmsgeudinfo_st21;
                }
                num = source.ReadUInt32();
                value.ucTalent2 = num;
                continue;
            case 22:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st22 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st22, source);
                    value = _cppmsgeudinfo_st22;
                }
                num = source.ReadUInt32();
                value.ucTalent3 = num;
                continue;
            case 23:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st23 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st23, source);
                    value = _cppmsgeudinfo_st23;
                }
                num = source.ReadUInt32();
                value.ucTalent4 = num;
                continue;
            case 24:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st24 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st24, source);
                    value = _cppmsgeudinfo_st24;
                }
                num = source.ReadUInt32();
                value.ucTalent5 = num;
                continue;
            case 25:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st25 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st25, source);
                    value = _cppmsgeudinfo_st25;
                }
                num = source.ReadUInt32();
                value.usInitLife = num;
                continue;
            case 26:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st26 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st26, source);
                    value = _cppmsgeudinfo_st26;
                }
                num = source.ReadUInt32();
                value.usInitDef = num;
                continue;
            case 27:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st27 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st27, source);
                    value = _cppmsgeudinfo_st27;
                }
                num = source.ReadUInt32();
                value.usInitPhy = num;
                continue;
            case 28:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st28 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st28, source);
                    value = _cppmsgeudinfo_st28;
                }
                num = source.ReadUInt32();
                value.usInitMgc = num;
                continue;
            case 29:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st29 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st29, source);
                    value = _cppmsgeudinfo_st29;
                }
                num = source.ReadUInt32();
                value.dwCardId = num;
                continue;
            case 30:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st30 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st30, source);
                    value = _cppmsgeudinfo_st30;
                }
                num = source.ReadUInt32();
                value.dwStarLev = num;
                continue;
            case 31:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st31 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st31, source);
                    value = _cppmsgeudinfo_st31;
                }
                num = source.ReadUInt32();
                value.dwHatchRemainTime = num;
                continue;
            case 32:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st32 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st32, source);
                    value = _cppmsgeudinfo_st32;
                }
                num = source.ReadUInt32();
                value.usRebornTimesAdd = num;
                continue;
            case 33:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st33 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st33, source);
                    value = _cppmsgeudinfo_st33;
                }
                num = source.ReadUInt32();
                value.usCinnabar = num;
                continue;
            case 34:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st34 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st34, source);
                    value = _cppmsgeudinfo_st34;
                }
                num = source.ReadUInt32();
                value.dwSpecialFlag = num;
                continue;
            case 35:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st35 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st35, source);
                    value = _cppmsgeudinfo_st35;
                }
                num = source.ReadUInt32();
                value.ucGodExpType = num;
                continue;
            case 36:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st36 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st36, source);
                    value = _cppmsgeudinfo_st36;
                }
                num = source.ReadUInt32();
                value.ucGod = num;
                continue;
            case 37:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st37 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st37, source);
                    value = _cppmsgeudinfo_st37;
                }
                num = source.ReadUInt32();
                value.ucGodLev = num;
                continue;
            case 38:
            {
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st38 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st38, source);
                    value = _cppmsgeudinfo_st38;
                }
                // Same 64-bit path as field 13; the braces give num2 its own scope so both cases
                // can declare a local with that name.
                long num2 = source.ReadInt64();
                value.i64GodStrength = num2;
                continue;
            }
            case 39:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st39 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st39, source);
                    value = _cppmsgeudinfo_st39;
                }
                num = source.ReadUInt32();
                value.dwMajorAttr = num;
                continue;
            case 40:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st40 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st40, source);
                    value = _cppmsgeudinfo_st40;
                }
                num = source.ReadUInt32();
                value.ucMinorAttr1 = num;
                continue;
            case 41:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st41 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st41, source);
                    value = _cppmsgeudinfo_st41;
                }
                num = source.ReadUInt32();
                value.ucMinorAttr2 = num;
                continue;
            case 42:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st42 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st42, source);
                    value = _cppmsgeudinfo_st42;
                }
                num = source.ReadUInt32();
                value.ucPanacea = num;
                continue;
            case 43:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st43 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st43, source);
                    value = _cppmsgeudinfo_st43;
                }
                num = source.ReadUInt32();
                value.usGodStep = num;
                continue;
            case 44:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st44 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st44, source);
                    value = _cppmsgeudinfo_st44;
                }
                num = source.ReadUInt32();
                value.usBeastSoul = num;
                continue;
            case 45:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st45 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st45, source);
                    value = _cppmsgeudinfo_st45;
                }
                // Field 45 is length-delimited; AppendBytes reads the payload and appends it to
                // the bytes already in szName, so two occurrences of field 45 yield their
                // concatenation rather than only the last one.
                byte[] array = ProtoReader.AppendBytes(value.szName, source);
                // Only a non-null result replaces szName, so the existing array is left as it was
                // when nothing was produced.
                if (array != null)
                {
                    value.szName = array;
                }
                continue;
            case 46:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st46 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st46, source);
                    value = _cppmsgeudinfo_st46;
                }
                num = source.ReadUInt32();
                value.m_dwSpecialFlag2 = num;
                continue;
            case 47:
                if (value == null)
                {
                    CppMsgEudInfo_ST _cppmsgeudinfo_st47 = new CppMsgEudInfo_ST();
                    ProtoReader.NoteObject(_cppmsgeudinfo_st47, source);
                    value = _cppmsgeudinfo_st47;
                }
                num = source.ReadUInt32();
                value.dwLook = num;
                continue;
            }
            // Reached only for a field number with no case above, for example 48; the object is
            // still created so the unknown field has somewhere to be stored.
            if (value == null)
            {
                CppMsgEudInfo_ST _cppmsgeudinfo_st48 = new CppMsgEudInfo_ST();
                ProtoReader.NoteObject(_cppmsgeudinfo_st48, source);
                value = _cppmsgeudinfo_st48;
            }
            // Copies the raw unknown field into the object's extension data instead of failing, so
            // newer encoders can add fields without breaking this reader.
            source.AppendExtensionData(value);
        }
        // Handles an empty message: with no fields at all the loop never runs, so an instance is
        // created here and the method never returns null.
        if (value == null)
        {
            CppMsgEudInfo_ST _cppmsgeudinfo_st49 = new CppMsgEudInfo_ST();
            ProtoReader.NoteObject(_cppmsgeudinfo_st49, source);
            value = _cppmsgeudinfo_st49;
        }
        return value;
    }

    /// <summary>
    /// Encodes a CppMsgEudPackage in ascending field order 1 to 9, skipping any scalar that equals
    /// zero, since a missing field decodes to the same default on the reading side.
    /// </summary>
    private static void Write(CppMsgEudPackage obj, ProtoWriter dest)
    {
        // Only the exact type is supported; a derived instance would lose its extra members, so
        // ThrowUnexpectedSubtype raises an error instead.
        if (obj.GetType() != typeof(CppMsgEudPackage))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CppMsgEudPackage), obj.GetType());
        }
        // Zero is not written. For example id = 5 emits the tag byte 0x08 (field 1 shifted left
        // three bits, wire type 0) followed by 0x05, while id = 0 emits nothing.
        uint id = obj.id;
        if (id != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(id, dest);
        }
        uint idOwnerPlayer = obj.idOwnerPlayer;
        if (idOwnerPlayer != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(idOwnerPlayer, dest);
        }
        // iPageIndex is the only signed field here; WriteInt32 with Variant wire type sign-extends
        // to 64 bits, so -1 takes ten bytes on the wire and ReadInt32 restores it.
        int iPageIndex = obj.iPageIndex;
        if (iPageIndex != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(iPageIndex, dest);
        }
        uint ucAction = obj.ucAction;
        if (ucAction != 0u)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(ucAction, dest);
        }
        uint ucType = obj.ucType;
        if (ucType != 0u)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(ucType, dest);
        }
        uint dwData = obj.dwData;
        if (dwData != 0u)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(dwData, dest);
        }
        uint usSize = obj.usSize;
        if (usSize != 0u)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(usSize, dest);
        }
        // A null list writes nothing and an empty list also writes nothing, so both decode the
        // same way on the other side.
        List<CppMsgEudInfo_ST> setEudInfo = obj.setEudInfo;
        if (setEudInfo != null)
        {
            using (List<CppMsgEudInfo_ST>.Enumerator enumerator = setEudInfo.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    CppMsgEudInfo_ST cppMsgEudInfo_ST = enumerator.Current;
                    // Each entry gets its own field-8 header with wire type String
                    // (length-delimited), tag byte 0x42, because sub-messages are never packed;
                    // entries are written in list order.
                    ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                    // StartSubItem and EndSubItem bracket the nested write so the writer can emit
                    // the length prefix for the entry's bytes; the token must be passed back to
                    // EndSubItem for the same entry.
                    SubItemToken token = ProtoWriter.StartSubItem(cppMsgEudInfo_ST, dest);
                    Write(cppMsgEudInfo_ST, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        // Field 9 is written after the repeated field 8, so in the encoded stream it follows every
        // list entry even though the reader accepts any order.
        uint idItem = obj.idItem;
        if (idItem != 0u)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(idItem, dest);
        }
        // Writes back any unknown fields captured when this object was read, so data from a newer
        // encoder is preserved when re-encoding.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes a CppMsgEudPackage with the same lazy-creation pattern as the CppMsgEudInfo_ST
    /// reader; scalar fields take the last value sent, while field 8 accumulates entries.
    /// </summary>
    private static CppMsgEudPackage Read(CppMsgEudPackage value, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1:
            {
                if (value == null)
                {
                    CppMsgEudPackage _cppmsgeudpackage = new CppMsgEudPackage();
                    ProtoReader.NoteObject(_cppmsgeudpackage, source);
                    value = _cppmsgeudpackage;
                }
                uint num = source.ReadUInt32();
                value.id = num;
                continue;
            }
            case 2:
            {
                if (value == null)
                {
                    CppMsgEudPackage _cppmsgeudpackage2 = new CppMsgEudPackage();
                    ProtoReader.NoteObject(_cppmsgeudpackage2, source);
                    value = _cppmsgeudpackage2;
                }
                uint num2 = source.ReadUInt32();
                value.idOwnerPlayer = num2;
                continue;
            }
            case 3:
            {
                if (value == null)
                {
                    CppMsgEudPackage _cppmsgeudpackage3 = new CppMsgEudPackage();
                    ProtoReader.NoteObject(_cppmsgeudpackage3, source);
                    value = _cppmsgeudpackage3;
                }
                // Read as a signed 32-bit varint so the ten-byte encoding of a negative page index
                // written by Write turns back into its negative value.
                int num3 = source.ReadInt32();
                value.iPageIndex = num3;
                continue;
            }
            case 4:
            {
                if (value == null)
                {
                    CppMsgEudPackage _cppmsgeudpackage4 = new CppMsgEudPackage();
                    ProtoReader.NoteObject(_cppmsgeudpackage4, source);
                    value = _cppmsgeudpackage4;
                }
                uint num4 = source.ReadUInt32();
                value.ucAction = num4;
                continue;
            }
            case 5:
            {
                if (value == null)
                {
                    CppMsgEudPackage _cppmsgeudpackage5 = new CppMsgEudPackage();
                    ProtoReader.NoteObject(_cppmsgeudpackage5, source);
                    value = _cppmsgeudpackage5;
                }
                uint num5 = source.ReadUInt32();
                value.ucType = num5;
                continue;
            }
            case 6:
            {
                if (value == null)
                {
                    CppMsgEudPackage _cppmsgeudpackage6 = new CppMsgEudPackage();
                    ProtoReader.NoteObject(_cppmsgeudpackage6, source);
                    value = _cppmsgeudpackage6;
                }
                uint num6 = source.ReadUInt32();
                value.dwData = num6;
                continue;
            }
            case 7:
            {
                if (value == null)
                {
                    CppMsgEudPackage _cppmsgeudpackage7 = new CppMsgEudPackage();
                    ProtoReader.NoteObject(_cppmsgeudpackage7, source);
                    value = _cppmsgeudpackage7;
                }
                uint num7 = source.ReadUInt32();
                value.usSize = num7;
                continue;
            }
            case 8:
            {
                if (value == null)
                {
                    CppMsgEudPackage _cppmsgeudpackage8 = new CppMsgEudPackage();
                    ProtoReader.NoteObject(_cppmsgeudpackage8, source);
                    value = _cppmsgeudpackage8;
                }
                // Reuses the existing list when the object already has one, so entries read now
                // are added after any already present.
                List<CppMsgEudInfo_ST> list = value.setEudInfo;
                if (list == null)
                {
                    list = new List<CppMsgEudInfo_ST>();
                }
                // Remembers the current field number, 8, so the loop below can keep consuming
                // entries only while consecutive headers repeat that number.
                int fieldNumber = source.FieldNumber;
                do
                {
                    List<CppMsgEudInfo_ST> list2 = list;
                    // Enters the length-delimited body; inside it ReadFieldHeader reports 0 at the
                    // sub-item's end, which is what stops the nested Read.
                    SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                    // Passing null makes the nested reader build a fresh CppMsgEudInfo_ST for each
                    // entry, so entries never share an instance even when a body is empty.
                    CppMsgEudInfo_ST cppMsgEudInfo_ST = Read((CppMsgEudInfo_ST)null, source);
                    ProtoReader.EndSubItem(subItemToken, source);
                    list2.Add(cppMsgEudInfo_ST);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                continue;
            }
            case 9:
            {
                if (value == null)
                {
                    CppMsgEudPackage _cppmsgeudpackage9 = new CppMsgEudPackage();
                    ProtoReader.NoteObject(_cppmsgeudpackage9, source);
                    value = _cppmsgeudpackage9;
                }
                uint num8 = source.ReadUInt32();
                value.idItem = num8;
                continue;
            }
            }
            // Any field number outside 1 to 9 ends up here and is stored as extension data on a
            // created object rather than rejected.
            if (value == null)
            {
                CppMsgEudPackage _cppmsgeudpackage10 = new CppMsgEudPackage();
                ProtoReader.NoteObject(_cppmsgeudpackage10, source);
                value = _cppmsgeudpackage10;
            }
            source.AppendExtensionData(value);
        }
        // An empty message still yields a new CppMsgEudPackage, so callers that pass null never
        // get null back.
        if (value == null)
        {
            CppMsgEudPackage _cppmsgeudpackage11 = new CppMsgEudPackage();
            ProtoReader.NoteObject(_cppmsgeudpackage11, source);
            value = _cppmsgeudpackage11;
        }
        return value;
    }

    /// <summary>
    /// Encodes a CppMsgFriend in field order 1 to 11, skipping zero numbers and null byte arrays,
    /// then appending stored unknown fields.
    /// </summary>
    private static void Write(CppMsgFriend obj, ProtoWriter dest)
    {
        // Rejects subclasses for the same reason as the package writer: only the members of this
        // exact type would be encoded.
        if (obj.GetType() != typeof(CppMsgFriend))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(CppMsgFriend), obj.GetType());
        }
        uint dwLookFace = obj.dwLookFace;
        if (dwLookFace != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(dwLookFace, dest);
        }
        uint ucAction = obj.ucAction;
        if (ucAction != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(ucAction, dest);
        }
        uint ucOnlineFlag = obj.ucOnlineFlag;
        if (ucOnlineFlag != 0u)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(ucOnlineFlag, dest);
        }
        uint ucLevel = obj.ucLevel;
        if (ucLevel != 0u)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(ucLevel, dest);
        }
        uint ucSell = obj.ucSell;
        if (ucSell != 0u)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(ucSell, dest);
        }
        uint ucBox = obj.ucBox;
        if (ucBox != 0u)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(ucBox, dest);
        }
        // The test is for null, not length, so a zero-length array is still written as tag 0x3A
        // followed by a length of 0, which a reader can tell apart from an absent field.
        byte[] szName = obj.szName;
        if (szName != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            ProtoWriter.WriteBytes(szName, dest);
        }
        uint idData = obj.idData;
        if (idData != 0u)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(idData, dest);
        }
        byte[] szFriendRemark = obj.szFriendRemark;
        if (szFriendRemark != null)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
            ProtoWriter.WriteBytes(szFriendRemark, dest);
        }
        // nStatus is signed; a negative value is written as a ten-byte sign-extended varint, while
        // zero is omitted like the unsigned fields.
        int nStatus = obj.nStatus;
        if (nStatus != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32(nStatus, dest);
        }
        uint idFriend = obj.idFriend;
        if (idFriend != 0u)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(idFriend, dest);
        }
        // Must stay last so any preserved unknown fields follow the known ones in the output.
        ProtoWriter.AppendExtensionData(obj, dest);
    }
}
