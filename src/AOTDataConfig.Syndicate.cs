/*
 * Converts five message types between objects and the protocol buffers wire format through
 * ProtoReader and ProtoWriter, as part of the AOTDataConfig type model. Each Write method emits
 * fields in ascending number order, skips numeric fields equal to zero and skips null byte or list
 * values, then appends any unknown fields kept from an earlier read. Each Read method loops over
 * field headers until the reader reports the end of the message. It matches each known field
 * number to one property and routes every other number into extension data. A Read may receive an
 * existing instance to merge into, or null; with null it creates the instance on first need and
 * registers it with NoteObject, so even an empty message yields a fresh object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using CppMsg;
public sealed partial class AOTDataConfig : TypeModel {
  /// <summary>
  /// Decodes field 1 as an unsigned varint into usAttributeType and field 2 as a signed 32-bit
  /// value into nAttributeData; any other field number is kept as extension data rather than
  /// dropped.
  /// </summary>
  private static CppMsgST_SYNPROFFERATTRIB Read(CppMsgST_SYNPROFFERATTRIB obj, ProtoReader reader) {
    int field;
    // ReadFieldHeader returns zero or less once the current message ends, which is the only normal
    // exit from this loop.
    while ((field = reader.ReadFieldHeader()) > 0) {
        // Each branch repeats the null check because any field may be the first one seen;
        // NoteObject registers the new instance with the reader before its fields are filled.
        if (field == 1) { if (obj == null) {CppMsgST_SYNPROFFERATTRIB created = new CppMsgST_SYNPROFFERATTRIB(); ProtoReader.NoteObject(created, reader); obj = created;} uint value = reader.ReadUInt32(); obj.usAttributeType = value; continue; }
        // nAttributeData is signed, so it is read with ReadInt32; a negative value arrives
        // sign-extended as a ten-byte varint and comes back as the same negative number.
        if (field == 2) { if (obj == null) {CppMsgST_SYNPROFFERATTRIB created = new CppMsgST_SYNPROFFERATTRIB(); ProtoReader.NoteObject(created, reader); obj = created;} int value = reader.ReadInt32(); obj.nAttributeData = value; continue; }
        // Unknown field numbers are stored on the object so that a later Write can re-emit them
        // through AppendExtensionData.
        if (obj == null) {CppMsgST_SYNPROFFERATTRIB created = new CppMsgST_SYNPROFFERATTRIB(); ProtoReader.NoteObject(created, reader); obj = created;} reader.AppendExtensionData(obj); continue;
    }
    // An empty message never enters the loop, so this creates the instance that is returned with
    // every field at its default.
    if (obj == null) {CppMsgST_SYNPROFFERATTRIB created = new CppMsgST_SYNPROFFERATTRIB(); ProtoReader.NoteObject(created, reader); obj = created;}
    return obj;
  }
  /// <summary>
  /// Writes dwType as field 1 and dwData as field 2, both as unsigned varints.
  /// </summary>
  private static void Write(CppMsgST_UserAttribStruct obj, ProtoWriter writer) {
    // Only the exact type is accepted; a derived instance makes ThrowUnexpectedSubtype raise an
    // exception instead of writing a partial message.
    if (obj.GetType() != typeof(CppMsgST_UserAttribStruct))
    TypeModel.ThrowUnexpectedSubtype(typeof(CppMsgST_UserAttribStruct), obj.GetType());
    uint dwType = obj.dwType;
    // Zero is not written, so a reader sees the field as absent; when Read merges into an existing
    // object, an absent field leaves the old value in place rather than resetting it to zero.
    if (dwType != default(uint)) {ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteUInt32(dwType, writer);}
    uint dwData = obj.dwData;
    if (dwData != default(uint)) {ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteUInt32(dwData, writer);}
    // Re-emits the unknown fields that Read collected, placing them after all known fields.
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Mirror of the Write above: field 1 fills dwType and field 2 fills dwData, with one value
  /// variable shared by both branches.
  /// </summary>
  private static CppMsgST_UserAttribStruct Read(CppMsgST_UserAttribStruct obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
        uint value;
        // If the same field number appears twice, the later record overwrites the property, so the
        // last value read wins.
        if (field == 1) { if (obj == null) {CppMsgST_UserAttribStruct created = new CppMsgST_UserAttribStruct(); ProtoReader.NoteObject(created, reader); obj = created;} value = reader.ReadUInt32(); obj.dwType = value; continue; }
        if (field == 2) { if (obj == null) {CppMsgST_UserAttribStruct created = new CppMsgST_UserAttribStruct(); ProtoReader.NoteObject(created, reader); obj = created;} value = reader.ReadUInt32(); obj.dwData = value; continue; }
        if (obj == null) {CppMsgST_UserAttribStruct created = new CppMsgST_UserAttribStruct(); ProtoReader.NoteObject(created, reader); obj = created;} reader.AppendExtensionData(obj); continue;
    }
    if (obj == null) {CppMsgST_UserAttribStruct created = new CppMsgST_UserAttribStruct(); ProtoReader.NoteObject(created, reader); obj = created;}
    return obj;
  }
  /// <summary>
  /// Writes every string in infos as its own field 1 record, in list order; a null list writes
  /// nothing, and so does an empty one.
  /// </summary>
  private static void Write(CppMsgStrInfo obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(CppMsgStrInfo))
    TypeModel.ThrowUnexpectedSubtype(typeof(CppMsgStrInfo), obj.GetType());
    List<string> infos = obj.infos;
    if (infos != null)
    { foreach (string info in infos) {
    // Strings are length-delimited and each entry carries its own header, so a list of three
    // strings produces three field 1 records back to back.
    ProtoWriter.WriteFieldHeader(1, WireType.String, writer); ProtoWriter.WriteString(info, writer);
    }}
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads the repeated field 1 strings; every other field number goes to extension data.
  /// </summary>
  private static CppMsgStrInfo Read(CppMsgStrInfo obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
        // The do/while consumes the first string, then TryReadFieldHeader accepts further headers
        // only while they carry the same field number, so a run of consecutive field 1 records is
        // read in one pass; a field 1 record that follows some other field reaches this branch
        // again on a later loop turn.
        if (field == 1) { if (obj == null) {CppMsgStrInfo created = new CppMsgStrInfo(); ProtoReader.NoteObject(created, reader); obj = created;} List<string> infos = obj.infos; if (infos == null) {infos = new List<string>();} int fieldNumber = reader.FieldNumber; do {infos.Add(reader.ReadString());} while (reader.TryReadFieldHeader(fieldNumber)); continue; }
        if (obj == null) {CppMsgStrInfo created = new CppMsgStrInfo(); ProtoReader.NoteObject(created, reader); obj = created;} reader.AppendExtensionData(obj); continue;
    }
    // Returns a new instance when the message had no fields at all.
    if (obj == null) {CppMsgStrInfo created = new CppMsgStrInfo(); ProtoReader.NoteObject(created, reader); obj = created;}
    return obj;
  }
  /// <summary>
  /// Writes seven fields: scalars 1 to 5 and 7 as unsigned varints that are skipped when zero, and
  /// field 6 as one length-delimited record per byte array in szBufs.
  /// </summary>
  private static void Write(CppMsgSyndicate obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(CppMsgSyndicate))
    TypeModel.ThrowUnexpectedSubtype(typeof(CppMsgSyndicate), obj.GetType());
    uint idTarget = obj.idTarget;
    if (idTarget != default(uint)) {ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteUInt32(idTarget, writer);}
    uint dwData = obj.dwData;
    if (dwData != default(uint)) {ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteUInt32(dwData, writer);}
    uint idFealty = obj.idFealty;
    if (idFealty != default(uint)) {ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteUInt32(idFealty, writer);}
    uint idUser = obj.idUser;
    if (idUser != default(uint)) {ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteUInt32(idUser, writer);}
    uint ucIndex = obj.ucIndex;
    if (ucIndex != default(uint)) {ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteUInt32(ucIndex, writer);}
    // A null list writes no field 6 records; field 6 sits between fields 5 and 7, keeping the
    // output in number order.
    List<byte[]> szBufs = obj.szBufs;
    if (szBufs != null)
    { foreach (byte[] buf in szBufs) {
    // Each array becomes its own record, so two arrays of 4 and 0 bytes produce two field 6
    // records, the second with length zero.
    ProtoWriter.WriteFieldHeader(6, WireType.String, writer); ProtoWriter.WriteBytes(buf, writer);
    }}
    uint usAction = obj.usAction;
    if (usAction != default(uint)) {ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer); ProtoWriter.WriteUInt32(usAction, writer);}
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Decodes the seven fields written above; fields 1 to 5 and 7 all pass through the shared uint
  /// value variable.
  /// </summary>
  private static CppMsgSyndicate Read(CppMsgSyndicate obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
        uint value;
        if (field == 1) { if (obj == null) {CppMsgSyndicate created = new CppMsgSyndicate(); ProtoReader.NoteObject(created, reader); obj = created;} value = reader.ReadUInt32(); obj.idTarget = value; continue; }
        if (field == 2) { if (obj == null) {CppMsgSyndicate created = new CppMsgSyndicate(); ProtoReader.NoteObject(created, reader); obj = created;} value = reader.ReadUInt32(); obj.dwData = value; continue; }
        if (field == 3) { if (obj == null) {CppMsgSyndicate created = new CppMsgSyndicate(); ProtoReader.NoteObject(created, reader); obj = created;} value = reader.ReadUInt32(); obj.idFealty = value; continue; }
        if (field == 4) { if (obj == null) {CppMsgSyndicate created = new CppMsgSyndicate(); ProtoReader.NoteObject(created, reader); obj = created;} value = reader.ReadUInt32(); obj.idUser = value; continue; }
        if (field == 5) { if (obj == null) {CppMsgSyndicate created = new CppMsgSyndicate(); ProtoReader.NoteObject(created, reader); obj = created;} value = reader.ReadUInt32(); obj.ucIndex = value; continue; }
        // AppendBytes is given null, so each field 6 record becomes a separate array instead of
        // being joined to the previous one; consecutive field 6 records are taken together by the
        // TryReadFieldHeader loop.
        if (field == 6) { if (obj == null) {CppMsgSyndicate created = new CppMsgSyndicate(); ProtoReader.NoteObject(created, reader); obj = created;} List<byte[]> bufs = obj.szBufs; if (bufs == null) {bufs = new List<byte[]>();} int fieldNumber = reader.FieldNumber; do {bufs.Add(ProtoReader.AppendBytes(null, reader));} while (reader.TryReadFieldHeader(fieldNumber)); continue; }
        if (field == 7) { if (obj == null) {CppMsgSyndicate created = new CppMsgSyndicate(); ProtoReader.NoteObject(created, reader); obj = created;} value = reader.ReadUInt32(); obj.usAction = value; continue; }
        if (obj == null) {CppMsgSyndicate created = new CppMsgSyndicate(); ProtoReader.NoteObject(created, reader); obj = created;} reader.AppendExtensionData(obj); continue;
    }
    if (obj == null) {CppMsgSyndicate created = new CppMsgSyndicate(); ProtoReader.NoteObject(created, reader); obj = created;}
    return obj;
  }
  /// <summary>
  /// Writes 27 fields in number order. Most are unsigned varints; fields 2 and 23 are signed
  /// 32-bit, field 3 is signed 64-bit, field 24 is unsigned 64-bit and field 21 is a byte array.
  /// </summary>
  private static void Write(CppMsgSyndicateAttributeInfo obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(CppMsgSyndicateAttributeInfo))
    TypeModel.ThrowUnexpectedSubtype(typeof(CppMsgSyndicateAttributeInfo), obj.GetType());
    uint idSyndicate = obj.idSyndicate;
    if (idSyndicate != default(uint)) {ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoWriter.WriteUInt32(idSyndicate, writer);}
    int nProffer = obj.nProffer;
    // nProffer goes out through WriteInt32, which sign-extends a negative value to 64 bits, so -1
    // takes ten bytes after its header while 1 takes one.
    if (nProffer != default(int)) {ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer); ProtoWriter.WriteInt32(nProffer, writer);}
    long n64SyndicateFund = obj.n64SyndicateFund;
    // The fund is a signed 64-bit value written with WriteInt64, so amounts beyond the 32-bit
    // range keep their full value through ReadInt64 in Read.
    if (n64SyndicateFund != default(long)) {ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer); ProtoWriter.WriteInt64(n64SyndicateFund, writer);}
    uint dwGodFieldCrystal = obj.dwGodFieldCrystal;
    if (dwGodFieldCrystal != default(uint)) {ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer); ProtoWriter.WriteUInt32(dwGodFieldCrystal, writer);}
    uint dwSynEmoney = obj.dwSynEmoney;
    if (dwSynEmoney != default(uint)) {ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer); ProtoWriter.WriteUInt32(dwSynEmoney, writer);}
    uint dwSyndicatePopulation = obj.dwSyndicatePopulation;
    if (dwSyndicatePopulation != default(uint)) {ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer); ProtoWriter.WriteUInt32(dwSyndicatePopulation, writer);}
    uint dwSyndicateFamer = obj.dwSyndicateFamer;
    if (dwSyndicateFamer != default(uint)) {ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer); ProtoWriter.WriteUInt32(dwSyndicateFamer, writer);}
    uint usMantle = obj.usMantle;
    if (usMantle != default(uint)) {ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer); ProtoWriter.WriteUInt32(usMantle, writer);}
    uint usRank = obj.usRank;
    if (usRank != default(uint)) {ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer); ProtoWriter.WriteUInt32(usRank, writer);}
    uint ucSynRank = obj.ucSynRank;
    if (ucSynRank != default(uint)) {ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer); ProtoWriter.WriteUInt32(ucSynRank, writer);}
    uint ucLevel = obj.ucLevel;
    if (ucLevel != default(uint)) {ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer); ProtoWriter.WriteUInt32(ucLevel, writer);}
    uint ucMemberTitle = obj.ucMemberTitle;
    if (ucMemberTitle != default(uint)) {ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer); ProtoWriter.WriteUInt32(ucMemberTitle, writer);}
    uint ucMemorialLev = obj.ucMemorialLev;
    if (ucMemorialLev != default(uint)) {ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer); ProtoWriter.WriteUInt32(ucMemorialLev, writer);}
    uint dwEarth = obj.dwEarth;
    if (dwEarth != default(uint)) {ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer); ProtoWriter.WriteUInt32(dwEarth, writer);}
    uint dwFire = obj.dwFire;
    if (dwFire != default(uint)) {ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer); ProtoWriter.WriteUInt32(dwFire, writer);}
    uint dwWater = obj.dwWater;
    if (dwWater != default(uint)) {ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer); ProtoWriter.WriteUInt32(dwWater, writer);}
    uint dwWind = obj.dwWind;
    if (dwWind != default(uint)) {ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer); ProtoWriter.WriteUInt32(dwWind, writer);}
    uint dwExpSpar = obj.dwExpSpar;
    if (dwExpSpar != default(uint)) {ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer); ProtoWriter.WriteUInt32(dwExpSpar, writer);}
    uint ucReqSynEudType = obj.ucReqSynEudType;
    if (ucReqSynEudType != default(uint)) {ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer); ProtoWriter.WriteUInt32(ucReqSynEudType, writer);}
    uint ucSynEudExist = obj.ucSynEudExist;
    if (ucSynEudExist != default(uint)) {ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer); ProtoWriter.WriteUInt32(ucSynEudExist, writer);}
    byte[] szLeader = obj.szLeader;
    // Only null is skipped here, unlike the numeric fields: an empty array still writes a field 21
    // header followed by a zero length.
    if (szLeader != null)
    {ProtoWriter.WriteFieldHeader(21, WireType.String, writer); ProtoWriter.WriteBytes(szLeader, writer);}
    uint idOriginalSyn = obj.idOriginalSyn;
    if (idOriginalSyn != default(uint)) {ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer); ProtoWriter.WriteUInt32(idOriginalSyn, writer);}
    int nDesignation = obj.nDesignation;
    if (nDesignation != default(int)) {ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer); ProtoWriter.WriteInt32(nDesignation, writer);}
    ulong u64SacredTitleMask = obj.u64SacredTitleMask;
    // u64SacredTitleMask keeps all 64 bits; a mask with its top bit set is written as a ten-byte
    // varint and read back with ReadUInt64.
    if (u64SacredTitleMask != default(ulong)) {ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer); ProtoWriter.WriteUInt64(u64SacredTitleMask, writer);}
    uint idAltarEudCnnMonsterType = obj.idAltarEudCnnMonsterType;
    if (idAltarEudCnnMonsterType != default(uint)) {ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer); ProtoWriter.WriteUInt32(idAltarEudCnnMonsterType, writer);}
    uint usAltarUnlockMask = obj.usAltarUnlockMask;
    if (usAltarUnlockMask != default(uint)) {ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer); ProtoWriter.WriteUInt32(usAltarUnlockMask, writer);}
    uint ucAltarLev = obj.ucAltarLev;
    if (ucAltarLev != default(uint)) {ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer); ProtoWriter.WriteUInt32(ucAltarLev, writer);}
    ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Matches the Write above field for field; uintValue and intValue are shared across branches,
  /// while the long, ulong and byte cases declare their own locals.
  /// </summary>
  private static CppMsgSyndicateAttributeInfo Read(CppMsgSyndicateAttributeInfo obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
        uint uintValue;
        int intValue;
        if (field == 1) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.idSyndicate = uintValue; continue; }
        if (field == 2) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} intValue = reader.ReadInt32(); obj.nProffer = intValue; continue; }
        // ReadInt64 pairs with the WriteInt64 above, so negative funds and values past 32 bits
        // read back unchanged.
        if (field == 3) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} long longValue = reader.ReadInt64(); obj.n64SyndicateFund = longValue; continue; }
        if (field == 4) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.dwGodFieldCrystal = uintValue; continue; }
        if (field == 5) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.dwSynEmoney = uintValue; continue; }
        if (field == 6) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.dwSyndicatePopulation = uintValue; continue; }
        if (field == 7) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.dwSyndicateFamer = uintValue; continue; }
        if (field == 8) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.usMantle = uintValue; continue; }
        if (field == 9) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.usRank = uintValue; continue; }
        if (field == 10) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.ucSynRank = uintValue; continue; }
        if (field == 11) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.ucLevel = uintValue; continue; }
        if (field == 12) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.ucMemberTitle = uintValue; continue; }
        if (field == 13) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.ucMemorialLev = uintValue; continue; }
        if (field == 14) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.dwEarth = uintValue; continue; }
        if (field == 15) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.dwFire = uintValue; continue; }
        if (field == 16) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.dwWater = uintValue; continue; }
        if (field == 17) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.dwWind = uintValue; continue; }
        if (field == 18) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.dwExpSpar = uintValue; continue; }
        if (field == 19) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.ucReqSynEudType = uintValue; continue; }
        if (field == 20) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.ucSynEudExist = uintValue; continue; }
        // AppendBytes joins the incoming bytes onto obj.szLeader, so if the object already holds 3
        // bytes and the record brings 2, the field ends as a 5-byte array; the assignment happens
        // only when a non-null result comes back.
        if (field == 21) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} byte[] bytes = ProtoReader.AppendBytes(obj.szLeader, reader); if (bytes != null) { obj.szLeader = bytes; } continue; }
        if (field == 22) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.idOriginalSyn = uintValue; continue; }
        if (field == 23) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} intValue = reader.ReadInt32(); obj.nDesignation = intValue; continue; }
        // Read with ReadUInt64 to match WriteUInt64, so a mask with every bit set is not truncated
        // to 32 bits.
        if (field == 24) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} ulong ulongValue = reader.ReadUInt64(); obj.u64SacredTitleMask = ulongValue; continue; }
        if (field == 25) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.idAltarEudCnnMonsterType = uintValue; continue; }
        if (field == 26) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.usAltarUnlockMask = uintValue; continue; }
        if (field == 27) { if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} uintValue = reader.ReadUInt32(); obj.ucAltarLev = uintValue; continue; }
        // Field numbers outside 1 to 27 are kept as extension data so that Write can emit them
        // again after field 27.
        if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;} reader.AppendExtensionData(obj); continue;
    }
    // An empty message still yields a new instance with every field at its default.
    if (obj == null) {CppMsgSyndicateAttributeInfo created = new CppMsgSyndicateAttributeInfo(); ProtoReader.NoteObject(created, reader); obj = created;}
    return obj;
  }
}
