/*
 * Converts a set of NetMsg request, reply and notification types, plus three enums, to and from
 * the protobuf wire format through protobuf-net's ProtoWriter and ProtoReader, as one part of the
 * partial AOTDataConfig type model. Each message has a Write that checks the runtime type is
 * exactly the declared one, emits its known fields in ascending field-number order and then
 * re-emits any stored unknown fields. Each message also has a Read that loops over field headers
 * until the reader reports the end. Read merges into an existing instance or, given null, creates
 * and registers one on first use, so it never returns null. Nested messages and repeated lists are
 * framed with sub-item tokens and passed to the Write and Read overloads for their element types,
 * and enum values map to explicit wire numbers in both directions.
 */
using System;
using System.Collections.Generic;
using NetMsg;
using ProtoBuf.Meta;

public sealed partial class AOTDataConfig : TypeModel
{
    /// <summary>
    /// Reads one varint and maps the wire numbers 0 to 3 onto the four LockStatus members in
    /// declaration order, for example 2 gives LockedWithSafeCode. No field header is read here, so
    /// the caller must already have consumed it.
    /// </summary>
    private static MsgQueryLockStatusS2C.LockStatus Read(MsgQueryLockStatusS2C.LockStatus value, global::ProtoBuf.ProtoReader reader)
    {
        MsgQueryLockStatusS2C.LockStatus result;
        int number = reader.ReadInt32();
        switch (number)
        {
            case 0:
                result = MsgQueryLockStatusS2C.LockStatus.Unlock;
                break;
            case 1:
                result = MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode;
                break;
            case 2:
                result = MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode;
                break;
            case 3:
                result = MsgQueryLockStatusS2C.LockStatus.PassportNoExist;
                break;
            // Any number outside 0 to 3, such as 4, is reported through ThrowEnumException on the
            // reader, with the enum type and the offending number.
            default:
                reader.ThrowEnumException(typeof(MsgQueryLockStatusS2C.LockStatus), number);
                result = default(MsgQueryLockStatusS2C.LockStatus);
                break;
        }

        return result;
    }

