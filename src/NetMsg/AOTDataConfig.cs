/*
 * Hard-coded protobuf-net serialization for a set of NetMsg message types. Each Write overload
 * walks one message's members in field-number order and emits a header and value for each one;
 * some members skip null, empty or zero values and some are always written. Each Read overload
 * loops over incoming field headers and dispatches by field number into the matching member.
 * Nested and repeated members are handled by calling the Write or Read overload for the member's
 * static type inside a StartSubItem/EndSubItem pair, so the overloads call one another. Enums are
 * mapped through explicit number tables in both directions, and fields the reader does not
 * recognise are kept as extension data and written back at the end of Write.
 */
using System;
using System.Collections.Generic;
using Extensible = ProtoBuf.Extensible;
using pb = global::ProtoBuf;

#pragma warning disable CS1591, CS0612, CS3021
public sealed partial class AOTDataConfig : global::ProtoBuf.Meta.TypeModel
{


        /// <summary>
        /// Serializes a MsgPassportExamS2C field by field in ascending field-number order. Every
        /// member is optional on the wire: strings are left out when null or empty, and integers
        /// when zero. An object with every member at its default therefore produces no bytes apart
        /// from any extension data.
        /// </summary>
        private static void Write(global::NetMsg.MsgPassportExamS2C obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted, because this method writes only the members
            // declared on MsgPassportExamS2C itself.
            if (obj.GetType() != typeof(global::NetMsg.MsgPassportExamS2C)) ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgPassportExamS2C), obj.GetType());

            // The nested returnValue is written only when present. When it is null, field 1 is
            // missing and the reader leaves returnValue as it was.
            if (obj.returnValue != null)
            {
                // Nested messages use the length-delimited wire type. For field 1 the header byte
                // is (1 << 3) | 2 = 0x0A, followed by the length of the nested message and then
                // its bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens the length-delimited block, and its token must be handed to
                // the EndSubItem call below to close it. Every StartSubItem needs exactly one
                // matching EndSubItem on the same writer.
                global::ProtoBuf.SubItemToken token_returnValue = global::ProtoBuf.ProtoWriter.StartSubItem(obj.returnValue, writer);
                // Overload resolution on the static type of returnValue picks the writer for that
                // nested type, so this MsgPassportExamS2C overload is not re-entered here.
                AOTDataConfig.Write(obj.returnValue, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token_returnValue, writer);
            }

            // Null and the empty string are both skipped, so the reader cannot tell them apart:
            // either way field 2 is absent and passport keeps its prior value. When present, the
            // header is (2 << 3) | 2 = 0x12, followed by the UTF-8 byte length and the bytes.
            if((obj.passport != null) && (obj.passport != ""))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.passport, writer);
            }
            // Zero is the protobuf default for int32 and is not sent. Example: logonLock = 300
            // produces header (3 << 3) | 0 = 0x18, then the varint 0xAC 0x02. Here 300 & 0x7F =
            // 0x2C gets the continuation bit to make 0xAC, and 300 >> 7 = 2 follows.
            if(obj.logonLock != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(obj.logonLock, writer);
            }
            // Fields 4 to 9 follow the same rule: each is written only when non-zero, as a varint
            // with header (n << 3) | 0.
            if(obj.idCardStatus != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(obj.idCardStatus, writer);
            }
            if(obj.secKey != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                // With the Variant wire type, WriteInt32 sign-extends a negative value to 64 bits.
                // Any negative number here therefore costs ten bytes after the header, while
                // values 0 to 127 cost one.
                global::ProtoBuf.ProtoWriter.WriteInt32(obj.secKey, writer);
            }
            if(obj.secQuestion != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(obj.secQuestion, writer);
            }
            if(obj.pwdLevel != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(obj.pwdLevel, writer);
            }
            if(obj.vip != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(obj.vip, writer);
            }
            if(obj.accountLevel != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(obj.accountLevel, writer);
            }
            // The header still fits in one byte for field 10: (10 << 3) | 2 = 82 = 0x52.
            if((obj.secPhone != null) && (obj.secPhone != ""))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.secPhone, writer);
            }
            // secEmail follows the same null-or-empty skip, with field 11 header (11 << 3) | 2 =
            // 0x5A.
            if((obj.secEmail != null) && (obj.secEmail != ""))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.secEmail, writer);
            }
            // Unknown fields captured on the object by an earlier Read are emitted after the known
            // ones. A message passed through Read and then Write keeps fields that this type does
            // not declare.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Deserializes a MsgPassportExamS2C, merging into obj when one is passed in. A field
        /// present in the data overwrites the member, and a field absent from the data leaves it
        /// unchanged. When obj is null, an instance is created on the first field read, or at the
        /// end if the data holds no fields, so the result is never null.
        /// </summary>
        private static global::NetMsg.MsgPassportExamS2C Read(global::NetMsg.MsgPassportExamS2C obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            // ReadFieldHeader returns 0 when the current message or sub-message has no more bytes,
            // which ends the loop. Fields may arrive in any order, and a repeated number simply
            // overwrites the earlier value for the string and int members.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        // Each case creates the instance on demand, so the object exists before
                        // any member is assigned, whichever field comes first.
                        if (obj == null) { 
                              global::NetMsg.MsgPassportExamS2C z_returnValue = new global::NetMsg.MsgPassportExamS2C();
                              // NoteObject registers the new instance with the reader right after
                              // creation, before any of its members are read.
                              global::ProtoBuf.ProtoReader.NoteObject(z_returnValue, reader);
                              obj = z_returnValue;
                        }
                        // This limits the reader to the length-delimited nested block. EndSubItem
                        // then returns to the outer message, so the loop resumes at the next field
                        // of MsgPassportExamS2C.
                        global::ProtoBuf.SubItemToken token_returnValue = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The existing returnValue is handed to the nested reader as its starting
                        // object.
                        global::NetMsg.ErrorMsg prop_returnValue = Read(obj.returnValue, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token_returnValue, reader);
                        // The assignment is skipped when the nested read yields null, leaving any
                        // earlier returnValue in place.
                        if (prop_returnValue != null) obj.returnValue = prop_returnValue;
                        continue;
                    case 2:
                        if (obj == null) { 
                              global::NetMsg.MsgPassportExamS2C z_passport = new global::NetMsg.MsgPassportExamS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z_passport, reader);
                              obj = z_passport;
                        }
                        string prop_passport = default(string);
                        // Strings are read as length-prefixed UTF-8. An explicitly sent empty
                        // string is assigned, although the writer above never sends one for
                        // passport.
                        prop_passport = reader.ReadString();
                        if (prop_passport != null) obj.passport = prop_passport;
                        continue;
                    case 3:
                        if (obj == null) { 
                              global::NetMsg.MsgPassportExamS2C z_logonLock = new global::NetMsg.MsgPassportExamS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z_logonLock, reader);
                              obj = z_logonLock;
                        }
                        int prop_logonLock = default(int);
                        // Integers are assigned without a guard, so an explicit 0 on the wire does
                        // reset the member, even though the writer only sends non-zero values.
                        prop_logonLock = reader.ReadInt32();
                        obj.logonLock = prop_logonLock;
                        continue;
                    case 4:
                        if (obj == null) { 
                              global::NetMsg.MsgPassportExamS2C z_idCardStatus = new global::NetMsg.MsgPassportExamS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z_idCardStatus, reader);
                              obj = z_idCardStatus;
                        }
                        int prop_idCardStatus = default(int);
                        prop_idCardStatus = reader.ReadInt32();
                        obj.idCardStatus = prop_idCardStatus;
                        continue;
                    case 5:
                        if (obj == null) { 
                              global::NetMsg.MsgPassportExamS2C z_secKey = new global::NetMsg.MsgPassportExamS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z_secKey, reader);
                              obj = z_secKey;
                        }
                        int prop_secKey = default(int);
                        prop_secKey = reader.ReadInt32();
                        obj.secKey = prop_secKey;
                        continue;
                    case 6:
                        if (obj == null) { 
                              global::NetMsg.MsgPassportExamS2C z_secQuestion = new global::NetMsg.MsgPassportExamS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z_secQuestion, reader);
                              obj = z_secQuestion;
                        }
                        int prop_secQuestion = default(int);
                        prop_secQuestion = reader.ReadInt32();
                        obj.secQuestion = prop_secQuestion;
                        continue;
                    case 7:
                        if (obj == null) { 
                              global::NetMsg.MsgPassportExamS2C z_pwdLevel = new global::NetMsg.MsgPassportExamS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z_pwdLevel, reader);
                              obj = z_pwdLevel;
                        }
                        int prop_pwdLevel = default(int);
                        prop_pwdLevel = reader.ReadInt32();
                        obj.pwdLevel = prop_pwdLevel;
                        continue;
                    case 8:
                        if (obj == null) { 
                              global::NetMsg.MsgPassportExamS2C z_vip = new global::NetMsg.MsgPassportExamS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z_vip, reader);
                              obj = z_vip;
                        }
                        int prop_vip = default(int);
                        prop_vip = reader.ReadInt32();
                        obj.vip = prop_vip;
                        continue;
                    case 9:
                        if (obj == null) { 
                              global::NetMsg.MsgPassportExamS2C z_accountLevel = new global::NetMsg.MsgPassportExamS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z_accountLevel, reader);
                              obj = z_accountLevel;
                        }
                        int prop_accountLevel = default(int);
                        prop_accountLevel = reader.ReadInt32();
                        obj.accountLevel = prop_accountLevel;
                        continue;
                    case 10:
                        if (obj == null) { 
                              global::NetMsg.MsgPassportExamS2C z_secPhone = new global::NetMsg.MsgPassportExamS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z_secPhone, reader);
                              obj = z_secPhone;
                        }
                        string prop_secPhone = default(string);
                        prop_secPhone = reader.ReadString();
                        if (prop_secPhone != null) obj.secPhone = prop_secPhone;
                        continue;
                    case 11:
                        if (obj == null) { 
                              global::NetMsg.MsgPassportExamS2C z_secEmail = new global::NetMsg.MsgPassportExamS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z_secEmail, reader);
                              obj = z_secEmail;
                        }
                        string prop_secEmail = default(string);
                        prop_secEmail = reader.ReadString();
                        if (prop_secEmail != null) obj.secEmail = prop_secEmail;
                        continue;
                    // Any field number not listed, such as 12 or higher, is not an error. Its raw
                    // bytes are stored on the object as extension data and written back by the
                    // matching Write overload.
                    default:
                        if (obj == null) { 
                              global::NetMsg.MsgPassportExamS2C z = new global::NetMsg.MsgPassportExamS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                              obj = z;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                }
            // This is reached when the data had no fields at all, for example a zero-length
            // sub-message. The caller still gets a new instance with every member at its default.
            if (obj == null) { 
                  global::NetMsg.MsgPassportExamS2C z = new global::NetMsg.MsgPassportExamS2C();
                  global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                  obj = z;
            }
            return obj;
        }

        /// <summary>
        /// Encodes an ErrCode as a single field 1 varint with header (1 &lt;&lt; 3) | 0 = 0x08.
        /// NOT_BIND becomes the two bytes 0x08 0x0B and INVALID becomes 0x08 0x0C.
        /// </summary>
        private static void Write(global::NetMsg.MsgPassportExamS2C.ErrCode value, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch(value)
            {
                case global::NetMsg.MsgPassportExamS2C.ErrCode.NOT_BIND:
                    // The wire numbers for this enum start at 11, not 0. NOT_BIND goes out as 11
                    // and INVALID as 12, written as literals rather than cast from the enum, and
                    // the read side must map the same pair back.
                    global::ProtoBuf.ProtoWriter.WriteInt32(11, writer);
                    break;
                case global::NetMsg.MsgPassportExamS2C.ErrCode.INVALID:
                    global::ProtoBuf.ProtoWriter.WriteInt32(12, writer);
                    break;
                default:
                    // ThrowEnumException throws for any value outside the two named members, such
                    // as an integer cast to ErrCode. By then the header written above is already
                    // in the output.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }

        /// <summary>
        /// Decodes one varint and maps it back through the same table as the writer. Unlike the
        /// message readers it reads no field header itself, so the reader must already be
        /// positioned at the value.
        /// </summary>
        private static global::NetMsg.MsgPassportExamS2C.ErrCode Read(global::NetMsg.MsgPassportExamS2C.ErrCode value, global::ProtoBuf.ProtoReader reader)
        {
            int num = reader.ReadInt32();
            switch(num)
            {
                case 11:
                    return global::NetMsg.MsgPassportExamS2C.ErrCode.NOT_BIND;
                case 12:
                    return global::NetMsg.MsgPassportExamS2C.ErrCode.INVALID;
            }
            // Values 0 to 10, 13 and above, and negatives all reach this throw. The return after
            // it exists only because the method must return a value on every path.
            reader.ThrowEnumException(typeof(global::NetMsg.MsgPassportExamS2C.ErrCode), num);
            return default(global::NetMsg.MsgPassportExamS2C.ErrCode);
        }

        /// <summary>
        /// Writes a repeated message field. Each element of consigneddInfo becomes its own field 1
        /// entry, in list order, rather than one combined block.
        /// </summary>
        private static void Write(global::NetMsg.MsgQueryIntegralConsigneeReal obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::NetMsg.MsgQueryIntegralConsigneeReal)) ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryIntegralConsigneeReal), obj.GetType());

            // A null list and an empty list produce the same output, no field 1 at all, so the
            // reader cannot distinguish them.
            if(obj.consigneddInfo != null)
            {
                global::System.Collections.Generic.List<global::NetMsg.IntegralConsigneeReal> consigneddInfoList = obj.consigneddInfo;
                foreach(global::NetMsg.IntegralConsigneeReal consigneddInfoItem in consigneddInfoList)
                {
                    // The header is repeated for every element. Example: a two-item list writes
                    // 0x0A, a length and item one's bytes, then 0x0A, a length and item two's
                    // bytes.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_consigneddInfo = global::ProtoBuf.ProtoWriter.StartSubItem(consigneddInfoItem, writer);
                    // Overload resolution on the element's static type picks the
                    // IntegralConsigneeReal writer.
                    AOTDataConfig.Write(consigneddInfoItem, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_consigneddInfo, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads the repeated consigneddInfo field, adding one element per field 1 entry in arrival
        /// order.
        /// </summary>
        private static global::NetMsg.MsgQueryIntegralConsigneeReal Read(global::NetMsg.MsgQueryIntegralConsigneeReal obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryIntegralConsigneeReal z_consigneddInfo = new global::NetMsg.MsgQueryIntegralConsigneeReal();
                              global::ProtoBuf.ProtoReader.NoteObject(z_consigneddInfo, reader);
                              obj = z_consigneddInfo;
                        }
                        // The list already on obj is used as the starting point when there is one,
                        // so reading into an existing object adds to its elements rather than
                        // replacing them.
                        global::System.Collections.Generic.List<global::NetMsg.IntegralConsigneeReal> prop_consigneddInfo = obj.consigneddInfo;
                        if(prop_consigneddInfo == null)
                        {
                            prop_consigneddInfo = new global::System.Collections.Generic.List<global::NetMsg.IntegralConsigneeReal>();
                        }
                        // The field number is captured so the loop below can keep reading
                        // consecutive entries that carry the same number.
                        int num = reader.FieldNumber;
                        // The do-while reads the first element unconditionally, because its header
                        // has already been consumed. TryReadFieldHeader then consumes the next
                        // header only if it is field 1 again, leaving any other header for the
                        // outer loop. Field 1 entries separated by another field are therefore
                        // handled in separate passes of the outer switch.
                        do
                        {global::ProtoBuf.SubItemToken token_consigneddInfo = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each element is read starting from null, so every entry yields a new
                            // IntegralConsigneeReal instance.
                            global::NetMsg.IntegralConsigneeReal newConsigneddInfoItem = Read((global::NetMsg.IntegralConsigneeReal)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token_consigneddInfo, reader);
                            // Elements are appended in wire order, and duplicates are kept.
                            prop_consigneddInfo.Add(newConsigneddInfoItem);
                        }
                        while (reader.TryReadFieldHeader(num));
                        continue;
                    // Unknown fields go to extension data here as well.
                    default:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryIntegralConsigneeReal z = new global::NetMsg.MsgQueryIntegralConsigneeReal();
                              global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                              obj = z;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                }
            if (obj == null) { 
                  global::NetMsg.MsgQueryIntegralConsigneeReal z = new global::NetMsg.MsgQueryIntegralConsigneeReal();
                  global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                  obj = z;
            }
            return obj;
        }

        /// <summary>
        /// Same layout as the IntegralConsigneeReal list writer above, with
        /// IntegralConsigneeVirtual elements under field 1.
        /// </summary>
        private static void Write(global::NetMsg.MsgQueryIntegralConsigneeVirtual obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::NetMsg.MsgQueryIntegralConsigneeVirtual)) ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryIntegralConsigneeVirtual), obj.GetType());

            if(obj.consigneddInfo != null)
            {
                global::System.Collections.Generic.List<global::NetMsg.IntegralConsigneeVirtual> consigneddInfoList = obj.consigneddInfo;
                foreach(global::NetMsg.IntegralConsigneeVirtual consigneddInfoItem in consigneddInfoList)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_consigneddInfo = global::ProtoBuf.ProtoWriter.StartSubItem(consigneddInfoItem, writer);
                    AOTDataConfig.Write(consigneddInfoItem, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_consigneddInfo, writer);
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Mirrors the IntegralConsigneeReal reader; the two differ only in element type.
        /// </summary>
        private static global::NetMsg.MsgQueryIntegralConsigneeVirtual Read(global::NetMsg.MsgQueryIntegralConsigneeVirtual obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryIntegralConsigneeVirtual z_consigneddInfo = new global::NetMsg.MsgQueryIntegralConsigneeVirtual();
                              global::ProtoBuf.ProtoReader.NoteObject(z_consigneddInfo, reader);
                              obj = z_consigneddInfo;
                        }
                        global::System.Collections.Generic.List<global::NetMsg.IntegralConsigneeVirtual> prop_consigneddInfo = obj.consigneddInfo;
                        if(prop_consigneddInfo == null)
                        {
                            prop_consigneddInfo = new global::System.Collections.Generic.List<global::NetMsg.IntegralConsigneeVirtual>();
                        }
                        int num = reader.FieldNumber;
                        do
                        {global::ProtoBuf.SubItemToken token_consigneddInfo = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each entry again yields a new element instance rather than merging
                            // into an existing one.
                            global::NetMsg.IntegralConsigneeVirtual newConsigneddInfoItem = Read((global::NetMsg.IntegralConsigneeVirtual)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token_consigneddInfo, reader);
                            prop_consigneddInfo.Add(newConsigneddInfoItem);
                        }
                        while (reader.TryReadFieldHeader(num));
                        continue;
                    default:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryIntegralConsigneeVirtual z = new global::NetMsg.MsgQueryIntegralConsigneeVirtual();
                              global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                              obj = z;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                }
            if (obj == null) { 
                  global::NetMsg.MsgQueryIntegralConsigneeVirtual z = new global::NetMsg.MsgQueryIntegralConsigneeVirtual();
                  global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                  obj = z;
            }
            return obj;
        }

        /// <summary>
        /// Both paging fields are written unconditionally, zeros included. Example: pageIndex = 0
        /// and countPerPage = 20 give 0x08 0x00 0x10 0x14.
        /// </summary>
        private static void Write(global::NetMsg.MsgQueryIntegralShopItemC2S obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::NetMsg.MsgQueryIntegralShopItemC2S)) ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryIntegralShopItemC2S), obj.GetType());

            // The bare braces only scope the write and carry no condition, so field 1 is always
            // present.
            int pageIndex = obj.pageIndex;
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(pageIndex, writer);
            }
            int countPerPage = obj.countPerPage;
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(countPerPage, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads the two paging integers. An absent field leaves its member unchanged, which for a
        /// newly created object is 0.
        /// </summary>
        private static global::NetMsg.MsgQueryIntegralShopItemC2S Read(global::NetMsg.MsgQueryIntegralShopItemC2S obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryIntegralShopItemC2S z_pageIndex = new global::NetMsg.MsgQueryIntegralShopItemC2S();
                              global::ProtoBuf.ProtoReader.NoteObject(z_pageIndex, reader);
                              obj = z_pageIndex;
                        }
                        int prop_pageIndex = default(int);
                        prop_pageIndex = reader.ReadInt32();
                        obj.pageIndex = prop_pageIndex;
                        continue;
                    case 2:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryIntegralShopItemC2S z_countPerPage = new global::NetMsg.MsgQueryIntegralShopItemC2S();
                              global::ProtoBuf.ProtoReader.NoteObject(z_countPerPage, reader);
                              obj = z_countPerPage;
                        }
                        int prop_countPerPage = default(int);
                        prop_countPerPage = reader.ReadInt32();
                        obj.countPerPage = prop_countPerPage;
                        continue;
                    default:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryIntegralShopItemC2S z = new global::NetMsg.MsgQueryIntegralShopItemC2S();
                              global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                              obj = z;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                }
            if (obj == null) { 
                  global::NetMsg.MsgQueryIntegralShopItemC2S z = new global::NetMsg.MsgQueryIntegralShopItemC2S();
                  global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                  obj = z;
            }
            return obj;
        }

        /// <summary>
        /// pageIndex and totalPage are always written, zeros included, while items is repeated
        /// field 2 with one entry per element. On the wire the order is field 1, any number of
        /// field 2 entries, then field 3.
        /// </summary>
        private static void Write(global::NetMsg.MsgQueryIntegralShopItemS2C obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::NetMsg.MsgQueryIntegralShopItemS2C)) ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryIntegralShopItemS2C), obj.GetType());

            int pageIndex = obj.pageIndex;
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(pageIndex, writer);
            }
            if(obj.items != null)
            {
                global::System.Collections.Generic.List<global::NetMsg.IntegralShopItem> itemsList = obj.items;
                foreach(global::NetMsg.IntegralShopItem itemsItem in itemsList)
                {
                    // Each item carries its own header (2 << 3) | 2 = 0x12 and its own length
                    // prefix.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token_items = global::ProtoBuf.ProtoWriter.StartSubItem(itemsItem, writer);
                    AOTDataConfig.Write(itemsItem, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token_items, writer);
                }
            }
            // totalPage goes out last, after every item; the reader below does not depend on this
            // order.
            int totalPage = obj.totalPage;
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(totalPage, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads the paged item list. Field 2 entries are added to the item list, and fields 1 and
        /// 3 overwrite the paging members.
        /// </summary>
        private static global::NetMsg.MsgQueryIntegralShopItemS2C Read(global::NetMsg.MsgQueryIntegralShopItemS2C obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch(fieldNumber) {
                    case 1:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryIntegralShopItemS2C z_pageIndex = new global::NetMsg.MsgQueryIntegralShopItemS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z_pageIndex, reader);
                              obj = z_pageIndex;
                        }
                        int prop_pageIndex = default(int);
                        prop_pageIndex = reader.ReadInt32();
                        obj.pageIndex = prop_pageIndex;
                        continue;
                    case 2:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryIntegralShopItemS2C z_items = new global::NetMsg.MsgQueryIntegralShopItemS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z_items, reader);
                              obj = z_items;
                        }
                        // An existing list on obj is the starting point, so reading into an object
                        // that already holds items adds to them.
                        global::System.Collections.Generic.List<global::NetMsg.IntegralShopItem> prop_items = obj.items;
                        if(prop_items == null)
                        {
                            prop_items = new global::System.Collections.Generic.List<global::NetMsg.IntegralShopItem>();
                        }
                        // Consecutive field 2 entries are read in one pass of the do-while, each
                        // inside its own sub-item, until the next header is not field 2.
                        int num = reader.FieldNumber;
                        do
                        {global::ProtoBuf.SubItemToken token_items = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A new IntegralShopItem is read for each entry.
                            global::NetMsg.IntegralShopItem newItemsItem = Read((global::NetMsg.IntegralShopItem)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token_items, reader);
                            prop_items.Add(newItemsItem);
                        }
                        while (reader.TryReadFieldHeader(num));
                        continue;
                    case 3:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryIntegralShopItemS2C z_totalPage = new global::NetMsg.MsgQueryIntegralShopItemS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z_totalPage, reader);
                              obj = z_totalPage;
                        }
                        int prop_totalPage = default(int);
                        prop_totalPage = reader.ReadInt32();
                        obj.totalPage = prop_totalPage;
                        continue;
                    default:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryIntegralShopItemS2C z = new global::NetMsg.MsgQueryIntegralShopItemS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                              obj = z;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                }
            if (obj == null) { 
                  global::NetMsg.MsgQueryIntegralShopItemS2C z = new global::NetMsg.MsgQueryIntegralShopItemS2C();
                  global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                  obj = z;
            }
            return obj;
        }

        /// <summary>
        /// The only check is for null, so an empty passportName is still sent as field 1 with
        /// length 0, the two bytes 0x0A 0x00. The MsgPassportExamS2C writer drops empty strings
        /// instead.
        /// </summary>
        private static void Write(global::NetMsg.MsgQueryLockStatusC2S obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::NetMsg.MsgQueryLockStatusC2S)) ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryLockStatusC2S), obj.GetType());

            if(obj.passportName != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.passportName, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads the single passportName string. Unknown fields go to extension data, and data with
        /// no fields gives a new object with passportName at its default.
        /// </summary>
        private static global::NetMsg.MsgQueryLockStatusC2S Read(global::NetMsg.MsgQueryLockStatusC2S obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryLockStatusC2S z_passportName = new global::NetMsg.MsgQueryLockStatusC2S();
                              global::ProtoBuf.ProtoReader.NoteObject(z_passportName, reader);
                              obj = z_passportName;
                        }
                        string prop_passportName = default(string);
                        prop_passportName = reader.ReadString();
                        if (prop_passportName != null) obj.passportName = prop_passportName;
                        continue;
                    default:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryLockStatusC2S z = new global::NetMsg.MsgQueryLockStatusC2S();
                              global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                              obj = z;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                }
            if (obj == null) { 
                  global::NetMsg.MsgQueryLockStatusC2S z = new global::NetMsg.MsgQueryLockStatusC2S();
                  global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                  obj = z;
            }
            return obj;
        }

        /// <summary>
        /// Writes the lock status reply: passportName when it is not null, the status through an
        /// explicit number table, and the two integers only when non-zero.
        /// </summary>
        private static void Write(global::NetMsg.MsgQueryLockStatusS2C obj, global::ProtoBuf.ProtoWriter writer)
        {
            if (obj.GetType() != typeof(global::NetMsg.MsgQueryLockStatusS2C)) ThrowUnexpectedSubtype(typeof(global::NetMsg.MsgQueryLockStatusS2C), obj.GetType());

            // As in the request, an empty name is still written.
            if(obj.passportName != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.passportName, writer);
            }
            global::NetMsg.MsgQueryLockStatusS2C.LockStatus status = obj.status;
            // A status of Unlock is never written, because protobuf treats a missing field as its
            // default. On the read side an absent field 2 leaves the status at whatever the object
            // already held, which for a fresh object is the enum's default.
            if(status != global::NetMsg.MsgQueryLockStatusS2C.LockStatus.Unlock)
            {
                // The status uses the varint wire type with header (2 << 3) | 0 = 0x10. Example:
                // LockedWithSafeCode goes out as 0x10 0x02.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                switch(status)
                {
                    // This branch never runs from the check above, since Unlock is filtered out
                    // first. It keeps the mapping table complete and identical to the standalone
                    // enum writer below, so the two can be compared line by line.
                    case global::NetMsg.MsgQueryLockStatusS2C.LockStatus.Unlock:
                        global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                        break;
                    case global::NetMsg.MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode:
                        global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                        break;
                    case global::NetMsg.MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode:
                        global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                        break;
                    case global::NetMsg.MsgQueryLockStatusS2C.LockStatus.PassportNoExist:
                        global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                        break;
                    // A value outside the four named members makes ThrowEnumException throw, by
                    // which time the field 2 header is already in the output.
                    default:
                        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, status);
                        break;
                }
            }
            // RemainTime is field 3 and is omitted when zero.
            int RemainTime = obj.RemainTime;
            if(RemainTime != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(RemainTime, writer);
            }
            // logonLock, field 4, follows the same zero-skip rule with header 0x20.
            int logonLock = obj.logonLock;
            if(logonLock != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(logonLock, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }

        /// <summary>
        /// Reads the lock status reply, mapping the raw status number through the same four-entry
        /// table the writer uses.
        /// </summary>
        private static global::NetMsg.MsgQueryLockStatusS2C Read(global::NetMsg.MsgQueryLockStatusS2C obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryLockStatusS2C z_passportName = new global::NetMsg.MsgQueryLockStatusS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z_passportName, reader);
                              obj = z_passportName;
                        }
                        string prop_passportName = default(string);
                        prop_passportName = reader.ReadString();
                        if (prop_passportName != null) obj.passportName = prop_passportName;
                        continue;
                    case 2:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryLockStatusS2C z_status = new global::NetMsg.MsgQueryLockStatusS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z_status, reader);
                              obj = z_status;
                        }
                        // The status starts as Unlock so that, if the throwing call above ever
                        // returns, the field is assigned a defined value rather than a stale one.
                        global::NetMsg.MsgQueryLockStatusS2C.LockStatus prop_status = global::NetMsg.MsgQueryLockStatusS2C.LockStatus.Unlock;
                        // The status arrives as a plain int32 varint and is not cast to the enum,
                        // so only 0 to 3 map to a member.
                        int value_status = reader.ReadInt32();
                        switch (value_status)
                        {
                            case 0:
                                prop_status = global::NetMsg.MsgQueryLockStatusS2C.LockStatus.Unlock;
                                break;
                            case 1:
                                prop_status = global::NetMsg.MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode;
                                break;
                            case 2:
                                prop_status = global::NetMsg.MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode;
                                break;
                            case 3:
                                prop_status = global::NetMsg.MsgQueryLockStatusS2C.LockStatus.PassportNoExist;
                                break;
                            // Any number outside 0 to 3, for example 4 or -1, reaches
                            // ThrowEnumException.
                            default:
                                reader.ThrowEnumException(typeof(global::NetMsg.MsgQueryLockStatusS2C.LockStatus), value_status);
                                break;
                        }
                        // This is reached after the number is mapped. An explicit 0 sets the
                        // status to Unlock even on an existing object.
                        obj.status = prop_status;
                        continue;
                    // RemainTime and logonLock are assigned unguarded, so an explicit 0 overwrites
                    // an earlier value.
                    case 3:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryLockStatusS2C z_RemainTime = new global::NetMsg.MsgQueryLockStatusS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z_RemainTime, reader);
                              obj = z_RemainTime;
                        }
                        int prop_RemainTime = default(int);
                        prop_RemainTime = reader.ReadInt32();
                        obj.RemainTime = prop_RemainTime;
                        continue;
                    case 4:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryLockStatusS2C z_logonLock = new global::NetMsg.MsgQueryLockStatusS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z_logonLock, reader);
                              obj = z_logonLock;
                        }
                        int prop_logonLock = default(int);
                        prop_logonLock = reader.ReadInt32();
                        obj.logonLock = prop_logonLock;
                        continue;
                    default:
                        if (obj == null) { 
                              global::NetMsg.MsgQueryLockStatusS2C z = new global::NetMsg.MsgQueryLockStatusS2C();
                              global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                              obj = z;
                        }
                        reader.AppendExtensionData(obj);
                        continue;
                }
            if (obj == null) { 
                  global::NetMsg.MsgQueryLockStatusS2C z = new global::NetMsg.MsgQueryLockStatusS2C();
                  global::ProtoBuf.ProtoReader.NoteObject(z, reader);
                  obj = z;
            }
            return obj;
        }

        /// <summary>
        /// This standalone writer always emits field 1, even for Unlock, because it encodes the enum
        /// as a value on its own rather than as an optional member of a message. Its number table
        /// must stay the same as the one inside the message writer.
        /// </summary>
        private static void Write(global::NetMsg.MsgQueryLockStatusS2C.LockStatus value, global::ProtoBuf.ProtoWriter writer)
        {
            // The header is (1 << 3) | 0 = 0x08, so Unlock is written as 0x08 0x00 and
            // PassportNoExist as 0x08 0x03.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch(value)
            {
                case global::NetMsg.MsgQueryLockStatusS2C.LockStatus.Unlock:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::NetMsg.MsgQueryLockStatusS2C.LockStatus.LockedWithoutSafeCode:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::NetMsg.MsgQueryLockStatusS2C.LockStatus.LockedWithSafeCode:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::NetMsg.MsgQueryLockStatusS2C.LockStatus.PassportNoExist:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                // Unnamed values throw here after the header has already been written, as in the
                // other enum writers.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
}
#pragma warning restore CS1591, CS0612, CS3021
