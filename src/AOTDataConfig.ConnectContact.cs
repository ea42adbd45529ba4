/*
 * Converts several message types to and from the protobuf wire format by walking each field
 * directly. Each Read method loops over incoming field headers. It creates its target object
 * lazily and registers it with the reader, stores every known field number into a fixed member,
 * and keeps unknown numbers as extension data. Each Write method refuses subclasses, then emits
 * members under fixed field numbers. It skips zero scalars and null byte arrays, gives every list
 * element its own tag, and finally replays stored extension data. A type's Read and Write must use
 * the same numbers and value kinds for data to round-trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class AOTDataConfig : TypeModel {
    /// <summary>
    /// Fills a CppMsgBattleLevListEx_t from the reader's current message and returns it. If a
    /// non-null __instance is passed, incoming fields are merged into that object, and members
    /// whose fields are absent keep their old values. Thirteen field numbers are handled. Fields 1
    /// to 5, 8, 12 and 13 are read as unsigned 32-bit values, and fields 6, 7, 9, 10 and 11 as
    /// signed 32-bit values.
    /// </summary>
    private static global::CppMsg.CppMsgBattleLevListEx_t Read(global::CppMsg.CppMsgBattleLevListEx_t  __instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader yields the next field number, or a non-positive value once the message's
        // data is used up, which ends the loop. Fields may come in any order. If the same scalar
        // field number occurs twice, the second assignment overwrites the first, so the last
        // occurrence wins.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    #region __instance==null
                    // Creation sits inside every case, and again in the default and after the
                    // loop, because any field can be the first one seen. An object is allocated as
                    // soon as the first field arrives, and never more than once per call.
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t  __set=new global::CppMsg.CppMsgBattleLevListEx_t ();
                        // The new object is handed to ProtoReader.NoteObject before any member is
                        // set on it. Every creation point in this code makes the same call, so the
                        // reader has always been told about the exact instance that is finally
                        // returned.
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        // The value arrives as a varint of seven bits per byte, low group first,
                        // with the top bit marking continuation. For example, the bytes AC 02
                        // decode to 0x2C + 2×128 = 300, and that number is stored in btTotemOffer.
                        __val=reader.ReadUInt32();
                    }
                    __instance.btTotemOffer=__val;
                }continue;
                }
                case 2:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t  __set=new global::CppMsg.CppMsgBattleLevListEx_t ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.btTotemEmoneyAddOffer=__val;
                }continue;
                }
                case 3:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t  __set=new global::CppMsg.CppMsgBattleLevListEx_t ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.btNobilityRank=__val;
                }continue;
                }
                case 4:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t  __set=new global::CppMsg.CppMsgBattleLevListEx_t ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.btNobilityOffer=__val;
                }continue;
                }
                case 5:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t  __set=new global::CppMsg.CppMsgBattleLevListEx_t ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.btMgcXPOffer=__val;
                }continue;
                }
                case 6:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t  __set=new global::CppMsg.CppMsgBattleLevListEx_t ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    int __val;
                    {
                        // nTemp is declared int and read with ReadInt32. On a plain varint a
                        // negative number travels sign-extended to 64 bits, so -1 arrives as nine
                        // FF bytes followed by 01, and only its low 32 bits are kept.
                        __val=reader.ReadInt32();
                    }
                    __instance.nTemp=__val;
                }continue;
                }
                case 7:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t  __set=new global::CppMsg.CppMsgBattleLevListEx_t ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    int __val;
                    {
                        __val=reader.ReadInt32();
                    }
                    // usMgcFieldOffer is read as a signed value even though fields 8, 12 and 13
                    // use unsigned reads. The reading and writing sides must agree on this per
                    // field, or negative numbers will not survive the round trip.
                    __instance.usMgcFieldOffer=__val;
                }continue;
                }
                case 8:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t  __set=new global::CppMsg.CppMsgBattleLevListEx_t ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.btCastleOffer=__val;
                }continue;
                }
                case 9:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t  __set=new global::CppMsg.CppMsgBattleLevListEx_t ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    int __val;
                    {
                        __val=reader.ReadInt32();
                    }
                    // Fields 9 to 11 are all signed reads, into usSynOffer,
                    // usSynWarChronosphereOffer and sSynWarCrazyOffer. Each one simply overwrites
                    // its member with the decoded value, with no range check against other
                    // members.
                    __instance.usSynOffer=__val;
                }continue;
                }
                case 10:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t  __set=new global::CppMsg.CppMsgBattleLevListEx_t ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    int __val;
                    {
                        __val=reader.ReadInt32();
                    }
                    __instance.usSynWarChronosphereOffer=__val;
                }continue;
                }
                case 11:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t  __set=new global::CppMsg.CppMsgBattleLevListEx_t ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    int __val;
                    {
                        __val=reader.ReadInt32();
                    }
                    __instance.sSynWarCrazyOffer=__val;
                }continue;
                }
                case 12:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t  __set=new global::CppMsg.CppMsgBattleLevListEx_t ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.btSynAltarOffer=__val;
                }continue;
                }
                case 13:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t  __set=new global::CppMsg.CppMsgBattleLevListEx_t ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.usSynRank=__val;
                }continue;
                }
                // A field number without its own case is not thrown away. The guard below makes
                // sure an object exists first, because the raw field has to be attached to a
                // concrete instance.
                default:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgBattleLevListEx_t  __set=new global::CppMsg.CppMsgBattleLevListEx_t ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                    // AppendExtensionData copies the unrecognized field into the instance's
                    // extension store. A later ProtoWriter.AppendExtensionData call on that object
                    // can then emit it again, so unknown data survives a read-then-write.
                    reader.AppendExtensionData(__instance); continue;
            }
        // This is reached with a null instance only when the message held no fields at all, for
        // example zero-length input. A fresh registered object is still created, so the method
        // never returns null.
        if (__instance==null)
        {
        global::CppMsg.CppMsgBattleLevListEx_t  __set=new global::CppMsg.CppMsgBattleLevListEx_t ();
        ProtoReader.NoteObject(__set, reader);
        __instance=__set;
        }
        // The result is the caller's own object when one was passed in, and otherwise the one
        // created above. Callers that passed null must use this return value, since their own
        // variable is not changed.
        return __instance;
    }
    /// <summary>
    /// Writes a CppMsgConnect as nine fields numbered 1 to 9 in member order. Eight of them are
    /// unsigned 32-bit varints. szInfo, on field 8, is the only length-delimited byte string.
    /// </summary>
    private static void Write(global::CppMsg.CppMsgConnect  __instance, global::ProtoBuf.ProtoWriter writer)
    {
        // An instance whose runtime type is derived from CppMsgConnect makes
        // ThrowUnexpectedSubtype raise an exception. A subclass is therefore never written as if
        // it were the base type, which would quietly drop its extra members.
        if (__instance.GetType() != typeof(global::CppMsg.CppMsgConnect )) TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgConnect ), __instance.GetType());
        {
            uint val=__instance.dwData;
            // A zero value is left out entirely, so a zero dwData and a missing one look identical
            // on the wire, and the reader then leaves its member untouched. For example, dwData =
            // 150 writes 08 96 01: the tag is 1<<3 | 0 = 0x08, and 150 needs two varint bytes.
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            uint val=__instance.dwPlayerId;
            // The same zero-skip applies to every unsigned member below. The header for field n
            // with varint type is the single byte n×8, so dwPlayerId's tag is 0x10 and idAccount's
            // on field 9 is 0x48.
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            uint val=__instance.idMainPlayer;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            uint val=__instance.dwIP;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            uint val=__instance.dwCheckVal;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            uint val=__instance.dwErrorCheck;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            uint val=__instance.ucType;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            byte[] val=__instance.szInfo;
            // default(byte[]) is null, so only a missing array is skipped. An empty but non-null
            // szInfo is still written, as the tag 0x42 (8<<3 | 2) followed by a zero length.
            if (val!=default(byte[]))
            {ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            {
                // WriteBytes emits the array's length as a varint and then the bytes exactly as
                // stored, with no text encoding applied. A 3-byte szInfo becomes 42 03 followed by
                // those three bytes.
                ProtoWriter.WriteBytes(val, writer);
            }
            }
        }
        {
            uint val=__instance.idAccount;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        // This runs after all known fields. Any unknown fields captured when this object was read
        // are written back, so numbers this code has no case for are passed along rather than
        // dropped.
        ProtoWriter.AppendExtensionData(__instance, writer);
    }
    /// <summary>
    /// Mirrors the CppMsgConnect writer: fields 1 to 9 land in the same members with the same
    /// unsigned reads, and field 8 is a byte string. An omitted zero field leaves the member at
    /// whatever the target object already held.
    /// </summary>
    private static global::CppMsg.CppMsgConnect  Read(global::CppMsg.CppMsgConnect  __instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgConnect  __set=new global::CppMsg.CppMsgConnect ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.dwData=__val;
                }continue;
                }
                case 2:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgConnect  __set=new global::CppMsg.CppMsgConnect ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.dwPlayerId=__val;
                }continue;
                }
                case 3:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgConnect  __set=new global::CppMsg.CppMsgConnect ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.idMainPlayer=__val;
                }continue;
                }
                case 4:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgConnect  __set=new global::CppMsg.CppMsgConnect ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.dwIP=__val;
                }continue;
                }
                case 5:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgConnect  __set=new global::CppMsg.CppMsgConnect ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.dwCheckVal=__val;
                }continue;
                }
                case 6:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgConnect  __set=new global::CppMsg.CppMsgConnect ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.dwErrorCheck=__val;
                }continue;
                }
                case 7:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgConnect  __set=new global::CppMsg.CppMsgConnect ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.ucType=__val;
                }continue;
                }
                case 8:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgConnect  __set=new global::CppMsg.CppMsgConnect ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    byte[] __val;
                    {
                        // ProtoReader.AppendBytes receives the current szInfo and adds the
                        // incoming bytes after any already present. A second field-8 entry, or
                        // merging into an object that already has szInfo, therefore extends the
                        // array. For example, an existing {1,2} plus an incoming {3} gives
                        // {1,2,3}.
                        __val=ProtoReader.AppendBytes(__instance.szInfo, reader);
                    }
                    // Only a non-null result is assigned, so this case never sets szInfo back to
                    // null.
                    if(__val!=default(byte[])) __instance.szInfo=__val;
                }continue;
                }
                case 9:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgConnect  __set=new global::CppMsg.CppMsgConnect ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.idAccount=__val;
                }continue;
                }
                default:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgConnect  __set=new global::CppMsg.CppMsgConnect ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                    // As in every Read here, unknown field numbers go to the extension store
                    // instead of raising an error. A message from a sender with more fields still
                    // loads.
                    reader.AppendExtensionData(__instance); continue;
            }
        // This branch is taken only for a message with no fields at all. The method still returns
        // a registered, freshly made object.
        if (__instance==null)
        {
        global::CppMsg.CppMsgConnect  __set=new global::CppMsg.CppMsgConnect ();
        ProtoReader.NoteObject(__set, reader);
        __instance=__set;
        }
        return __instance;
    }
    /// <summary>
    /// Writes a CppMsgContactPerson as four fields. isUser, usType and ucBox go out as unsigned
    /// varints on fields 1 to 3, and szBuf as a byte string on field 4.
    /// </summary>
    private static void Write(global::CppMsg.CppMsgContactPerson  __instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (__instance.GetType() != typeof(global::CppMsg.CppMsgContactPerson )) TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgContactPerson ), __instance.GetType());
        {
            uint val=__instance.isUser;
            // A zero isUser is omitted, so it writes nothing. isUser = 1 writes the two bytes 08
            // 01.
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            uint val=__instance.usType;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            uint val=__instance.ucBox;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            byte[] val=__instance.szBuf;
            // A null szBuf is skipped. An empty array still produces the tag 0x22 (4<<3 | 2) and a
            // zero length.
            if (val!=default(byte[]))
            {ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            {
                ProtoWriter.WriteBytes(val, writer);
            }
            }
        }
        ProtoWriter.AppendExtensionData(__instance, writer);
    }
    /// <summary>
    /// Reads fields 1 to 4 back into the same members that Write used. Unknown numbers are kept as
    /// extension data, and the result is never null.
    /// </summary>
    private static global::CppMsg.CppMsgContactPerson  Read(global::CppMsg.CppMsgContactPerson  __instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgContactPerson  __set=new global::CppMsg.CppMsgContactPerson ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.isUser=__val;
                }continue;
                }
                case 2:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgContactPerson  __set=new global::CppMsg.CppMsgContactPerson ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.usType=__val;
                }continue;
                }
                case 3:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgContactPerson  __set=new global::CppMsg.CppMsgContactPerson ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.ucBox=__val;
                }continue;
                }
                case 4:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgContactPerson  __set=new global::CppMsg.CppMsgContactPerson ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    byte[] __val;
                    {
                        // szBuf is extended rather than replaced. Bytes already on the object come
                        // first, followed by this field's bytes.
                        __val=ProtoReader.AppendBytes(__instance.szBuf, reader);
                    }
                    if(__val!=default(byte[])) __instance.szBuf=__val;
                }continue;
                }
                default:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgContactPerson  __set=new global::CppMsg.CppMsgContactPerson ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                    reader.AppendExtensionData(__instance); continue;
            }
        if (__instance==null)
        {
        global::CppMsg.CppMsgContactPerson  __set=new global::CppMsg.CppMsgContactPerson ();
        ProtoReader.NoteObject(__set, reader);
        __instance=__set;
        }
        return __instance;
    }
    /// <summary>
    /// Writes a CppMsgContactPersonInfo as eleven fields numbered 1 to 11 in member order. sPk, on
    /// field 4, is the only signed value, and szMate, on field 10, the only byte string. All the
    /// others are unsigned varints.
    /// </summary>
    private static void Write(global::CppMsg.CppMsgContactPersonInfo  __instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (__instance.GetType() != typeof(global::CppMsg.CppMsgContactPersonInfo )) TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgContactPersonInfo ), __instance.GetType());
        {
            uint val=__instance.dwLook;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            uint val=__instance.ucLevel;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            uint val=__instance.ucProfession;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            // The comparison is against int zero, so any negative sPk is written. Only exactly
            // zero is left out.
            int val=__instance.sPk;
            if (val!=default(int))
            {ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            {
                // WriteInt32 on a plain varint sign-extends negatives to 64 bits. Any negative sPk
                // therefore costs ten bytes: -1 becomes nine FF bytes then 01, while 5 is the
                // single byte 05.
                ProtoWriter.WriteInt32(val, writer);
            }
            }
        }
        {
            uint val=__instance.dwSynID;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            uint val=__instance.ucNobilityRank;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            uint val=__instance.ucMemberTitle;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            uint val=__instance.usRank;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            uint val=__instance.usChallengePos;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            byte[] val=__instance.szMate;
            // As with the other byte fields, only null is skipped. An empty szMate is written as
            // the tag 0x52 (10<<3 | 2) followed by a zero length.
            if (val!=default(byte[]))
            {ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            {
                ProtoWriter.WriteBytes(val, writer);
            }
            }
        }
        {
            uint val=__instance.idContactPerson;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        // Unknown fields read earlier into this object are written after field 11. Known fields
        // always precede any replayed extension data.
        ProtoWriter.AppendExtensionData(__instance, writer);
    }
    /// <summary>
    /// Reads the eleven fields back into the members that Write uses, with sPk as the only signed
    /// read. Repeated scalar fields keep their last value, and szMate accumulates across
    /// occurrences.
    /// </summary>
    private static global::CppMsg.CppMsgContactPersonInfo  Read(global::CppMsg.CppMsgContactPersonInfo  __instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                case 1:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgContactPersonInfo  __set=new global::CppMsg.CppMsgContactPersonInfo ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.dwLook=__val;
                }continue;
                }
                case 2:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgContactPersonInfo  __set=new global::CppMsg.CppMsgContactPersonInfo ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.ucLevel=__val;
                }continue;
                }
                case 3:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgContactPersonInfo  __set=new global::CppMsg.CppMsgContactPersonInfo ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.ucProfession=__val;
                }continue;
                }
                case 4:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgContactPersonInfo  __set=new global::CppMsg.CppMsgContactPersonInfo ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    int __val;
                    {
                        // The ten-byte sign-extended form written for a negative sPk is narrowed
                        // back to 32 bits here, so -1 round-trips as -1.
                        __val=reader.ReadInt32();
                    }
                    __instance.sPk=__val;
                }continue;
                }
                case 5:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgContactPersonInfo  __set=new global::CppMsg.CppMsgContactPersonInfo ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.dwSynID=__val;
                }continue;
                }
                case 6:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgContactPersonInfo  __set=new global::CppMsg.CppMsgContactPersonInfo ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.ucNobilityRank=__val;
                }continue;
                }
                case 7:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgContactPersonInfo  __set=new global::CppMsg.CppMsgContactPersonInfo ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.ucMemberTitle=__val;
                }continue;
                }
                case 8:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgContactPersonInfo  __set=new global::CppMsg.CppMsgContactPersonInfo ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.usRank=__val;
                }continue;
                }
                case 9:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgContactPersonInfo  __set=new global::CppMsg.CppMsgContactPersonInfo ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.usChallengePos=__val;
                }continue;
                }
                case 10:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgContactPersonInfo  __set=new global::CppMsg.CppMsgContactPersonInfo ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    byte[] __val;
                    {
                        // Like the other byte fields, szMate is extended by AppendBytes, so
                        // merging into an object that already has szMate adds to it.
                        __val=ProtoReader.AppendBytes(__instance.szMate, reader);
                    }
                    if(__val!=default(byte[])) __instance.szMate=__val;
                }continue;
                }
                case 11:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgContactPersonInfo  __set=new global::CppMsg.CppMsgContactPersonInfo ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                {{
                    uint __val;
                    {
                        __val=reader.ReadUInt32();
                    }
                    __instance.idContactPerson=__val;
                }continue;
                }
                default:
                    #region __instance==null
                    if (__instance==null)
                    {
                        global::CppMsg.CppMsgContactPersonInfo  __set=new global::CppMsg.CppMsgContactPersonInfo ();
                        ProtoReader.NoteObject(__set, reader);
                        __instance=__set;
                    }
                    #endregion
                    
                    // Extension data is attached to the instance, which the guard above creates if
                    // this unknown field is the first one in the message.
                    reader.AppendExtensionData(__instance); continue;
            }
        if (__instance==null)
        {
        global::CppMsg.CppMsgContactPersonInfo  __set=new global::CppMsg.CppMsgContactPersonInfo ();
        ProtoReader.NoteObject(__set, reader);
        __instance=__set;
        }
        return __instance;
    }
    /// <summary>
    /// Writes a CppMsgDataArray: two unsigned scalars on fields 1 and 2, then seven lists on fields
    /// 3 to 9. Each list element gets its own header, so a list's length is never stored. It is
    /// implied by how often that tag appears, and elements keep their list order.
    /// </summary>
    private static void Write(global::CppMsg.CppMsgDataArray  __instance, global::ProtoBuf.ProtoWriter writer)
    {
        if (__instance.GetType() != typeof(global::CppMsg.CppMsgDataArray )) TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgDataArray ), __instance.GetType());
        {
            uint val=__instance.ucAction;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
            // ucAmout is written on its own, like any scalar, and is skipped when zero. Nothing
            // here compares it with the Count of any list below.
            uint val=__instance.ucAmout;
            if (val!=default(uint))
            {ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            {
                ProtoWriter.WriteUInt32(val, writer);
            }
            }
        }
        {
        List<uint> lst = __instance.ucChar;
        // A null list writes nothing, just as an empty list does, so a reader cannot tell them
        // apart. Unlike scalars, zero elements inside a list are written. For example, ucChar =
        // [5, 0] gives 18 05 18 00, where 0x18 is 3<<3 | 0.
        if (lst != null)
            for (int i=0;i<lst.Count;i++)
            {
                // The header is repeated for every element, not written once. This unpacked layout
                // costs one tag byte per entry: a list of 100 small values takes about 200 bytes.
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                {
                    ProtoWriter.WriteUInt32(lst[i], writer);
                }
            }
        }
        {
        List<uint> lst = __instance.cChar;
        if (lst != null)
            for (int i=0;i<lst.Count;i++)
            {
                // cChar is a List<uint> written with WriteUInt32 under field 4, in the same
                // one-tag-per-element form as ucChar.
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                {
                    ProtoWriter.WriteUInt32(lst[i], writer);
                }
            }
        }
        {
        List<uint> lst = __instance.usShort;
        if (lst != null)
            for (int i=0;i<lst.Count;i++)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                {
                    ProtoWriter.WriteUInt32(lst[i], writer);
                }
            }
        }
        {
        // sShort, like usShort, holds uint values and is written unsigned, here under field 6.
        List<uint> lst = __instance.sShort;
        if (lst != null)
            for (int i=0;i<lst.Count;i++)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                {
                    ProtoWriter.WriteUInt32(lst[i], writer);
                }
            }
        }
        {
        // The three 64-bit lists follow the same pattern with wider values. dwLong and u64Long are
        // unsigned, on fields 7 and 9, and nLong is signed, on field 8.
        List<ulong> lst = __instance.dwLong;
        if (lst != null)
            for (int i=0;i<lst.Count;i++)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                {
                    // A 64-bit varint takes up to ten bytes. For example, 4294967296 (2^32)
                    // encodes as 80 80 80 80 10: four empty seven-bit groups, then 16 in the
                    // fifth.
                    ProtoWriter.WriteUInt64(lst[i], writer);
                }
            }
        }
        {
        List<long> lst = __instance.nLong;
        if (lst != null)
            for (int i=0;i<lst.Count;i++)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                {
                    // A negative element of nLong is written as its 64-bit two's complement in
                    // varint form, always ten bytes. -1 becomes nine FF bytes then 01.
                    ProtoWriter.WriteInt64(lst[i], writer);
                }
            }
        }
        {
        List<ulong> lst = __instance.u64Long;
        if (lst != null)
            for (int i=0;i<lst.Count;i++)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                {
                    ProtoWriter.WriteUInt64(lst[i], writer);
                }
            }
        }
        // Any extension data captured on this object goes out after every list. Unknown fields
        // therefore always follow fields 1 to 9 in the output.
        ProtoWriter.AppendExtensionData(__instance, writer);
    }
}
