/*
 * Converts a set of network messages and their enums to and from the protobuf wire format, as
 * static Write and Read overloads on the partial TypeModel subclass. Each message Write first
 * rejects any subclass instance, then emits its fields in ascending field-number order, header
 * then value, and ends by re-emitting unknown fields captured on an earlier read. Each message
 * Read loops over field headers until the reader reports 0. It creates the target object only when
 * the first field arrives, or at the end if none did, and registers it with NoteObject. Nested
 * messages and enums go through the other overloads: the clear-lock response frames its ErrorMsg
 * between a sub-item token pair, and every enum is translated member by member, so an unlisted
 * value throws on either side. Some fields are skipped when they hold zero, false, null or empty,
 * while others are always written, and this decides what a reader keeps when a field is absent.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class AOTDataConfig : TypeModel
{
    /// <summary>
    /// Rebuilds a clear-lock request from the stream, where field 1 holds the passport string. A
    /// non-null obj is filled in place rather than replaced, so a stream can be merged into an
    /// existing instance, and any field the stream lacks keeps its current value.
    /// </summary>
    private static global::NetMsg.MsgClearLogonLockC2S Read(global::NetMsg.MsgClearLogonLockC2S obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
        // ends the loop. A field number that occurs twice is simply read again, and the later
        // value wins.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        // The instance is created only once a field actually arrives, and
                        // NoteObject registers it with the reader before any of its content is
                        // read.
                        if (obj == null) { global::NetMsg.MsgClearLogonLockC2S created = new global::NetMsg.MsgClearLogonLockC2S(); ProtoReader.NoteObject(created, reader); obj = created; }
                        string passport = reader.ReadString();
                        // A null result leaves the existing passport untouched instead of clearing
                        // it.
                        if (passport != null) { obj.passport = passport; }
                    }

                    break;
                default:
                    {
                        if (obj == null) { global::NetMsg.MsgClearLogonLockC2S created = new global::NetMsg.MsgClearLogonLockC2S(); ProtoReader.NoteObject(created, reader); obj = created; }
                        // Unknown field numbers are not dropped: their bytes are stored on the
                        // object so that a later Write can append them again.
                        reader.AppendExtensionData(obj);
                    }

                    break;
            }
        }
        // An empty stream with no headers at all still yields a fresh instance, so this method
        // does not return null.
        if (obj == null) { global::NetMsg.MsgClearLogonLockC2S created = new global::NetMsg.MsgClearLogonLockC2S(); ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// Writes the clear-lock response as up to three fields: an ErrorMsg sub-message, the passport
    /// and a 64-bit timestamp.
    /// </summary>
    private static void Write(global::NetMsg.MsgClearLogonLockS2C obj, ProtoWriter writer)
    {
        // Only the exact type is accepted; a subclass instance throws here before any byte is
        // written.
        if ((object)obj.GetType() != typeof(global::NetMsg.MsgClearLogonLockS2C)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgClearLogonLockS2C), obj.GetType()); }
        global::NetMsg.ErrorMsg returnValue = obj.returnValue;
        // A null returnValue writes nothing, and the reading side then keeps whatever returnValue
        // its object already held.
        if (returnValue != null)
        {
            // Field 1 with the length-delimited wire type gives the tag byte (1 << 3) | 2 = 0x0A.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // The token from StartSubItem must be the one handed to EndSubItem, with the nested
            // ErrorMsg written in between, so that the nested bytes are framed as one
            // length-delimited value.
            SubItemToken token = ProtoWriter.StartSubItem(returnValue, writer);
            Write(returnValue, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        string passport = obj.passport;
        // Null and empty passports are both left out, so a reader sees no field 2 in either case
        // and keeps its prior passport.
        if (passport == null)
        {
        }
        else if (passport != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(passport, writer);
        }
        long timestamp = obj.timestamp;
        // Zero counts as not set and is omitted. For example, a timestamp of 300 goes out as tag
        // 0x18 followed by the varint bytes 0xAC 0x02.
        if (timestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(timestamp, writer);
        }
        // Unknown fields captured by an earlier Read go after the known ones, so they round-trip
        // even though this code does not interpret them.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the clear-lock response. Each of its three fields follows the same lazy-create,
    /// merge-in-place and extension-capture rules as the request.
    /// </summary>
    private static global::NetMsg.MsgClearLogonLockS2C Read(global::NetMsg.MsgClearLogonLockS2C obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (obj == null) { global::NetMsg.MsgClearLogonLockS2C created = new global::NetMsg.MsgClearLogonLockS2C(); ProtoReader.NoteObject(created, reader); obj = created; }
                        // The current returnValue, which may be null, is passed to the ErrorMsg
                        // Read as its starting object, matching the nested Write on the other
                        // side.
                        global::NetMsg.ErrorMsg existing = obj.returnValue;
                        // StartSubItem limits the reader to the length of the nested message, so
                        // the inner field loop stops at its end instead of consuming the outer
                        // fields. EndSubItem then returns to the outer message.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        global::NetMsg.ErrorMsg read = Read(existing, reader);
                        ProtoReader.EndSubItem(token, reader);
                        global::NetMsg.ErrorMsg returnValue = read;
                        // Only a non-null result replaces the field.
                        if (returnValue != null) { obj.returnValue = returnValue; }
                    }

                    break;
                case 2:
                    {
                        if (obj == null) { global::NetMsg.MsgClearLogonLockS2C created = new global::NetMsg.MsgClearLogonLockS2C(); ProtoReader.NoteObject(created, reader); obj = created; }
                        // As in the request, a null string keeps the passport already on the
                        // object.
                        string passport = reader.ReadString();
                        if (passport != null) { obj.passport = passport; }
                    }

                    break;
                case 3:
                    {
                        if (obj == null) { global::NetMsg.MsgClearLogonLockS2C created = new global::NetMsg.MsgClearLogonLockS2C(); ProtoReader.NoteObject(created, reader); obj = created; }
                        long timestamp = reader.ReadInt64();
                        // The long is assigned without a check, so a zero that is present on the
                        // wire does overwrite the current value, even though this file's writer
                        // never emits one.
                        obj.timestamp = timestamp;
                    }

                    break;
                default:
                    {
                        if (obj == null) { global::NetMsg.MsgClearLogonLockS2C created = new global::NetMsg.MsgClearLogonLockS2C(); ProtoReader.NoteObject(created, reader); obj = created; }
                        reader.AppendExtensionData(obj);
                    }

                    break;
            }
        }
        if (obj == null) { global::NetMsg.MsgClearLogonLockS2C created = new global::NetMsg.MsgClearLogonLockS2C(); ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// Writes an ErrCode on its own as field 1 of a wrapper, with tag byte 0x08. Only NOT_BIND and
    /// INVALID can be written; any other number cast into the enum goes to ThrowEnumException
    /// instead of being written raw.
    /// </summary>
    private static void Write(global::NetMsg.MsgClearLogonLockS2C.ErrCode value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case global::NetMsg.MsgClearLogonLockS2C.ErrCode.NOT_BIND:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgClearLogonLockS2C.ErrCode.NOT_BIND, writer);
                }

                break;
            case global::NetMsg.MsgClearLogonLockS2C.ErrCode.INVALID:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgClearLogonLockS2C.ErrCode.INVALID, writer);
                }

                break;
            default:
                {
                    ProtoWriter.ThrowEnumException(writer, value);
                }

                break;
        }
    }
    /// <summary>
    /// Reads an ErrCode back as a raw int32 and maps it case by case. The value argument is never
    /// consulted, so nothing from the caller's current value survives, and unrecognised numbers go
    /// to ThrowEnumException instead of being cast through.
    /// </summary>
    private static global::NetMsg.MsgClearLogonLockS2C.ErrCode Read(global::NetMsg.MsgClearLogonLockS2C.ErrCode value, ProtoReader reader)
    {
        global::NetMsg.MsgClearLogonLockS2C.ErrCode result = default(global::NetMsg.MsgClearLogonLockS2C.ErrCode);
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case (int)global::NetMsg.MsgClearLogonLockS2C.ErrCode.NOT_BIND:
                {
                    result = global::NetMsg.MsgClearLogonLockS2C.ErrCode.NOT_BIND;
                }

                break;
            case (int)global::NetMsg.MsgClearLogonLockS2C.ErrCode.INVALID:
                {
                    result = global::NetMsg.MsgClearLogonLockS2C.ErrCode.INVALID;
                }

                break;
            default:
                {
                    reader.ThrowEnumException(typeof(global::NetMsg.MsgClearLogonLockS2C.ErrCode), raw);
                }

                break;
        }
        return result;
    }
    /// <summary>
    /// Writes a dialog as its content, dialog type and option type, in that order.
    /// </summary>
    private static void Write(global::NetMsg.MsgDialogBox obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != typeof(global::NetMsg.MsgDialogBox)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgDialogBox), obj.GetType()); }
        string content = obj.content;
        // Only null content is skipped. An empty string is still written as a zero-length field 1,
        // giving the bytes 0x0A 0x00, unlike the passport in the clear-lock response.
        if (content == null)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(content, writer);
        }
        global::NetMsg.MsgDialogBox.DialogType dialogType = obj.dlType;
        // Field 2 is written even when dlType holds the enum's default, so every serialized dialog
        // carries an explicit type.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // CONFIRM, CONFIRM_CANCEL and YES_NO are the three members accepted here; any other value
        // stops serialization at this point.
        switch (dialogType)
        {
            case global::NetMsg.MsgDialogBox.DialogType.CONFIRM:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgDialogBox.DialogType.CONFIRM, writer);
                }

                break;
            case global::NetMsg.MsgDialogBox.DialogType.CONFIRM_CANCEL:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgDialogBox.DialogType.CONFIRM_CANCEL, writer);
                }

                break;
            case global::NetMsg.MsgDialogBox.DialogType.YES_NO:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgDialogBox.DialogType.YES_NO, writer);
                }

                break;
            default:
                {
                    ProtoWriter.ThrowEnumException(writer, dialogType);
                }

                break;
        }
        global::NetMsg.MsgDialogBox.OptType optType = obj.opt;
        // Field 3 as a varint gives the tag byte (3 << 3) | 0 = 0x18.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        // NONE is the only OptType that can be written. Any other value makes the whole
        // dialog fail to serialize.
        switch (optType)
        {
            case global::NetMsg.MsgDialogBox.OptType.NONE:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgDialogBox.OptType.NONE, writer);
                }

                break;
            default:
                {
                    ProtoWriter.ThrowEnumException(writer, optType);
                }

                break;
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a dialog. The two enum locals sit outside the loop at their defaults, so a repeated
    /// field 2 or 3 overwrites them and the last occurrence is what reaches the object.
    /// </summary>
    private static global::NetMsg.MsgDialogBox Read(global::NetMsg.MsgDialogBox obj, ProtoReader reader)
    {
        global::NetMsg.MsgDialogBox.DialogType dialogType = default(global::NetMsg.MsgDialogBox.DialogType);
        global::NetMsg.MsgDialogBox.OptType optType = default(global::NetMsg.MsgDialogBox.OptType);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (obj == null) { global::NetMsg.MsgDialogBox created = new global::NetMsg.MsgDialogBox(); ProtoReader.NoteObject(created, reader); obj = created; }
                        string content = reader.ReadString();
                        // Null content leaves the current text in place.
                        if (content != null) { obj.content = content; }
                    }

                    break;
                case 2:
                    {
                        if (obj == null) { global::NetMsg.MsgDialogBox created = new global::NetMsg.MsgDialogBox(); ProtoReader.NoteObject(created, reader); obj = created; }
                        int raw = reader.ReadInt32();
                        // The raw number is matched against each DialogType member. An unknown
                        // number throws instead of being stored, so only one of the three listed
                        // values can reach dlType from this path.
                        switch (raw)
                        {
                            case (int)global::NetMsg.MsgDialogBox.DialogType.CONFIRM:
                                {
                                    dialogType = global::NetMsg.MsgDialogBox.DialogType.CONFIRM;
                                }

                                break;
                            case (int)global::NetMsg.MsgDialogBox.DialogType.CONFIRM_CANCEL:
                                {
                                    dialogType = global::NetMsg.MsgDialogBox.DialogType.CONFIRM_CANCEL;
                                }

                                break;
                            case (int)global::NetMsg.MsgDialogBox.DialogType.YES_NO:
                                {
                                    dialogType = global::NetMsg.MsgDialogBox.DialogType.YES_NO;
                                }

                                break;
                            default:
                                {
                                    reader.ThrowEnumException(typeof(global::NetMsg.MsgDialogBox.DialogType), raw);
                                }

                                break;
                        }
                        // dlType changes only when field 2 is present; a stream without it leaves
                        // the instance's dlType as it was.
                        obj.dlType = dialogType;
                    }

                    break;
                case 3:
                    {
                        if (obj == null) { global::NetMsg.MsgDialogBox created = new global::NetMsg.MsgDialogBox(); ProtoReader.NoteObject(created, reader); obj = created; }
                        int raw = reader.ReadInt32();
                        // NONE's number is the only value field 3 may carry; anything else throws
                        // before opt is assigned.
                        switch (raw)
                        {
                            case (int)global::NetMsg.MsgDialogBox.OptType.NONE:
                                {
                                    optType = global::NetMsg.MsgDialogBox.OptType.NONE;
                                }

                                break;
                            default:
                                {
                                    reader.ThrowEnumException(typeof(global::NetMsg.MsgDialogBox.OptType), raw);
                                }

                                break;
                        }
                        obj.opt = optType;
                    }

                    break;
                default:
                    {
                        if (obj == null) { global::NetMsg.MsgDialogBox created = new global::NetMsg.MsgDialogBox(); ProtoReader.NoteObject(created, reader); obj = created; }
                        reader.AppendExtensionData(obj);
                    }

                    break;
            }
        }
        // A dialog with no fields at all still comes back as a new, registered instance.
        if (obj == null) { global::NetMsg.MsgDialogBox created = new global::NetMsg.MsgDialogBox(); ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// Standalone DialogType, written as field 1. It accepts only CONFIRM, CONFIRM_CANCEL and YES_NO.
    /// </summary>
    private static void Write(global::NetMsg.MsgDialogBox.DialogType value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case global::NetMsg.MsgDialogBox.DialogType.CONFIRM:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgDialogBox.DialogType.CONFIRM, writer);
                }

                break;
            case global::NetMsg.MsgDialogBox.DialogType.CONFIRM_CANCEL:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgDialogBox.DialogType.CONFIRM_CANCEL, writer);
                }

                break;
            case global::NetMsg.MsgDialogBox.DialogType.YES_NO:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgDialogBox.DialogType.YES_NO, writer);
                }

                break;
            default:
                {
                    ProtoWriter.ThrowEnumException(writer, value);
                }

                break;
        }
    }
    /// <summary>
    /// Reads a standalone DialogType. The incoming value is ignored, and the raw int32 is matched
    /// member by member in the same way as the field-2 branch above.
    /// </summary>
    private static global::NetMsg.MsgDialogBox.DialogType Read(global::NetMsg.MsgDialogBox.DialogType value, ProtoReader reader)
    {
        global::NetMsg.MsgDialogBox.DialogType result = default(global::NetMsg.MsgDialogBox.DialogType);
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case (int)global::NetMsg.MsgDialogBox.DialogType.CONFIRM:
                {
                    result = global::NetMsg.MsgDialogBox.DialogType.CONFIRM;
                }

                break;
            case (int)global::NetMsg.MsgDialogBox.DialogType.CONFIRM_CANCEL:
                {
                    result = global::NetMsg.MsgDialogBox.DialogType.CONFIRM_CANCEL;
                }

                break;
            case (int)global::NetMsg.MsgDialogBox.DialogType.YES_NO:
                {
                    result = global::NetMsg.MsgDialogBox.DialogType.YES_NO;
                }

                break;
            default:
                {
                    reader.ThrowEnumException(typeof(global::NetMsg.MsgDialogBox.DialogType), raw);
                }

                break;
        }
        return result;
    }
    /// <summary>
    /// Standalone OptType, written as field 1. NONE is the only accepted value.
    /// </summary>
    private static void Write(global::NetMsg.MsgDialogBox.OptType value, ProtoWriter writer)
    {
        // Same tag as the standalone DialogType: field 1, varint, byte 0x08.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case global::NetMsg.MsgDialogBox.OptType.NONE:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgDialogBox.OptType.NONE, writer);
                }

                break;
            default:
                {
                    ProtoWriter.ThrowEnumException(writer, value);
                }

                break;
        }
    }
    /// <summary>
    /// Reads a standalone OptType. Only NONE's number succeeds; every other raw value throws.
    /// </summary>
    private static global::NetMsg.MsgDialogBox.OptType Read(global::NetMsg.MsgDialogBox.OptType value, ProtoReader reader)
    {
        global::NetMsg.MsgDialogBox.OptType result = default(global::NetMsg.MsgDialogBox.OptType);
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case (int)global::NetMsg.MsgDialogBox.OptType.NONE:
                {
                    result = global::NetMsg.MsgDialogBox.OptType.NONE;
                }

                break;
            default:
                {
                    reader.ThrowEnumException(typeof(global::NetMsg.MsgDialogBox.OptType), raw);
                }

                break;
        }
        return result;
    }
    /// <summary>
    /// Writes the exchange request. All three fields are always written, even when zero: type 0,
    /// itemId 0 and consigneeId 0 still produce the six bytes 0x08 0x00 0x10 0x00 0x18 0x00 before
    /// any extension data.
    /// </summary>
    private static void Write(global::NetMsg.MsgExchangeIntegralItemC2S obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != typeof(global::NetMsg.MsgExchangeIntegralItemC2S)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgExchangeIntegralItemC2S), obj.GetType()); }
        int type = obj.type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(type, writer);
        long itemId = obj.itemId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // WriteInt64 with the varint wire type has no zigzag step, so a negative id takes ten
        // bytes on the wire.
        ProtoWriter.WriteInt64(itemId, writer);
        long consigneeId = obj.consigneeId;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt64(consigneeId, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the exchange request. Each present field is assigned directly, zeros included, so
    /// every field found in the stream overwrites its current value.
    /// </summary>
    private static global::NetMsg.MsgExchangeIntegralItemC2S Read(global::NetMsg.MsgExchangeIntegralItemC2S obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (obj == null) { global::NetMsg.MsgExchangeIntegralItemC2S created = new global::NetMsg.MsgExchangeIntegralItemC2S(); ProtoReader.NoteObject(created, reader); obj = created; }
                        int type = reader.ReadInt32();
                        // Repeated occurrences of a field keep only the last value read.
                        obj.type = type;
                    }

                    break;
                case 2:
                    {
                        if (obj == null) { global::NetMsg.MsgExchangeIntegralItemC2S created = new global::NetMsg.MsgExchangeIntegralItemC2S(); ProtoReader.NoteObject(created, reader); obj = created; }
                        long itemId = reader.ReadInt64();
                        obj.itemId = itemId;
                    }

                    break;
                case 3:
                    {
                        if (obj == null) { global::NetMsg.MsgExchangeIntegralItemC2S created = new global::NetMsg.MsgExchangeIntegralItemC2S(); ProtoReader.NoteObject(created, reader); obj = created; }
                        long consigneeId = reader.ReadInt64();
                        obj.consigneeId = consigneeId;
                    }

                    break;
                default:
                    {
                        if (obj == null) { global::NetMsg.MsgExchangeIntegralItemC2S created = new global::NetMsg.MsgExchangeIntegralItemC2S(); ProtoReader.NoteObject(created, reader); obj = created; }
                        reader.AppendExtensionData(obj);
                    }

                    break;
            }
        }
        if (obj == null) { global::NetMsg.MsgExchangeIntegralItemC2S created = new global::NetMsg.MsgExchangeIntegralItemC2S(); ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// Writes the exchange response, which carries nothing but rtCode and any captured unknown
    /// fields.
    /// </summary>
    private static void Write(global::NetMsg.MsgExchangeIntegralItemS2C obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != typeof(global::NetMsg.MsgExchangeIntegralItemS2C)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgExchangeIntegralItemS2C), obj.GetType()); }
        // rtCode is always written, RT_SYSTEM_ERRO included. Only the five listed members are allowed.
        global::NetMsg.MsgExchangeIntegralItemS2C.returnCode rtCode = obj.rtCode;
        // The tag for field 1 as a varint is 0x08, and the chosen member's number follows it.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (rtCode)
        {
            case global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_SYSTEM_ERRO:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_SYSTEM_ERRO, writer);
                }

                break;
            case global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_OK:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_OK, writer);
                }

                break;
            case global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_REMAIN_COUNT:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_REMAIN_COUNT, writer);
                }

                break;
            case global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_INTEGRAL:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_INTEGRAL, writer);
                }

                break;
            case global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_PASSPORT_NO_BIND:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_PASSPORT_NO_BIND, writer);
                }

                break;
            default:
                {
                    ProtoWriter.ThrowEnumException(writer, rtCode);
                }

                break;
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the exchange response. If field 1 is absent, obj.rtCode is never touched and keeps
    /// whatever value the instance started with, which is not necessarily RT_OK.
    /// </summary>
    private static global::NetMsg.MsgExchangeIntegralItemS2C Read(global::NetMsg.MsgExchangeIntegralItemS2C obj, ProtoReader reader)
    {
        global::NetMsg.MsgExchangeIntegralItemS2C.returnCode rtCode = default(global::NetMsg.MsgExchangeIntegralItemS2C.returnCode);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (obj == null) { global::NetMsg.MsgExchangeIntegralItemS2C created = new global::NetMsg.MsgExchangeIntegralItemS2C(); ProtoReader.NoteObject(created, reader); obj = created; }
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_SYSTEM_ERRO:
                                {
                                    rtCode = global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_SYSTEM_ERRO;
                                }

                                break;
                            case (int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_OK:
                                {
                                    rtCode = global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_OK;
                                }

                                break;
                            case (int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_REMAIN_COUNT:
                                {
                                    rtCode = global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_REMAIN_COUNT;
                                }

                                break;
                            case (int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_INTEGRAL:
                                {
                                    rtCode = global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_INTEGRAL;
                                }

                                break;
                            case (int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_PASSPORT_NO_BIND:
                                {
                                    rtCode = global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_PASSPORT_NO_BIND;
                                }

                                break;
                            default:
                                {
                                    // An unrecognised return code throws, and the whole response
                                    // is lost rather than mapped to RT_OK.
                                    reader.ThrowEnumException(typeof(global::NetMsg.MsgExchangeIntegralItemS2C.returnCode), raw);
                                }

                                break;
                        }
                        // rtCode is assigned only after a recognised number has been matched.
                        obj.rtCode = rtCode;
                    }

                    break;
                default:
                    {
                        if (obj == null) { global::NetMsg.MsgExchangeIntegralItemS2C created = new global::NetMsg.MsgExchangeIntegralItemS2C(); ProtoReader.NoteObject(created, reader); obj = created; }
                        reader.AppendExtensionData(obj);
                    }

                    break;
            }
        }
        if (obj == null) { global::NetMsg.MsgExchangeIntegralItemS2C created = new global::NetMsg.MsgExchangeIntegralItemS2C(); ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// A standalone returnCode writer that accepts the same five members as the response body,
    /// written as field 1.
    /// </summary>
    private static void Write(global::NetMsg.MsgExchangeIntegralItemS2C.returnCode value, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (value)
        {
            case global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_SYSTEM_ERRO:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_SYSTEM_ERRO, writer);
                }

                break;
            case global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_OK:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_OK, writer);
                }

                break;
            case global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_REMAIN_COUNT:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_REMAIN_COUNT, writer);
                }

                break;
            case global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_INTEGRAL:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_INTEGRAL, writer);
                }

                break;
            case global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_PASSPORT_NO_BIND:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_PASSPORT_NO_BIND, writer);
                }

                break;
            default:
                {
                    ProtoWriter.ThrowEnumException(writer, value);
                }

                break;
        }
    }
    /// <summary>
    /// A standalone returnCode reader. The value argument is ignored, only the five listed numbers
    /// map back, and anything else throws.
    /// </summary>
    private static global::NetMsg.MsgExchangeIntegralItemS2C.returnCode Read(global::NetMsg.MsgExchangeIntegralItemS2C.returnCode value, ProtoReader reader)
    {
        global::NetMsg.MsgExchangeIntegralItemS2C.returnCode result = default(global::NetMsg.MsgExchangeIntegralItemS2C.returnCode);
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case (int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_SYSTEM_ERRO:
                {
                    result = global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_SYSTEM_ERRO;
                }

                break;
            case (int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_OK:
                {
                    result = global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_OK;
                }

                break;
            case (int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_REMAIN_COUNT:
                {
                    result = global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_REMAIN_COUNT;
                }

                break;
            case (int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_INTEGRAL:
                {
                    result = global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_NO_ENOUGH_INTEGRAL;
                }

                break;
            case (int)global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_PASSPORT_NO_BIND:
                {
                    result = global::NetMsg.MsgExchangeIntegralItemS2C.returnCode.RT_PASSPORT_NO_BIND;
                }

                break;
            default:
                {
                    reader.ThrowEnumException(typeof(global::NetMsg.MsgExchangeIntegralItemS2C.returnCode), raw);
                }

                break;
        }
        return result;
    }
    /// <summary>
    /// Writes an integral change notice made of an int actionType and two longs, all written every
    /// time. For example, actionType 2, integral -10 and totalIntegral 90 give 0x08 0x02, then 0x10
    /// followed by ten bytes for -10, then 0x18 0x5A.
    /// </summary>
    private static void Write(global::NetMsg.MsgIntegralChange obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != typeof(global::NetMsg.MsgIntegralChange)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgIntegralChange), obj.GetType()); }
        int actionType = obj.actionType;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(actionType, writer);
        long integral = obj.integral;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(integral, writer);
        long totalIntegral = obj.totalIntegral;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt64(totalIntegral, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the notice. All three fields are value types, so there is no null check and each
    /// present field overwrites directly.
    /// </summary>
    private static global::NetMsg.MsgIntegralChange Read(global::NetMsg.MsgIntegralChange obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (obj == null) { global::NetMsg.MsgIntegralChange created = new global::NetMsg.MsgIntegralChange(); ProtoReader.NoteObject(created, reader); obj = created; }
                        int actionType = reader.ReadInt32();
                        obj.actionType = actionType;
                    }

                    break;
                case 2:
                    {
                        if (obj == null) { global::NetMsg.MsgIntegralChange created = new global::NetMsg.MsgIntegralChange(); ProtoReader.NoteObject(created, reader); obj = created; }
                        long integral = reader.ReadInt64();
                        obj.integral = integral;
                    }

                    break;
                case 3:
                    {
                        if (obj == null) { global::NetMsg.MsgIntegralChange created = new global::NetMsg.MsgIntegralChange(); ProtoReader.NoteObject(created, reader); obj = created; }
                        long totalIntegral = reader.ReadInt64();
                        obj.totalIntegral = totalIntegral;
                    }

                    break;
                default:
                    {
                        if (obj == null) { global::NetMsg.MsgIntegralChange created = new global::NetMsg.MsgIntegralChange(); ProtoReader.NoteObject(created, reader); obj = created; }
                        reader.AppendExtensionData(obj);
                    }

                    break;
            }
        }
        if (obj == null) { global::NetMsg.MsgIntegralChange created = new global::NetMsg.MsgIntegralChange(); ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// Writes a lock request that carries one optional passportName string.
    /// </summary>
    private static void Write(global::NetMsg.MsgLockGameC2S obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != typeof(global::NetMsg.MsgLockGameC2S)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgLockGameC2S), obj.GetType()); }
        string passportName = obj.passportName;
        // Null means the field is omitted, while an empty string is written as a zero-length field
        // 1.
        if (passportName == null)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(passportName, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the lock request. A missing field 1 leaves passportName as it was, and unknown fields
    /// are kept for the next Write.
    /// </summary>
    private static global::NetMsg.MsgLockGameC2S Read(global::NetMsg.MsgLockGameC2S obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (obj == null) { global::NetMsg.MsgLockGameC2S created = new global::NetMsg.MsgLockGameC2S(); ProtoReader.NoteObject(created, reader); obj = created; }
                        string passportName = reader.ReadString();
                        if (passportName != null) { obj.passportName = passportName; }
                    }

                    break;
                default:
                    {
                        if (obj == null) { global::NetMsg.MsgLockGameC2S created = new global::NetMsg.MsgLockGameC2S(); ProtoReader.NoteObject(created, reader); obj = created; }
                        reader.AppendExtensionData(obj);
                    }

                    break;
            }
        }
        if (obj == null) { global::NetMsg.MsgLockGameC2S created = new global::NetMsg.MsgLockGameC2S(); ProtoReader.NoteObject(created, reader); obj = created; }
        return obj;
    }
    /// <summary>
    /// Writes the lock response as passportName, a required rtCode and three optional scalars, in
    /// field order 1 to 5.
    /// </summary>
    private static void Write(global::NetMsg.MsgLockGameS2C obj, ProtoWriter writer)
    {
        if ((object)obj.GetType() != typeof(global::NetMsg.MsgLockGameS2C)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgLockGameS2C), obj.GetType()); }
        string passportName = obj.passportName;
        if (passportName == null)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(passportName, writer);
        }
        global::NetMsg.MsgLockGameS2C.ReturnCode rtCode = obj.rtCode;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // The six listed ReturnCode members are the only writable ones; anything else throws after
        // passportName and the field 2 header have already been written.
        switch (rtCode)
        {
            case global::NetMsg.MsgLockGameS2C.ReturnCode.LockOk:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgLockGameS2C.ReturnCode.LockOk, writer);
                }

                break;
            case global::NetMsg.MsgLockGameS2C.ReturnCode.unverify:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgLockGameS2C.ReturnCode.unverify, writer);
                }

                break;
            case global::NetMsg.MsgLockGameS2C.ReturnCode.frequently:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgLockGameS2C.ReturnCode.frequently, writer);
                }

                break;
            case global::NetMsg.MsgLockGameS2C.ReturnCode.LockFail:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgLockGameS2C.ReturnCode.LockFail, writer);
                }

                break;
            case global::NetMsg.MsgLockGameS2C.ReturnCode.NoExist:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgLockGameS2C.ReturnCode.NoExist, writer);
                }

                break;
            case global::NetMsg.MsgLockGameS2C.ReturnCode.LockedAlready:
                {
                    ProtoWriter.WriteInt32((int)global::NetMsg.MsgLockGameS2C.ReturnCode.LockedAlready, writer);
                }

                break;
            default:
                {
                    ProtoWriter.ThrowEnumException(writer, rtCode);
                }

                break;
        }
        int remainTime = obj.RemainTime;
        // A RemainTime of 0 is omitted, so a reader cannot tell zero from absent. A value of 60
        // writes 0x18 0x3C, while a negative value, written as a varint int32, takes ten bytes.
        if (remainTime != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(remainTime, writer);
        }
        bool hasSafeCode = obj.HasSafeCode;
        // Only true is written, as tag 0x20 followed by 0x01. false is never written, so a reader
        // sees no field 4 for it.
        if (hasSafeCode)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(hasSafeCode, writer);
        }
        uint timeStamp = obj.timeStamp;
        // timeStamp is unsigned, so WriteUInt32 never produces the ten-byte form that negative
        // int32 values take; values up to 4294967295 fit in at most five varint bytes. Zero is
        // omitted.
        if (timeStamp != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(timeStamp, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
