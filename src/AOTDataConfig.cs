/*
 * Serializes and deserializes three protobuf-net message types by hand: each Write overload sends
 * one message's fields to a ProtoWriter, and each Read overload fills an existing instance from a
 * ProtoReader or creates a new one. The outer attribute message holds two nested messages. Its
 * Write and Read wrap the calls to the nested types' overloads in StartSubItem and EndSubItem,
 * which frame each child as a length-prefixed block. The writers skip zero scalars and null
 * references, and they end with any unknown fields kept from an earlier read, so unrecognised data
 * survives a read-then-write pass. The readers loop over field headers until the current message
 * or sub-item ends.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class AOTDataConfig : TypeModel
{
  private static readonly Dictionary<Type, int> knownTypes;

  /// <summary>
  /// Writes a CppMsgBattleLevAttrib in ascending field order, 1 through 6. The exact-type check
  /// rejects subclasses, because this list covers only the declared type's members and would leave
  /// out anything a derived type adds.
  /// </summary>
  static void Write(CppMsg.CppMsgBattleLevAttrib a, ProtoWriter b)
  {
    // Calling GetType on a null argument throws NullReferenceException, so callers must pass a
    // non-null instance; the nested writes below check for null before they call in.
    if(a.GetType() != typeof(CppMsg.CppMsgBattleLevAttrib))
      ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgBattleLevAttrib), a.GetType());
    { // btProf
      uint val = a.btProf;
      // Zero is treated as the default and is not written. A reader that starts from a new
      // instance still gets 0 back, but a reader that merges into an existing object keeps
      // whatever btProf that object already had.
      if(val != default(uint))
      {
        // Field 1 with the varint wire type encodes as the single tag byte 0x08, which is (1 << 3)
        // | 0.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        // The value is a base-128 varint, so small numbers stay short; for example, 300 becomes
        // the two bytes 0xAC 0x02.
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // idUser
      uint val = a.idUser;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    {
      CppMsg.CppMsgBattleLevList_t val = a.stuList;
      // A null child writes nothing, so on reading, the field stays at whatever the target
      // instance held.
      if(val != null)
      {
        // WireType.String means length-delimited, so the tag for field 3 is (3 << 3) | 2 = 0x1A
        // and a length prefix comes before the child's bytes.
        ProtoWriter.WriteFieldHeader(3, WireType.String, b);
        // StartSubItem reserves the length prefix, and EndSubItem fills it in once the child's
        // bytes are known. The two calls must stay paired around the nested Write, or the framing
        // of everything after it breaks.
        SubItemToken token = ProtoWriter.StartSubItem(val, b);
        // Overload resolution on the static type sends this call to the CppMsgBattleLevList_t
        // writer.
        Write(val, b);
        ProtoWriter.EndSubItem(token, b);
      }
    }
    {
      CppMsg.CppMsgBattleLevListEx_t val = a.stuListEx;
      if(val != null)
      {
        // Field 4 uses the same length-delimited framing: tag (4 << 3) | 2 = 0x22.
        ProtoWriter.WriteFieldHeader(4, WireType.String, b);
        SubItemToken token = ProtoWriter.StartSubItem(val, b);
        // Goes to the CppMsgBattleLevListEx_t writer at the end of this class.
        Write(val, b);
        ProtoWriter.EndSubItem(token, b);
      }
    }
    {
      List<byte[]> items = a.infos;
      // An empty list writes nothing, the same as a null one.
      if (items != null)
      {
        List<byte[]> list = items;
        foreach (var item in list)
        {
          // Each array is written as its own field-5 record with its own header, not as one
          // combined block, because packed encoding applies only to numeric scalars.
          ProtoWriter.WriteFieldHeader(5, WireType.String, b);
          ProtoWriter.WriteBytes(item, b);
        }
      }
    }
    { // btAction
      // btAction is field 6 but is read from the object last, so the output stays in ascending
      // field-number order.
      uint val = a.btAction;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    // Writes out the unknown fields that an earlier Read stored on this instance in its default
    // branch, after all the known fields.
    ProtoWriter.AppendExtensionData(a, b);
  }
  /// <summary>
  /// Reads one CppMsgBattleLevAttrib. It merges into a when a is non-null and creates a new
  /// instance otherwise, so callers must keep the returned reference rather than the one they
  /// passed in. ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item,
  /// which ends the loop.
  /// </summary>
  static CppMsg.CppMsgBattleLevAttrib Read(CppMsg.CppMsgBattleLevAttrib a, ProtoReader b)
  {
    int num;
    while ((num = b.ReadFieldHeader()) > 0)
      switch(num)
      {
        case 1:
          {// btProf
            // The instance is created only when its first field arrives, and NoteObject registers
            // it with the reader before any of its fields, including nested ones, are read.
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevAttrib();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            // If field 1 appears more than once, each later occurrence overwrites the earlier one,
            // so the last value on the wire wins.
            uint val = b.ReadUInt32();
            a.btProf = val;
            break;
          }
        case 2:
          {// idUser
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevAttrib();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.idUser = val;
            break;
          }
        case 3:
          {// stuList
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevAttrib();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            // The existing child is passed into the nested Read, so a second field-3 record merges
            // into it instead of replacing it with a new object.
            CppMsg.CppMsgBattleLevList_t val = a.stuList;
            // StartSubItem reads the length prefix and limits the nested reader to that many
            // bytes. That limit is why the nested loop stops at the child's end rather than
            // running on into the parent's later fields.
            SubItemToken __st_token = ProtoReader.StartSubItem(b);
            val = ((Read(val, b)));
            ProtoReader.EndSubItem(__st_token, b);
            CppMsg.CppMsgBattleLevList_t __st_t = val;
            // The CppMsgBattleLevList_t reader below always returns an instance, even for an empty
            // sub-item, so in practice stuList is always set once field 3 has been seen.
            if (__st_t != null) { a.stuList = __st_t; }
            break;
          }
        case 4:
          {// stuListEx
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevAttrib();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            // Same merge-then-store pattern as stuList, but for field 4 and the
            // CppMsgBattleLevListEx_t reader.
            CppMsg.CppMsgBattleLevListEx_t val = a.stuListEx;
            SubItemToken __st_token = ProtoReader.StartSubItem(b);
            val = ((Read(val, b)));
            ProtoReader.EndSubItem(__st_token, b);
            CppMsg.CppMsgBattleLevListEx_t __st_t = val;
            if (__st_t != null) { a.stuListEx = __st_t; }
            break;
          }
        case 5:{ // infos
          if(a == null)  {
            var tmp = new CppMsg.CppMsgBattleLevAttrib();
            ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }

          List<byte[]> items = a.infos;
          if(items == null)
          {
            items = new List<byte[]>();
          }
          // The current field number is saved so that TryReadFieldHeader consumes the next header
          // only if it is field 5 again. Any other header is left for the outer ReadFieldHeader.
          // For example, records 5, 5, 2 read two arrays here and pass field 2 to the switch.
          int field = b.FieldNumber;
          do {
            // AppendBytes with a null starting array allocates a new array that holds just this
            // record's payload.
            items.Add(ProtoReader.AppendBytes(null, b));
          } while (b.TryReadFieldHeader(field));
          break;
        }
        case 6:
          {// btAction
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevAttrib();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btAction = val;
            break;
          }
        default:
          // Unknown field numbers are copied into the instance's extension data, which
          // AppendExtensionData sends out again on the next Write. This is how fields added by
          // newer senders survive a round trip.
          if(a == null)
          {
            var tmp = new CppMsg.CppMsgBattleLevAttrib();
            ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          b.AppendExtensionData(a);
          break;
      }
    // An empty message or sub-item has no headers, so the loop never runs; this step still returns
    // a new, registered instance rather than null.
    if(a == null)
    {
      var tmp = new CppMsg.CppMsgBattleLevAttrib();
      ProtoReader.NoteObject(tmp, b);
      a = tmp;
    }
    return a;
  }
  /// <summary>
  /// Writes the 25 fields of CppMsgBattleLevList_t in field-number order, 1 to 25, with the same
  /// exact-type check, skip-zero rule and trailing extension data as the attribute writer.
  /// </summary>
  static void Write(CppMsg.CppMsgBattleLevList_t a, ProtoWriter b)
  {
    // Same precondition as the other writers: a must be non-null and exactly this type.
    if(a.GetType() != typeof(CppMsg.CppMsgBattleLevList_t))
      ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgBattleLevList_t), a.GetType());
    { // btUserLevAdd
      uint val = a.btUserLevAdd;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btUserGodLev
      uint val = a.btUserGodLev;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btUserGodLevAdd
      uint val = a.btUserGodLevAdd;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btEquipQualityAdd
      uint val = a.btEquipQualityAdd;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btEquipBestFit
      uint val = a.btEquipBestFit;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btEquipBestFitAdd
      uint val = a.btEquipBestFitAdd;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btEquipLowestPlus
      uint val = a.btEquipLowestPlus;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btEquipLowestPlusAdd
      uint val = a.btEquipLowestPlusAdd;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btEquipTotalSocket
      uint val = a.btEquipTotalSocket;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btEquipTotalSocketAdd
      uint val = a.btEquipTotalSocketAdd;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btBattleGem
      uint val = a.btBattleGem;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btBattleGemAdd
      uint val = a.btBattleGemAdd;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btAdvanceGem
      uint val = a.btAdvanceGem;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btAdvanceGemAdd
      uint val = a.btAdvanceGemAdd;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btStarLevTrump
      uint val = a.btStarLevTrump;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btStarLevTrumpAdd
      uint val = a.btStarLevTrumpAdd;
      if(val != default(uint))
      {
        // From field 16 onward, the tag needs two bytes: (16 << 3) | 0 = 128, which encodes as
        // 0x80 0x01.
        ProtoWriter.WriteFieldHeader(16, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btBattleLevTrump
      uint val = a.btBattleLevTrump;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(17, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btBattleLevTrumpAdd
      uint val = a.btBattleLevTrumpAdd;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(18, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // sKernelStarLev
      // sKernelStarLev is a signed int. Only 0 is skipped; negative values are still written.
      int val = a.sKernelStarLev;
      if(val != default(int))
      {
        ProtoWriter.WriteFieldHeader(19, WireType.Variant, b);
        // WriteInt32 on the varint wire type uses plain two's-complement varints, not zigzag. A
        // negative value such as -1 therefore takes 10 bytes on the wire, while a small positive
        // value takes one.
        ProtoWriter.WriteInt32(val, b);
      }
    }
    { // sBattleLevKernelAdd
      int val = a.sBattleLevKernelAdd;
      if(val != default(int))
      {
        ProtoWriter.WriteFieldHeader(20, WireType.Variant, b);
        ProtoWriter.WriteInt32(val, b);
      }
    }
    { // btSacredTitleOffer
      uint val = a.btSacredTitleOffer;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(21, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // nExtraAdd
      int val = a.nExtraAdd;
      if(val != default(int))
      {
        ProtoWriter.WriteFieldHeader(22, WireType.Variant, b);
        ProtoWriter.WriteInt32(val, b);
      }
    }
    { // sTalent
      int val = a.sTalent;
      if(val != default(int))
      {
        ProtoWriter.WriteFieldHeader(23, WireType.Variant, b);
        ProtoWriter.WriteInt32(val, b);
      }
    }
    { // sOther
      int val = a.sOther;
      if(val != default(int))
      {
        ProtoWriter.WriteFieldHeader(24, WireType.Variant, b);
        ProtoWriter.WriteInt32(val, b);
      }
    }
    { // btUserLev
      uint val = a.btUserLev;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(25, WireType.Variant, b);
        // btUserLev is field 25, the last one, even though its name groups with fields 1 to 3. The
        // output stays in field-number order because that is the order the blocks are written
        // here.
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    // Sends out any unknown fields kept on this instance, after all 25 known ones.
    ProtoWriter.AppendExtensionData(a, b);
  }
  /// <summary>
  /// The same merge-or-create loop as the attribute reader, with one case for each field from 1 to
  /// 25. Values are stored as read, with no range checks.
  /// </summary>
  static CppMsg.CppMsgBattleLevList_t Read(CppMsg.CppMsgBattleLevList_t a, ProtoReader b)
  {
    int num;
    while ((num = b.ReadFieldHeader()) > 0)
      switch(num)
      {
        case 1:
          {// btUserLevAdd
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            // ReadUInt32 narrows the varint to 32 bits, which matches the WriteUInt32 calls in the
            // writer.
            uint val = b.ReadUInt32();
            a.btUserLevAdd = val;
            break;
          }
        case 2:
          {// btUserGodLev
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btUserGodLev = val;
            break;
          }
        case 3:
          {// btUserGodLevAdd
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btUserGodLevAdd = val;
            break;
          }
        case 4:
          {// btEquipQualityAdd
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btEquipQualityAdd = val;
            break;
          }
        case 5:
          {// btEquipBestFit
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btEquipBestFit = val;
            break;
          }
        case 6:
          {// btEquipBestFitAdd
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btEquipBestFitAdd = val;
            break;
          }
        case 7:
          {// btEquipLowestPlus
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btEquipLowestPlus = val;
            break;
          }
        case 8:
          {// btEquipLowestPlusAdd
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btEquipLowestPlusAdd = val;
            break;
          }
        case 9:
          {// btEquipTotalSocket
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btEquipTotalSocket = val;
            break;
          }
        case 10:
          {// btEquipTotalSocketAdd
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btEquipTotalSocketAdd = val;
            break;
          }
        case 11:
          {// btBattleGem
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btBattleGem = val;
            break;
          }
        case 12:
          {// btBattleGemAdd
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btBattleGemAdd = val;
            break;
          }
        case 13:
          {// btAdvanceGem
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btAdvanceGem = val;
            break;
          }
        case 14:
          {// btAdvanceGemAdd
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btAdvanceGemAdd = val;
            break;
          }
        case 15:
          {// btStarLevTrump
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btStarLevTrump = val;
            break;
          }
        case 16:
          {// btStarLevTrumpAdd
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btStarLevTrumpAdd = val;
            break;
          }
        case 17:
          {// btBattleLevTrump
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btBattleLevTrump = val;
            break;
          }
        case 18:
          {// btBattleLevTrumpAdd
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btBattleLevTrumpAdd = val;
            break;
          }
        case 19:
          {// sKernelStarLev
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            // ReadInt32 narrows the varint to 32 bits, so the 10-byte encoding of -1 written by
            // WriteInt32 reads back as -1.
            int val = b.ReadInt32();
            a.sKernelStarLev = val;
            break;
          }
        case 20:
          {// sBattleLevKernelAdd
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            int val = b.ReadInt32();
            a.sBattleLevKernelAdd = val;
            break;
          }
        case 21:
          {// btSacredTitleOffer
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btSacredTitleOffer = val;
            break;
          }
        case 22:
          {// nExtraAdd
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            int val = b.ReadInt32();
            a.nExtraAdd = val;
            break;
          }
        case 23:
          {// sTalent
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            int val = b.ReadInt32();
            a.sTalent = val;
            break;
          }
        case 24:
          {// sOther
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            int val = b.ReadInt32();
            a.sOther = val;
            break;
          }
        case 25:
          {// btUserLev
            if(a == null)
            {
              var tmp = new CppMsg.CppMsgBattleLevList_t();
              ProtoReader.NoteObject(tmp, b);
              a = tmp;
            }
            uint val = b.ReadUInt32();
            a.btUserLev = val;
            break;
          }
        default:
          // Unknown fields from newer senders are kept in the instance's extension data so that
          // the next Write sends them out again.
          if(a == null)
          {
            var tmp = new CppMsg.CppMsgBattleLevList_t();
            ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          b.AppendExtensionData(a);
          break;
      }
    // A zero-length field-3 sub-item reaches this step with a still null, so the caller receives
    // an empty, registered instance rather than null.
    if(a == null)
    {
      var tmp = new CppMsg.CppMsgBattleLevList_t();
      ProtoReader.NoteObject(tmp, b);
      a = tmp;
    }
    return a;
  }
  /// <summary>
  /// Writes CppMsgBattleLevListEx_t fields 1 to 13 in order; the attribute writer calls this for
  /// field 4. It follows the same exact-type check and skip-zero rule as the other writers.
  /// </summary>
  static void Write(CppMsg.CppMsgBattleLevListEx_t a, ProtoWriter b)
  {
    if(a.GetType() != typeof(CppMsg.CppMsgBattleLevListEx_t))
      ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgBattleLevListEx_t), a.GetType());
    { // btTotemOffer
      uint val = a.btTotemOffer;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btTotemEmoneyAddOffer
      uint val = a.btTotemEmoneyAddOffer;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btNobilityRank
      uint val = a.btNobilityRank;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btNobilityOffer
      uint val = a.btNobilityOffer;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // btMgcXPOffer
      uint val = a.btMgcXPOffer;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // nTemp
      // nTemp and the other int-typed fields in this message are signed varints. A negative value
      // takes 10 bytes, and 0 is omitted.
      int val = a.nTemp;
      if(val != default(int))
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
        ProtoWriter.WriteInt32(val, b);
      }
    }
    { // usMgcFieldOffer
      int val = a.usMgcFieldOffer;
      if(val != default(int))
      {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
        ProtoWriter.WriteInt32(val, b);
      }
    }
    { // btCastleOffer
      uint val = a.btCastleOffer;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // usSynOffer
      int val = a.usSynOffer;
      if(val != default(int))
      {
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
        ProtoWriter.WriteInt32(val, b);
      }
    }
    { // usSynWarChronosphereOffer
      int val = a.usSynWarChronosphereOffer;
      if(val != default(int))
      {
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
        ProtoWriter.WriteInt32(val, b);
      }
    }
    { // sSynWarCrazyOffer
      int val = a.sSynWarCrazyOffer;
      if(val != default(int))
      {
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
        ProtoWriter.WriteInt32(val, b);
      }
    }
    { // btSynAltarOffer
      uint val = a.btSynAltarOffer;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    { // usSynRank
      uint val = a.usSynRank;
      if(val != default(uint))
      {
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, b);
        ProtoWriter.WriteUInt32(val, b);
      }
    }
    // Any unknown fields kept on this instance are written after field 13, which keeps them at the
    // end of the sub-item framed by the caller.
    ProtoWriter.AppendExtensionData(a, b);
  }
}