    /// <summary>
    /// Serializes a login-record query: passportName as field 1 when it is non-null (an empty
    /// string is still written), then subType as field 2, then any unknown fields kept from an
    /// earlier read. message must not be null, because GetType is called on it first.
    /// </summary>
    private static void Write(MsgQueryLoginRecordC2S message, global::ProtoBuf.ProtoWriter writer)
    {
        // Compares exact types, so a subclass instance is rejected rather than written with only
        // the base-class fields.
        if (message.GetType() != (object)typeof(MsgQueryLoginRecordC2S))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(MsgQueryLoginRecordC2S), message.GetType());
        }

        string passportName = message.passportName;
        if (passportName != null)
        {
            // WireType.String marks a length-delimited field; WriteString then supplies the length
            // prefix and the bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(passportName, writer);
        }

        RecordType subType = message.subType;
        // subType has no default-skipping: the field 2 header is written on every call, and the
        // value is then translated, so LOGOUT goes out as the varint 2. An unmapped value reaches
        // ThrowEnumException after the header is already in the output.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        switch (subType)
        {
            case RecordType.LOGIN:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case RecordType.LOGOUT:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case RecordType.REGISTER:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, subType);
                break;
        }

        // Unknown fields that Read stored through AppendExtensionData are written back here, after
        // the known fields, so a message round-trips fields this code has no case for.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message, writer);
    }

    /// <summary>
    /// Merges fields from the reader into message, or into a new instance when message is null.
    /// Each case creates that instance lazily before touching it, so whichever field comes first
    /// triggers creation.
    /// </summary>
    private static MsgQueryLoginRecordC2S Read(MsgQueryLoginRecordC2S message, global::ProtoBuf.ProtoReader reader)
    {
        // Holds the decoded subType. It is only copied into message when a field 2 arrives, so
        // input without field 2 leaves the existing subType unchanged.
        RecordType recordType = default(RecordType);
        int field;
        // ReadFieldHeader returns 0 once the current message or sub-item has no more data, which
        // ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgQueryLoginRecordC2S created = new global::NetMsg.MsgQueryLoginRecordC2S();
                        // NoteObject registers the new instance with the reader before any field
                        // value is stored on it.
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    string text = reader.ReadString();
                    // Only a non-null string replaces passportName, so an absent field 1 keeps the
                    // value already on the instance.
                    if (text != null)
                    {
                        message.passportName = text;
                    }

                    break;
                }
                case 2:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgQueryLoginRecordC2S created = new global::NetMsg.MsgQueryLoginRecordC2S();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    int number = reader.ReadInt32();
                    // Wire numbers 1 to 3 map to LOGIN, LOGOUT and REGISTER, so a varint 3 yields
                    // REGISTER. Any other number, including 0, goes to ThrowEnumException.
                    switch (number)
                    {
                        case 1:
                            recordType = RecordType.LOGIN;
                            break;
                        case 2:
                            recordType = RecordType.LOGOUT;
                            break;
                        case 3:
                            recordType = RecordType.REGISTER;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(RecordType), number);
                            break;
                    }

                    message.subType = recordType;
                    break;
                }
                default:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgQueryLoginRecordC2S created = new global::NetMsg.MsgQueryLoginRecordC2S();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    // Field numbers with no case are stored on the message as extension data
                    // instead of being dropped, and Write re-emits them later.
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message);
                    break;
                }
            }
        }

        // Reached when the input held no fields at all, so the caller still gets a fresh,
        // registered instance rather than null.
        if (message == null)
        {
            global::NetMsg.MsgQueryLoginRecordC2S created = new global::NetMsg.MsgQueryLoginRecordC2S();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Uses the same layout as the query request for fields 1 and 2, followed by each login record
    /// as a separate field 3 entry.
    /// </summary>
    private static void Write(MsgQueryLoginRecordS2C message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != (object)typeof(MsgQueryLoginRecordS2C))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(MsgQueryLoginRecordS2C), message.GetType());
        }

        string passportName = message.passportName;
        if (passportName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(passportName, writer);
        }

        RecordType subType = message.subType;
        // As in the request, the field 2 header goes out unconditionally before the enum value is
        // translated.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        switch (subType)
        {
            case RecordType.LOGIN:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case RecordType.LOGOUT:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case RecordType.REGISTER:
                global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, subType);
                break;
        }

        List<LoginRecord> records = message.records;
        if (records != null)
        {
            // Each record becomes its own length-delimited field 3 rather than one combined block,
            // so three records yield three field-3 entries and an empty or null list writes none.
            foreach (LoginRecord item in records)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested Write so the writer can frame the
                // record with its length. The token from StartSubItem must go back to the matching
                // EndSubItem.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message, writer);
    }

    /// <summary>
    /// Mirrors the request reader for fields 1 and 2 and adds the repeated field 3 of login
    /// records.
    /// </summary>
    private static MsgQueryLoginRecordS2C Read(MsgQueryLoginRecordS2C message, global::ProtoBuf.ProtoReader reader)
    {
        RecordType recordType = default(RecordType);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgQueryLoginRecordS2C created = new global::NetMsg.MsgQueryLoginRecordS2C();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    string text = reader.ReadString();
                    if (text != null)
                    {
                        message.passportName = text;
                    }

                    break;
                }
                case 2:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgQueryLoginRecordS2C created = new global::NetMsg.MsgQueryLoginRecordS2C();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    int number = reader.ReadInt32();
                    switch (number)
                    {
                        case 1:
                            recordType = RecordType.LOGIN;
                            break;
                        case 2:
                            recordType = RecordType.LOGOUT;
                            break;
                        case 3:
                            recordType = RecordType.REGISTER;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(RecordType), number);
                            break;
                    }

                    message.subType = recordType;
                    break;
                }
                case 3:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgQueryLoginRecordS2C created = new global::NetMsg.MsgQueryLoginRecordS2C();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    List<LoginRecord> list = message.records;
                    if (list == null)
                    {
                        list = new List<LoginRecord>();
                    }

                    // The current field number is captured before the loop because
                    // TryReadFieldHeader compares the next header against it.
                    int fieldNumber = reader.FieldNumber;
                    // TryReadFieldHeader consumes the next header only if it is another field 3,
                    // so adjacent records are gathered in one pass. Any other header is left for
                    // the outer loop, and field-3 entries separated by other fields enter this
                    // case again later.
                    do
                    {
                        // Each record is read inside its own sub-item so the nested Read stops at
                        // the record's length instead of running into the next field. Passing null
                        // makes it build a new LoginRecord.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        LoginRecord item = Read((LoginRecord)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgQueryLoginRecordS2C created = new global::NetMsg.MsgQueryLoginRecordS2C();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message);
                    break;
                }
            }
        }

        if (message == null)
        {
            global::NetMsg.MsgQueryLoginRecordS2C created = new global::NetMsg.MsgQueryLoginRecordS2C();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// gameVersion and serverId are written as fields 1 and 2 on every call, even when zero.
    /// passAccount follows as field 3 only when non-null, so an empty string is still emitted.
    /// </summary>
    private static void Write(MsgQueryRoleInfoC2S message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != (object)typeof(MsgQueryRoleInfoC2S))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(MsgQueryRoleInfoC2S), message.GetType());
        }

        int gameVersion = message.gameVersion;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(gameVersion, writer);
        int serverId = message.serverId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(serverId, writer);
        string passAccount = message.passAccount;
        if (passAccount != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(passAccount, writer);
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message, writer);
    }

    /// <summary>
    /// Fields 1 and 2 overwrite the int members directly with whatever varint arrives, including 0.
    /// Field 3 is applied only when the reader returns a non-null string.
    /// </summary>
    private static MsgQueryRoleInfoC2S Read(MsgQueryRoleInfoC2S message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgQueryRoleInfoC2S created = new global::NetMsg.MsgQueryRoleInfoC2S();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    int value = reader.ReadInt32();
                    message.gameVersion = value;
                    break;
                }
                case 2:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgQueryRoleInfoC2S created = new global::NetMsg.MsgQueryRoleInfoC2S();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    int value = reader.ReadInt32();
                    message.serverId = value;
                    break;
                }
                case 3:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgQueryRoleInfoC2S created = new global::NetMsg.MsgQueryRoleInfoC2S();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    string text = reader.ReadString();
                    if (text != null)
                    {
                        message.passAccount = text;
                    }

                    break;
                }
                default:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgQueryRoleInfoC2S created = new global::NetMsg.MsgQueryRoleInfoC2S();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message);
                    break;
                }
            }
        }

        if (message == null)
        {
            global::NetMsg.MsgQueryRoleInfoC2S created = new global::NetMsg.MsgQueryRoleInfoC2S();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Emits result as field 1 when it is non-null, then any stored unknown fields. A null result
    /// produces output that holds only those extension fields.
    /// </summary>
    private static void Write(MsgQueryRoleInfoS2C message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != (object)typeof(MsgQueryRoleInfoS2C))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(MsgQueryRoleInfoS2C), message.GetType());
        }

        string result = message.result;
        if (result != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(result, writer);
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message, writer);
    }

    /// <summary>
    /// Reads the single known field 1 into result and keeps every other field number as extension
    /// data.
    /// </summary>
    private static MsgQueryRoleInfoS2C Read(MsgQueryRoleInfoS2C message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgQueryRoleInfoS2C created = new global::NetMsg.MsgQueryRoleInfoS2C();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    string text = reader.ReadString();
                    if (text != null)
                    {
                        message.result = text;
                    }

                    break;
                }
                default:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgQueryRoleInfoS2C created = new global::NetMsg.MsgQueryRoleInfoS2C();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message);
                    break;
                }
            }
        }

        if (message == null)
        {
            global::NetMsg.MsgQueryRoleInfoS2C created = new global::NetMsg.MsgQueryRoleInfoS2C();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Writes each entry of info as its own length-delimited field 1, using the SecureNotifyInfo
    /// Write overload inside a sub-item frame. A null or empty list leaves only the extension data.
    /// </summary>
    private static void Write(MsgSecureNotifyS2C message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != (object)typeof(MsgSecureNotifyS2C))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(MsgSecureNotifyS2C), message.GetType());
        }

        List<SecureNotifyInfo> info = message.info;
        if (info != null)
        {
            foreach (SecureNotifyInfo item in info)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message, writer);
    }

    /// <summary>
    /// Gathers field 1 entries as SecureNotifyInfo items, one sub-item per entry, using the same
    /// run-reading pattern as the login-record reply.
    /// </summary>
    private static MsgSecureNotifyS2C Read(MsgSecureNotifyS2C message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgSecureNotifyS2C created = new global::NetMsg.MsgSecureNotifyS2C();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    List<SecureNotifyInfo> list = message.info;
                    if (list == null)
                    {
                        list = new List<SecureNotifyInfo>();
                    }

                    // Captured so that TryReadFieldHeader continues the run only while the next
                    // header is also field 1.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        SecureNotifyInfo item = Read((SecureNotifyInfo)null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgSecureNotifyS2C created = new global::NetMsg.MsgSecureNotifyS2C();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message);
                    break;
                }
            }
        }

        if (message == null)
        {
            global::NetMsg.MsgSecureNotifyS2C created = new global::NetMsg.MsgSecureNotifyS2C();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Writes passport as field 1 only when it is neither null nor empty. Unlike passportName in
    /// the query messages, an empty passport is left out entirely.
    /// </summary>
    private static void Write(MsgSetLogonLockC2S message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != (object)typeof(MsgSetLogonLockC2S))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(MsgSetLogonLockC2S), message.GetType());
        }

        string text = message.passport;
        // For example, passport "abc" yields a field 1 header plus the string, while both "" and
        // null write nothing for this field.
        switch (text)
        {
            case null:
                break;
            case "":
                break;
            default:
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(text, writer);
                break;
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message, writer);
    }

    /// <summary>
    /// Reads passport from field 1. Since Write skips empty strings, a message whose passport was
    /// "" arrives with no field 1, and the target keeps its current value.
    /// </summary>
    private static MsgSetLogonLockC2S Read(MsgSetLogonLockC2S message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgSetLogonLockC2S created = new global::NetMsg.MsgSetLogonLockC2S();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    string text = reader.ReadString();
                    if (text != null)
                    {
                        message.passport = text;
                    }

                    break;
                }
                default:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgSetLogonLockC2S created = new global::NetMsg.MsgSetLogonLockC2S();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message);
                    break;
                }
            }
        }

        if (message == null)
        {
            global::NetMsg.MsgSetLogonLockC2S created = new global::NetMsg.MsgSetLogonLockC2S();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Writes up to three known fields in order: the nested returnValue as field 1, passport as
    /// field 2 unless it is null or empty, and timestamp as field 3 unless it is 0.
    /// </summary>
    private static void Write(MsgSetLogonLockS2C message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != (object)typeof(MsgSetLogonLockS2C))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(MsgSetLogonLockS2C), message.GetType());
        }

        ErrorMsg returnValue = message.returnValue;
        // A null returnValue writes nothing. Otherwise the ErrorMsg is framed as a
        // length-delimited sub-item and serialized by its own Write overload.
        if (returnValue != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(returnValue, writer);
            Write(returnValue, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }

        string text = message.passport;
        switch (text)
        {
            case null:
                break;
            case "":
                break;
            default:
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(text, writer);
                break;
        }

        long timestamp = message.timestamp;
        // A timestamp of 0 is omitted, so 0 and an absent field look the same to a reader. Any
        // other value, negatives included, is written as a 64-bit varint.
        switch (timestamp)
        {
            case 0:
                break;
            default:
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt64(timestamp, writer);
                break;
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message, writer);
    }

    /// <summary>
    /// Reads the nested returnValue, the passport string and the timestamp, keeping any other field
    /// as extension data.
    /// </summary>
    private static MsgSetLogonLockS2C Read(MsgSetLogonLockS2C message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgSetLogonLockS2C created = new global::NetMsg.MsgSetLogonLockS2C();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    // The existing returnValue is passed in so that field 1 merges into it. When
                    // it is null, the nested Read creates a new ErrorMsg.
                    ErrorMsg errorMsg = message.returnValue;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    ErrorMsg errorMsg2 = Read(errorMsg, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    ErrorMsg errorMsg3 = errorMsg2;
                    // The result is stored only when non-null; otherwise the earlier returnValue
                    // is kept.
                    if (errorMsg3 != null)
                    {
                        message.returnValue = errorMsg3;
                    }

                    break;
                }
                case 2:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgSetLogonLockS2C created = new global::NetMsg.MsgSetLogonLockS2C();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    string text = reader.ReadString();
                    if (text != null)
                    {
                        message.passport = text;
                    }

                    break;
                }
                case 3:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgSetLogonLockS2C created = new global::NetMsg.MsgSetLogonLockS2C();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    // Accepts any int64 varint, including 0, which Write itself never emits.
                    long value = reader.ReadInt64();
                    message.timestamp = value;
                    break;
                }
                default:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgSetLogonLockS2C created = new global::NetMsg.MsgSetLogonLockS2C();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message);
                    break;
                }
            }
        }

        if (message == null)
        {
            global::NetMsg.MsgSetLogonLockS2C created = new global::NetMsg.MsgSetLogonLockS2C();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Writes an ErrCode as field 1 with the wire numbers NOT_BIND=11, INVALID=12
    /// and HAS_SECURITY_KEY=13. Any other value throws after the header is written.
    /// </summary>
    private static void Write(MsgSetLogonLockS2C.ErrCode value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case MsgSetLogonLockS2C.ErrCode.NOT_BIND:
                global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
                break;
            case MsgSetLogonLockS2C.ErrCode.INVALID:
                global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                break;
            case MsgSetLogonLockS2C.ErrCode.HAS_SECURITY_KEY:
                global::ProtoBuf.ProtoWriter.WriteInt32(13, writer);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }

    /// <summary>
    /// Reads a bare varint with no field header and maps it back through the same 11 to 13
    /// numbering that the ErrCode Write overload uses, so 12 gives INVALID and any other number
    /// goes to ThrowEnumException.
    /// </summary>
    private static MsgSetLogonLockS2C.ErrCode Read(MsgSetLogonLockS2C.ErrCode value, global::ProtoBuf.ProtoReader reader)
    {
        // Starts at the enum default and is replaced only when one of the three known numbers
        // arrives.
        MsgSetLogonLockS2C.ErrCode errCode = default(MsgSetLogonLockS2C.ErrCode);
        int number = reader.ReadInt32();
        switch (number)
        {
            case 11:
                errCode = MsgSetLogonLockS2C.ErrCode.NOT_BIND;
                break;
            case 12:
                errCode = MsgSetLogonLockS2C.ErrCode.INVALID;
                break;
            case 13:
                errCode = MsgSetLogonLockS2C.ErrCode.HAS_SECURITY_KEY;
                break;
            default:
                reader.ThrowEnumException(typeof(MsgSetLogonLockS2C.ErrCode), number);
                break;
        }

        return errCode;
    }

    /// <summary>
    /// Writes deviceModel as field 1 and deviceOS as field 2, each only when it is neither null nor
    /// empty, then the extension data. A message with both strings empty produces no known fields.
    /// </summary>
    private static void Write(MsgSynDeviceInfo message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != (object)typeof(MsgSynDeviceInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(MsgSynDeviceInfo), message.GetType());
        }

        string text = message.deviceModel;
        switch (text)
        {
            case null:
                break;
            case "":
                break;
            default:
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(text, writer);
                break;
        }

        // The same local is reused for the second string. The field 2 check does not depend on
        // whether field 1 was written.
        text = message.deviceOS;
        switch (text)
        {
            case null:
                break;
            case "":
                break;
            default:
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(text, writer);
                break;
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message, writer);
    }

    /// <summary>
    /// Assigns deviceModel and deviceOS from fields 1 and 2 in whatever order they arrive. A
    /// repeated field number overwrites the earlier value with the later one.
    /// </summary>
    private static MsgSynDeviceInfo Read(MsgSynDeviceInfo message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgSynDeviceInfo created = new global::NetMsg.MsgSynDeviceInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    string text = reader.ReadString();
                    if (text != null)
                    {
                        message.deviceModel = text;
                    }

                    break;
                }
                case 2:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgSynDeviceInfo created = new global::NetMsg.MsgSynDeviceInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    string text = reader.ReadString();
                    if (text != null)
                    {
                        message.deviceOS = text;
                    }

                    break;
                }
                default:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgSynDeviceInfo created = new global::NetMsg.MsgSynDeviceInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message);
                    break;
                }
            }
        }

        if (message == null)
        {
            global::NetMsg.MsgSynDeviceInfo created = new global::NetMsg.MsgSynDeviceInfo();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Always writes totalIntegral as field 1, including when it is 0, followed by any stored
    /// unknown fields.
    /// </summary>
    private static void Write(MsgTotalIntegral message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != (object)typeof(MsgTotalIntegral))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(MsgTotalIntegral), message.GetType());
        }

        long value = message.totalIntegral;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(value, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message, writer);
    }

    /// <summary>
    /// Sets totalIntegral from each field 1 varint, so the last occurrence wins. Other fields are
    /// kept as extension data.
    /// </summary>
    private static MsgTotalIntegral Read(MsgTotalIntegral message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgTotalIntegral created = new global::NetMsg.MsgTotalIntegral();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    long value = reader.ReadInt64();
                    message.totalIntegral = value;
                    break;
                }
                default:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgTotalIntegral created = new global::NetMsg.MsgTotalIntegral();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message);
                    break;
                }
            }
        }

        if (message == null)
        {
            global::NetMsg.MsgTotalIntegral created = new global::NetMsg.MsgTotalIntegral();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }

    /// <summary>
    /// Uses both string rules found in these writers. passportName is written as field 1 whenever
    /// it is non-null, even if empty, while safeCode as field 2 is skipped when null or empty. For
    /// example, passportName "" with safeCode "" yields a zero-length field 1 entry and no field 2.
    /// </summary>
    private static void Write(MsgUnlockGameC2S message, global::ProtoBuf.ProtoWriter writer)
    {
        if (message.GetType() != (object)typeof(MsgUnlockGameC2S))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(MsgUnlockGameC2S), message.GetType());
        }

        string passportName = message.passportName;
        if (passportName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(passportName, writer);
        }

        string text = message.safeCode;
        switch (text)
        {
            case null:
                break;
            case "":
                break;
            default:
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(text, writer);
                break;
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message, writer);
    }

    /// <summary>
    /// Reads passportName from field 1 and safeCode from field 2, applying each only when the
    /// reader returns a non-null string. Unknown fields go to extension data.
    /// </summary>
    private static MsgUnlockGameC2S Read(MsgUnlockGameC2S message, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgUnlockGameC2S created = new global::NetMsg.MsgUnlockGameC2S();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    string text = reader.ReadString();
                    if (text != null)
                    {
                        message.passportName = text;
                    }

                    break;
                }
                case 2:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgUnlockGameC2S created = new global::NetMsg.MsgUnlockGameC2S();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    string text = reader.ReadString();
                    if (text != null)
                    {
                        message.safeCode = text;
                    }

                    break;
                }
                default:
                {
                    if (message == null)
                    {
                        global::NetMsg.MsgUnlockGameC2S created = new global::NetMsg.MsgUnlockGameC2S();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        message = created;
                    }

                    reader.AppendExtensionData((global::ProtoBuf.IExtensible)(object)message);
                    break;
                }
            }
        }

        if (message == null)
        {
            global::NetMsg.MsgUnlockGameC2S created = new global::NetMsg.MsgUnlockGameC2S();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            message = created;
        }

        return message;
    }
}
