/*
 * Serializes and deserializes a group of NetMsg message types with protobuf-net's ProtoWriter and
 * ProtoReader, with one static Write and Read overload per type inside the partial AOTDataConfig
 * type model. Each message Write first rejects subclasses, then emits its fields in ascending
 * field-number order with fixed wire types, and ends by appending any extension data kept from an
 * earlier read. Each message Read loops over field headers until the reader reports zero and
 * dispatches on the field number. It creates and registers the target object on the first field,
 * or at the end if there was none, and stores unknown fields as extension data. Nested consignee
 * messages are framed with StartSubItem and EndSubItem around a call to the matching overload. The
 * two returnCode enums map to and from the wire integers 0 to 4, and any other value throws.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

public sealed partial class AOTDataConfig : TypeModel {

    /// <summary>
    /// Merges the current message into obj, or into a new IntegralConsigneeVirtual when obj is
    /// null, so fields absent from the stream keep the value obj already had. The field map is 1 id
    /// (int64), 2 passport_account (string), and 3 game_type, 4 region_id, 5 server_id (int32
    /// each).
    /// </summary>
    private static global::NetMsg.IntegralConsigneeVirtual Read(global::NetMsg.IntegralConsigneeVirtual obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
        // sub-item when called from a nested read, and that ends the loop. A field number that
        // appears twice is simply read again, so the last value wins.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            long longValue;
            string text;
            int intValue;
            // The nested inequality tests act as a switch on the field number: each else branch
            // handles one known field and the innermost branch takes every other number.
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (field != 5)
                            {
                                // Every branch repeats this lazy creation, so the object exists
                                // before its first field is stored. NoteObject registers the new
                                // instance with the reader before any of its members are filled.
                                if (obj == null)
                                {
                                    global::NetMsg.IntegralConsigneeVirtual created = new global::NetMsg.IntegralConsigneeVirtual();
                                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                // An unknown field number, for example a 6, is kept in obj's
                                // extension data rather than dropped, so writer-side
                                // AppendExtensionData can put it back on the wire.
                                reader.AppendExtensionData(obj);
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    global::NetMsg.IntegralConsigneeVirtual created = new global::NetMsg.IntegralConsigneeVirtual();
                                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                // Stored even when the wire value is 0, so an explicit zero on the
                                // wire overwrites a non-zero server_id already on a passed-in obj.
                                intValue = reader.ReadInt32();
                                obj.server_id = intValue;
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                global::NetMsg.IntegralConsigneeVirtual created = new global::NetMsg.IntegralConsigneeVirtual();
                                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            intValue = reader.ReadInt32();
                            obj.region_id = intValue;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            global::NetMsg.IntegralConsigneeVirtual created = new global::NetMsg.IntegralConsigneeVirtual();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        intValue = reader.ReadInt32();
                        obj.game_type = intValue;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        global::NetMsg.IntegralConsigneeVirtual created = new global::NetMsg.IntegralConsigneeVirtual();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // A null from ReadString leaves the existing passport_account untouched rather
                    // than clearing it. An empty string is a non-null value and is stored.
                    text = reader.ReadString();
                    if (text != null)
                    {
                        obj.passport_account = text;
                    }
                }
            }
            else
            {
                if (obj == null)
                {
                    global::NetMsg.IntegralConsigneeVirtual created = new global::NetMsg.IntegralConsigneeVirtual();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Field 1 is read as a 64-bit varint, so id keeps the full long range, unlike the
                // int32 fields 3 to 5.
                longValue = reader.ReadInt64();
                obj.id = longValue;
            }
        }
        // Reached when the loop ended without creating anything, for a zero-length message with a
        // null obj. The result is a fresh, registered object, so this method never returns null.
        if (obj == null)
        {
            global::NetMsg.IntegralConsigneeVirtual created = new global::NetMsg.IntegralConsigneeVirtual();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes all four fields unconditionally, zeros included. Example: idItem 5, type 2, integral
    /// 100, remainCount 0 gives 08 05 10 02 18 64 20 00. Each tag byte is the field number times 8
    /// plus wire type 0.
    /// </summary>
    private static void Write(global::NetMsg.IntegralShopItem obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only the exact declared type is accepted. A subclass instance throws here, since only
        // IntegralShopItem's own four fields would be written.
        if (obj.GetType() != typeof(global::NetMsg.IntegralShopItem))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.IntegralShopItem), obj.GetType());
        }
        long idItem = obj.idItem;
        // The header must precede its value. WriteInt64 encodes idItem as a plain varint, so small
        // positive ids take one or two bytes and any negative id takes ten.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(idItem, writer);
        int type = obj.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        // WriteInt32 with the Variant wire type sign-extends negatives, so a negative type,
        // integral or remainCount also costs ten bytes on the wire.
        global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
        int integral = obj.integral;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(integral, writer);
        int remainCount = obj.remainCount;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(remainCount, writer);
        // Called after the known fields, so unknown fields kept by a previous Read follow fields 1
        // to 4 in the output.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Inverse of the Write above: 1 idItem, 2 type, 3 integral and 4 remainCount, with any other
    /// number kept as extension data. It uses the same merge and lazy-creation rules as the
    /// consignee reader at the top.
    /// </summary>
    private static global::NetMsg.IntegralShopItem Read(global::NetMsg.IntegralShopItem obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            long longValue;
            int intValue;
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (obj == null)
                            {
                                global::NetMsg.IntegralShopItem created = new global::NetMsg.IntegralShopItem();
                                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                        }
                        else
                        {
                            if (obj == null)
                            {
                                global::NetMsg.IntegralShopItem created = new global::NetMsg.IntegralShopItem();
                                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            intValue = reader.ReadInt32();
                            // A passed-in obj keeps its current remainCount if field 4 never
                            // arrives. That matters when merging a partial message into an
                            // existing item.
                            obj.remainCount = intValue;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            global::NetMsg.IntegralShopItem created = new global::NetMsg.IntegralShopItem();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        intValue = reader.ReadInt32();
                        obj.integral = intValue;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        global::NetMsg.IntegralShopItem created = new global::NetMsg.IntegralShopItem();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    intValue = reader.ReadInt32();
                    obj.type = intValue;
                }
            }
            else
            {
                if (obj == null)
                {
                    global::NetMsg.IntegralShopItem created = new global::NetMsg.IntegralShopItem();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // ReadInt64 pairs with the WriteInt64 in Write. Decoding field 1 as int32 would
                // cut ids above int.MaxValue.
                longValue = reader.ReadInt64();
                obj.idItem = longValue;
            }
        }
        // Same guarantee as the other readers: a zero-length message still returns a new,
        // registered object instead of null.
        if (obj == null)
        {
            global::NetMsg.IntegralShopItem created = new global::NetMsg.IntegralShopItem();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Unlike the shop item, the two strings are optional on the wire: a null LoginIp or ServerName
    /// writes nothing, while LoginTime and LoginDevice are always written. Example with LoginIp
    /// null, ServerName "ab", LoginTime 1 and LoginDevice 0: 12 02 61 62 18 01 20 00.
    /// </summary>
    private static void Write(global::NetMsg.LoginRecord obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::NetMsg.LoginRecord))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.LoginRecord), obj.GetType());
        }
        string loginIp = obj.LoginIp;
        // Only null is skipped. An empty string is still written, as the header 0A followed by a
        // zero length byte.
        if (loginIp != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(loginIp, writer);
        }
        string serverName = obj.ServerName;
        if (serverName != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(serverName, writer);
        }
        // LoginTime is unsigned, so WriteUInt32 encodes it without sign extension and any value,
        // including those above int.MaxValue, takes at most five bytes.
        uint loginTime = obj.LoginTime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(loginTime, writer);
        int loginDevice = obj.LoginDevice;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(loginDevice, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads 1 LoginIp, 2 ServerName, 3 LoginTime (uint32) and 4 LoginDevice. Because Write omits
    /// null strings, an absent field 1 or 2 leaves that property at whatever obj, or the new
    /// instance, already holds.
    /// </summary>
    private static global::NetMsg.LoginRecord Read(global::NetMsg.LoginRecord obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            string text;
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (obj == null)
                            {
                                global::NetMsg.LoginRecord created = new global::NetMsg.LoginRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData(obj);
                        }
                        else
                        {
                            if (obj == null)
                            {
                                global::NetMsg.LoginRecord created = new global::NetMsg.LoginRecord();
                                global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            // Assigned straight from the reader. Like the other scalar branches,
                            // the last occurrence of field 4 wins.
                            obj.LoginDevice = reader.ReadInt32();
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            global::NetMsg.LoginRecord created = new global::NetMsg.LoginRecord();
                            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // ReadUInt32 matches the WriteUInt32 in Write, so a five-byte varint above
                        // int.MaxValue comes back as the same unsigned value.
                        obj.LoginTime = reader.ReadUInt32();
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        global::NetMsg.LoginRecord created = new global::NetMsg.LoginRecord();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // A null read keeps the previous ServerName. The same rule holds for LoginIp
                    // in the field 1 branch below.
                    text = reader.ReadString();
                    if (text != null)
                    {
                        obj.ServerName = text;
                    }
                }
            }
            else
            {
                if (obj == null)
                {
                    global::NetMsg.LoginRecord created = new global::NetMsg.LoginRecord();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                text = reader.ReadString();
                if (text != null)
                {
                    obj.LoginIp = text;
                }
            }
        }
        if (obj == null)
        {
            global::NetMsg.LoginRecord created = new global::NetMsg.LoginRecord();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Wraps one IntegralConsigneeReal as field 1, length-delimited. With a null consigneddInfo the
    /// output holds only extension data, which may be zero bytes.
    /// </summary>
    private static void Write(global::NetMsg.MsgAddIntegralConsigneeRealC2S obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::NetMsg.MsgAddIntegralConsigneeRealC2S))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgAddIntegralConsigneeRealC2S), obj.GetType());
        }
        global::NetMsg.IntegralConsigneeReal consigneddInfo = obj.consigneddInfo;
        if (consigneddInfo != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // StartSubItem opens a length-prefixed nested message and returns a token that must go
            // to EndSubItem on the same writer. The nested Write therefore has to sit between the
            // two calls, with no other field of this message written in between.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(consigneddInfo, writer);
            // The static type of consigneddInfo selects the IntegralConsigneeReal overload of
            // Write.
            global::AOTDataConfig.Write(consigneddInfo, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Field 1 is the only known field. Any other number is kept as extension data, and the reader
    /// still returns a non-null request even for an empty stream.
    /// </summary>
    private static global::NetMsg.MsgAddIntegralConsigneeRealC2S Read(global::NetMsg.MsgAddIntegralConsigneeRealC2S obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (obj == null)
                {
                    global::NetMsg.MsgAddIntegralConsigneeRealC2S created = new global::NetMsg.MsgAddIntegralConsigneeRealC2S();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    global::NetMsg.MsgAddIntegralConsigneeRealC2S created = new global::NetMsg.MsgAddIntegralConsigneeRealC2S();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The current consigneddInfo, possibly null, is handed to the nested Read as the
                // object to fill, rather than always starting from a new instance.
                global::NetMsg.IntegralConsigneeReal consigneeReal = obj.consigneddInfo;
                // StartSubItem reads the length prefix and bounds the reader to it, so the nested
                // Read's header loop stops at the sub-message boundary instead of consuming the
                // outer fields. EndSubItem with the same token then returns to the outer message.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::NetMsg.IntegralConsigneeReal readInfo = global::AOTDataConfig.Read(consigneeReal, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                global::NetMsg.IntegralConsigneeReal info = readInfo;
                // Only a non-null result is assigned, so reading never clears consigneddInfo.
                if (info != null)
                {
                    obj.consigneddInfo = info;
                }
            }
        }
        if (obj == null)
        {
            global::NetMsg.MsgAddIntegralConsigneeRealC2S created = new global::NetMsg.MsgAddIntegralConsigneeRealC2S();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Field 1 carries rtCode and is always written. Field 2 carries the optional consignee, framed
    /// as in the request writer above.
    /// </summary>
    private static void Write(global::NetMsg.MsgAddIntegralConsigneeRealS2C obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::NetMsg.MsgAddIntegralConsigneeRealS2C))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgAddIntegralConsigneeRealS2C), obj.GetType());
        }
        global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode rtCode = obj.rtCode;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // Wire values come from these cases, not from the enum's numeric values. Reordering the
        // enum therefore keeps the protocol unchanged. A new member needs a case here and in each
        // matching Read, or writing it throws. For example, RT_EXIST goes out as 0x08 0x03.
        switch (rtCode)
        {
        case global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_SYSTEM_ERRO:
            global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
            break;
        case global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_OK:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            break;
        case global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_NOT_ENOUGH_INFO:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            break;
        case global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_EXIST:
            global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
            break;
        case global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_MAX:
            global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
            break;
        default:
            // Reached for any value outside the five named members, such as an integer cast to
            // returnCode. The writer raises an enum error and nothing is written for that value.
            global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, rtCode);
            break;
        }
        // Same null skip and sub-item framing as the C2S request, but as field 2 after the return
        // code.
        global::NetMsg.IntegralConsigneeReal consigneddInfo = obj.consigneddInfo;
        if (consigneddInfo != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(consigneddInfo, writer);
            global::AOTDataConfig.Write(consigneddInfo, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Field 1 is decoded through the fixed 0 to 4 table below, field 2 fills consigneddInfo as a
    /// nested message, and anything else goes to extension data.
    /// </summary>
    private static global::NetMsg.MsgAddIntegralConsigneeRealS2C Read(global::NetMsg.MsgAddIntegralConsigneeRealS2C obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (obj == null)
                    {
                        global::NetMsg.MsgAddIntegralConsigneeRealS2C created = new global::NetMsg.MsgAddIntegralConsigneeRealS2C();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        global::NetMsg.MsgAddIntegralConsigneeRealS2C created = new global::NetMsg.MsgAddIntegralConsigneeRealS2C();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    global::NetMsg.IntegralConsigneeReal consigneeReal = obj.consigneddInfo;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::NetMsg.IntegralConsigneeReal readInfo = global::AOTDataConfig.Read(consigneeReal, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    global::NetMsg.IntegralConsigneeReal info = readInfo;
                    if (info != null)
                    {
                        obj.consigneddInfo = info;
                    }
                }
            }
            else
            {
                if (obj == null)
                {
                    global::NetMsg.MsgAddIntegralConsigneeRealS2C created = new global::NetMsg.MsgAddIntegralConsigneeRealS2C();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Trace: 0 maps to RT_SYSTEM_ERRO, 3 fails the first three tests and maps to
                // RT_EXIST, and 5 or -1 reaches ThrowEnumException.
                int rawCode = reader.ReadInt32();
                global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode returnCode;
                if (rawCode != 0)
                {
                    if (rawCode != 1)
                    {
                        if (rawCode != 2)
                        {
                            if (rawCode != 3)
                            {
                                if (rawCode != 4)
                                {
                                    // ThrowEnumException reports the unmapped value. The
                                    // assignment that follows only keeps the local definitely
                                    // assigned on that path.
                                    reader.ThrowEnumException(typeof(global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode), rawCode);
                                    returnCode = global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_SYSTEM_ERRO;
                                }
                                else
                                {
                                    returnCode = global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_MAX;
                                }
                            }
                            else
                            {
                                returnCode = global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_EXIST;
                            }
                        }
                        else
                        {
                            returnCode = global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_NOT_ENOUGH_INFO;
                        }
                    }
                    else
                    {
                        returnCode = global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_OK;
                    }
                }
                else
                {
                    returnCode = global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_SYSTEM_ERRO;
                }
                global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode parsedCode = returnCode;
                // rtCode is set only when field 1 appears. A response without it keeps whatever
                // rtCode the passed-in or newly created object already had.
                obj.rtCode = parsedCode;
            }
        }
        if (obj == null)
        {
            global::NetMsg.MsgAddIntegralConsigneeRealS2C created = new global::NetMsg.MsgAddIntegralConsigneeRealS2C();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes a lone returnCode as field 1, using the same integer table as the response writer,
    /// and returns right after the value. Example: RT_OK becomes 08 01.
    /// </summary>
    private static void Write(global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
        case global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_SYSTEM_ERRO:
            global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
            return;
        case global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_OK:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            return;
        case global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_NOT_ENOUGH_INFO:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            return;
        case global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_EXIST:
            global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
            return;
        case global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_MAX:
            global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
            return;
        default:
            // Any value outside the five members throws here, as in the message writer's default
            // case.
            global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            return;
        }
    }

    /// <summary>
    /// Decodes one returnCode from a varint at the reader's current position. No field header is
    /// read, so the caller must already have consumed it. The result depends only on the wire
    /// value: 4 gives RT_MAX and anything outside 0 to 4 throws.
    /// </summary>
    private static global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode Read(global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode value, global::ProtoBuf.ProtoReader reader)
    {
        int rawValue = reader.ReadInt32();
        global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode result;
        if (rawValue != 0)
        {
            if (rawValue != 1)
            {
                if (rawValue != 2)
                {
                    if (rawValue != 3)
                    {
                        if (rawValue != 4)
                        {
                            reader.ThrowEnumException(typeof(global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode), rawValue);
                            result = global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_SYSTEM_ERRO;
                        }
                        else
                        {
                            result = global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_MAX;
                        }
                    }
                    else
                    {
                        result = global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_EXIST;
                    }
                }
                else
                {
                    result = global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_NOT_ENOUGH_INFO;
                }
            }
            else
            {
                result = global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_OK;
            }
        }
        else
        {
            result = global::NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode.RT_SYSTEM_ERRO;
        }
        return result;
    }

    /// <summary>
    /// Same shape as the Real request, but the nested object is an IntegralConsigneeVirtual. Its
    /// fields are id, passport_account, game_type, region_id and server_id, as decoded by the
    /// reader at the top.
    /// </summary>
    private static void Write(global::NetMsg.MsgAddIntegralConsigneeVirtualC2S obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::NetMsg.MsgAddIntegralConsigneeVirtualC2S))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgAddIntegralConsigneeVirtualC2S), obj.GetType());
        }
        global::NetMsg.IntegralConsigneeVirtual consigneddInfo = obj.consigneddInfo;
        if (consigneddInfo != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(consigneddInfo, writer);
            // Selects the IntegralConsigneeVirtual overload of Write, and its output is bounded by
            // the surrounding sub-item.
            global::AOTDataConfig.Write(consigneddInfo, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes field 1 with the IntegralConsigneeVirtual reader at the top. That reader creates the
    /// nested object when obj.consigneddInfo is null and never returns null.
    /// </summary>
    private static global::NetMsg.MsgAddIntegralConsigneeVirtualC2S Read(global::NetMsg.MsgAddIntegralConsigneeVirtualC2S obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (obj == null)
                {
                    global::NetMsg.MsgAddIntegralConsigneeVirtualC2S created = new global::NetMsg.MsgAddIntegralConsigneeVirtualC2S();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    global::NetMsg.MsgAddIntegralConsigneeVirtualC2S created = new global::NetMsg.MsgAddIntegralConsigneeVirtualC2S();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Passing the existing nested object means a second field 1 updates it field by
                // field. For example, a later copy carrying only server_id 7 keeps the id and
                // passport_account from the first copy and sets server_id to 7.
                global::NetMsg.IntegralConsigneeVirtual consigneeVirtual = obj.consigneddInfo;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::NetMsg.IntegralConsigneeVirtual readInfo = global::AOTDataConfig.Read(consigneeVirtual, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                global::NetMsg.IntegralConsigneeVirtual info = readInfo;
                // The Virtual reader never returns null, so this test always passes and
                // consigneddInfo is always set once field 1 is seen.
                if (info != null)
                {
                    obj.consigneddInfo = info;
                }
            }
        }
        if (obj == null)
        {
            global::NetMsg.MsgAddIntegralConsigneeVirtualC2S created = new global::NetMsg.MsgAddIntegralConsigneeVirtualC2S();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Same layout as the Real response: rtCode as field 1 through the 0 to 4 table, then the
    /// Virtual consignee as field 2 when present. Example: RT_NOT_ENOUGH_INFO with no consignee
    /// gives 08 02 followed only by any extension data.
    /// </summary>
    private static void Write(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C), obj.GetType());
        }
        global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode rtCode = obj.rtCode;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (rtCode)
        {
        case global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_SYSTEM_ERRO:
            global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
            break;
        case global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_OK:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            break;
        case global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_NOT_ENOUGH_INFO:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            break;
        case global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_EXIST:
            global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
            break;
        case global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_MAX:
            global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
            break;
        default:
            // Values outside the five named members throw, so an undefined code cannot be sent.
            global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, rtCode);
            break;
        }
        global::NetMsg.IntegralConsigneeVirtual consigneddInfo = obj.consigneddInfo;
        if (consigneddInfo != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(consigneddInfo, writer);
            global::AOTDataConfig.Write(consigneddInfo, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Mirrors the Real response reader. The two returnCode enums are distinct nested types, so
    /// each has its own table even though the wire numbers match.
    /// </summary>
    private static global::NetMsg.MsgAddIntegralConsigneeVirtualS2C Read(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (obj == null)
                    {
                        global::NetMsg.MsgAddIntegralConsigneeVirtualS2C created = new global::NetMsg.MsgAddIntegralConsigneeVirtualS2C();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        global::NetMsg.MsgAddIntegralConsigneeVirtualS2C created = new global::NetMsg.MsgAddIntegralConsigneeVirtualS2C();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    global::NetMsg.IntegralConsigneeVirtual consigneeVirtual = obj.consigneddInfo;
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::NetMsg.IntegralConsigneeVirtual readInfo = global::AOTDataConfig.Read(consigneeVirtual, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    global::NetMsg.IntegralConsigneeVirtual info = readInfo;
                    // As in the request reader, the nested reader never returns null, so this
                    // always assigns the decoded consignee.
                    if (info != null)
                    {
                        obj.consigneddInfo = info;
                    }
                }
            }
            else
            {
                if (obj == null)
                {
                    global::NetMsg.MsgAddIntegralConsigneeVirtualS2C created = new global::NetMsg.MsgAddIntegralConsigneeVirtualS2C();
                    global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Example: bytes 08 01 set rtCode to RT_OK, and 08 07 throws before rtCode is
                // touched, because 7 is not in the table.
                int rawCode = reader.ReadInt32();
                global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode returnCode;
                if (rawCode != 0)
                {
                    if (rawCode != 1)
                    {
                        if (rawCode != 2)
                        {
                            if (rawCode != 3)
                            {
                                if (rawCode != 4)
                                {
                                    reader.ThrowEnumException(typeof(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode), rawCode);
                                    returnCode = global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_SYSTEM_ERRO;
                                }
                                else
                                {
                                    returnCode = global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_MAX;
                                }
                            }
                            else
                            {
                                returnCode = global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_EXIST;
                            }
                        }
                        else
                        {
                            returnCode = global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_NOT_ENOUGH_INFO;
                        }
                    }
                    else
                    {
                        returnCode = global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_OK;
                    }
                }
                else
                {
                    returnCode = global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_SYSTEM_ERRO;
                }
                global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode parsedCode = returnCode;
                obj.rtCode = parsedCode;
            }
        }
        // An empty response stream still yields a new, registered object with rtCode left at its
        // initial value.
        if (obj == null)
        {
            global::NetMsg.MsgAddIntegralConsigneeVirtualS2C created = new global::NetMsg.MsgAddIntegralConsigneeVirtualS2C();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Standalone writer for this enum, with field 1 header and the same 0 to 4 mapping. Example:
    /// RT_MAX becomes 08 04.
    /// </summary>
    private static void Write(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode value, global::ProtoBuf.ProtoWriter writer)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
        case global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_SYSTEM_ERRO:
            global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
            return;
        case global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_OK:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            return;
        case global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_NOT_ENOUGH_INFO:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            return;
        case global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_EXIST:
            global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
            return;
        case global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_MAX:
            global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
            return;
        default:
            global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            return;
        }
    }

    /// <summary>
    /// Like the Real enum reader, it expects the reader to be positioned at the varint value, past
    /// the field header. It maps 0 to 4 onto the five members and throws for anything else.
    /// </summary>
    private static global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode Read(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode value, global::ProtoBuf.ProtoReader reader)
    {
        int rawValue = reader.ReadInt32();
        global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode result;
        if (rawValue != 0)
        {
            if (rawValue != 1)
            {
                if (rawValue != 2)
                {
                    if (rawValue != 3)
                    {
                        if (rawValue != 4)
                        {
                            reader.ThrowEnumException(typeof(global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode), rawValue);
                            result = global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_SYSTEM_ERRO;
                        }
                        else
                        {
                            result = global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_MAX;
                        }
                    }
                    else
                    {
                        result = global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_EXIST;
                    }
                }
                else
                {
                    result = global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_NOT_ENOUGH_INFO;
                }
            }
            else
            {
                result = global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_OK;
            }
        }
        else
        {
            result = global::NetMsg.MsgAddIntegralConsigneeVirtualS2C.returnCode.RT_SYSTEM_ERRO;
        }
        return result;
    }

    /// <summary>
    /// Sends one string, passport, as field 1. It is written only when it is neither null nor
    /// empty, so null and "" both produce no field 1 and a reader cannot tell them apart.
    /// </summary>
    private static void Write(global::NetMsg.MsgClearLogonLockC2S obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::NetMsg.MsgClearLogonLockC2S))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgClearLogonLockC2S), obj.GetType());
        }
        string passport = obj.passport;
        // Example: passport "ab" gives 0A 02 61 62, where 0A is field 1 with the length-delimited
        // wire type.
        if (passport != null && passport != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(passport, writer);
        }
        // Unknown fields kept from a previous read are appended after passport, or make up the
        // whole output when passport was skipped.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
