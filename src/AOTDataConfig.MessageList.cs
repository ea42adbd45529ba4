/*
 * Serializes and deserializes several CppMsg message classes in protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader. The work is split into private static Write and Read
 * overloads of a TypeModel partial class, and the message parameter's type selects the overload.
 * Each Write checks that the object is exactly the expected class, emits only fields holding
 * non-default values, nests child messages as length-prefixed sub-items, and ends with any stored
 * unknown fields. Each Read loops over field headers until the reader reports the end, creates the
 * target on the first field, and keeps unrecognized fields as extension data so a later Write can
 * emit them again. Nested messages are handled by calling the matching overload between
 * StartSubItem and EndSubItem.
 */
using System;
using ProtoBuf.Meta;
public sealed partial class AOTDataConfig: TypeModel
{
    /// <summary>
    /// A caller may pass an existing instance to merge the decoded fields into, or null to have a
    /// new instance created only once input is actually seen.
    /// </summary>
    private static CppMsg.CppMsgKeyValuePairInfos Read(CppMsg.CppMsgKeyValuePairInfos obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields the next field number, and 0 once the current message or sub-item
        // is used up, which ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num)
            {
            case 1: 
                // The object is created and registered with the reader through NoteObject before
                // any field is stored, so every branch carries this same guard.
                if (obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgKeyValuePairInfos(), source);
                System.Collections.Generic.List<CppMsg.CppMsgKeyValuePair> list = obj.infos;
                if (list == null)
                    list = new System.Collections.Generic.List<CppMsg.CppMsgKeyValuePair>();
                // Saved so the loop below keeps taking consecutive entries with this field number
                // without going back through the switch.
                int fieldNumber= source.FieldNumber;
                do
                {
                    // Each entry is a length-prefixed sub-message; the token from StartSubItem has
                    // to go to EndSubItem so the reader returns to the outer message at the end of
                    // that length.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // The null cast picks the CppMsgKeyValuePair overload of Read, and null makes
                    // that overload create a fresh item for each entry.
                    CppMsg.CppMsgKeyValuePair item = Read((CppMsg.CppMsgKeyValuePair)null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                } while(source.TryReadFieldHeader(fieldNumber));
                // continue returns to the while condition, which reads the header that
                // TryReadFieldHeader left unread.
                continue;
            default: 
                if (obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgKeyValuePairInfos(), source);
                // Unknown field numbers are kept as extension data on obj instead of being
                // dropped, so the matching Write can append them again; break then falls back to
                // the while loop.
                source.AppendExtensionData(obj);
                break;
            }
        // Reached with obj still null when the input has no fields at all, such as an empty
        // sub-message, so the method never returns null.
        if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject(obj = new CppMsg.CppMsgKeyValuePairInfos(), source);
        return obj;
    }

    /// <summary>
    /// Field order in this method (1, 2, then extension data) fixes the byte order of the output.
    /// </summary>
    private static void Write(global::CppMsg.CppMsgKickOff obj, global::ProtoBuf.ProtoWriter dest)
    {
        Type expected;
        long idTarget;
        // A derived instance is rejected because only this class's own fields are written;
        // ThrowUnexpectedSubtype throws on any mismatch.
        if ((expected = obj.GetType()) != typeof(CppMsg.CppMsgKickOff))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgKickOff), expected);
        // Zero is the default and is left out, so a timestamp of 0 and an absent field read back
        // the same; when present the header byte is 0x08 (field 1 times 8 plus wire type 0).
        if((idTarget = obj.timestamp) != 0L)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(idTarget, dest);
        }
        string devicename;
        // Both null and the empty string are left out; a value such as "ab" is written as header
        // 0x12, length 2, then its two UTF-8 bytes.
        if((devicename = obj.devicename) != null)
        if(devicename != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(devicename, dest);
        }
        // Emits any unknown fields kept on obj from an earlier Read, after all known ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static global::CppMsg.CppMsgKickOff Read(global::CppMsg.CppMsgKickOff obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
            case 1: 
                if(obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgKickOff(), source);
                    // ReadInt64 decodes the varint written by WriteInt64, so the whole 64-bit
                    // range survives a round trip.
                    long idTarget = source.ReadInt64();
                obj.timestamp = idTarget;
                continue;
            case 2: 
                if(obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgKickOff(), source);
                string devicename;
                // Only a non-null result replaces devicename; a zero-length string on the wire
                // sets it to "".
                if((devicename = source.ReadString()) != null)
                    obj.devicename = devicename;
                continue;
            default: 
                if(obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgKickOff(), source);
                source.AppendExtensionData(obj);
                break;
            }
        if(obj == null)
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgKickOff(), source);
        return obj;
    }

    private static void Write(global::CppMsg.CppMsgLoadScene obj, global::ProtoBuf.ProtoWriter dest)
    {
        Type expected;
        int nSceneId;
        if ((expected = obj.GetType()) != typeof(CppMsg.CppMsgLoadScene))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgLoadScene), expected);
        // nSceneId goes out as an Int32 varint, so 0 is skipped and a negative id is sign-extended
        // to ten bytes under protobuf's int32 rule.
        if((nSceneId = obj.nSceneId) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(nSceneId, dest);
        }
        bool bWithoutUi;
        // A bool is written only when true, as header 0x10 followed by the varint 1; false is the
        // default and leaves field 2 out.
        if(bWithoutUi= obj.bWithoutUi)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(bWithoutUi, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static global::CppMsg.CppMsgLoadScene Read(global::CppMsg.CppMsgLoadScene obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // Absent fields 1 and 2 leave nSceneId and bWithoutUi at the object's defaults, which
        // matches Write leaving out 0 and false.
        while((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgLoadScene(), source);
            int nSceneId = source.ReadInt32();
            obj.nSceneId = nSceneId;
            continue;
                case 2: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgLoadScene(), source);
            bool bWithoutUi = source.ReadBoolean();
            obj.bWithoutUi = bWithoutUi;
            continue;
                default: 
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgLoadScene(), source);
            source.AppendExtensionData(obj);
            break;
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgLoadScene(), source);
        return obj;
    }

    private static void Write(global::CppMsg.CppMsgMessageList obj, global::ProtoBuf.ProtoWriter writer)
    {
                Type type;
                int usIndex;
                if((type = obj.GetType()) != typeof(CppMsg.CppMsgMessageList)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgMessageList), type);
                // usIndex, usAmount and nPageNo are all Int32 varints numbered 1, 2 and 4, with
                // field 3 between them carrying the message list.
                if((usIndex = obj.usIndex) != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(usIndex, writer);
                }
                int usAmount;
                if((usAmount = obj.usAmount) != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(usAmount, writer);
                }
                System.Collections.Generic. List < global::CppMsg.CppMsgMessageList_Message_t > tMessages;
                // A null list writes nothing, and so does an empty one, since the loop then runs
                // zero times; either case reads back as no field 3.
                if((tMessages = obj.tMessages) != null)
                {
                    System.Collections.Generic. List < global::CppMsg.CppMsgMessageList_Message_t > list = tMessages;
                    int i = 0;
                    // Each element gets its own field 3 header, so the repeated field is unpacked;
                    // a list of three messages writes three headers, each the byte 0x1A (3 times 8
                    // plus wire type 2).
                    for(int len = list.Count; i < len; i ++)
                    {
                        CppMsg.CppMsgMessageList_Message_t oTemp;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                        // StartSubItem reserves the length prefix for this element, the nested
                        // Write fills the body, and EndSubItem settles the length, so these three
                        // calls must stay in this order.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(oTemp = list[i], writer);
                        Write(oTemp, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
                int nPageNo;
                if((nPageNo = obj.nPageNo) != 0)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(nPageNo, writer);
                }
                // Extension data goes last, after nPageNo, for the same reason as in the other
                // Write methods.
                global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    private static global::CppMsg.CppMsgMessageList Read(global::CppMsg.CppMsgMessageList obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
              
                case 1: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMessageList(), source);
            int usIndex = source.ReadInt32();
            obj.usIndex = usIndex;
            continue;
                case 2: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMessageList(), source);
            int usAmount = source.ReadInt32();
            obj.usAmount = usAmount;
            continue;
                case 3: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMessageList(), source);
            System.Collections.Generic. List < global::CppMsg.CppMsgMessageList_Message_t > tMessages = obj.tMessages;
            if(tMessages == null) tMessages = new System.Collections.Generic. List < global::CppMsg.CppMsgMessageList_Message_t >();
                    // Consecutive field 3 entries are taken in one run; a field 3 that shows up
                    // again after field 4 starts a second run through this case.
                    int fieldNumber= source.FieldNumber;
                    do {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Selects the CppMsgMessageList_Message_t overload; passing null makes it
                        // create a new element for every entry.
                        global::CppMsg.CppMsgMessageList_Message_t message = Read((global::CppMsg.CppMsgMessageList_Message_t)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        tMessages.Add(message);
                    } while(source.TryReadFieldHeader(fieldNumber));
            continue;
                case 4: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMessageList(), source);
            int nPageNo = source.ReadInt32();
            obj.nPageNo = nPageNo;
            continue;
                default: 
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMessageList(), source);
            source.AppendExtensionData(obj);
            break;
            }
            // An empty message still yields a CppMsgMessageList instead of null.
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMessageList(), source);
        return obj;
    }
    
     private static void Write(global::CppMsg.CppMsgMessageList_Message_t obj, global::ProtoBuf.ProtoWriter dest)
    {
        Type expected;
        int nIndex;
        if((expected = obj.GetType()) != typeof(global::CppMsg.CppMsgMessageList_Message_t)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgMessageList_Message_t), expected);
        if((nIndex = obj.nIndex) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(nIndex, dest);
        }
        uint idUser;
        // idUser and idMessage are uint values written with WriteUInt32, so values above
        // int.MaxValue stay positive varints of at most five bytes.
        if((idUser = obj.idUser) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idUser, dest);
        }
        byte[] szName;
        // Byte arrays are skipped only when null; an empty array is still written as header 0x1A
        // and length 0, unlike the empty-string rule for devicename.
        if((szName = obj.szName) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteBytes(szName, dest);
        }
        int nAddition;
        if((nAddition = obj.nAddition) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(nAddition, dest);
        }
        byte[] szWords;
        // szWords follows the same null-only rule as szName, under field 5 with header byte 0x2A.
        if((szWords = obj.szWords) != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteBytes(szWords, dest);
        }
        uint idMessage;
        if((idMessage = obj.idMessage) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idMessage, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static global::CppMsg.CppMsgMessageList_Message_t Read(global::CppMsg.CppMsgMessageList_Message_t obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // When called for a list element, this loop stops at the end of that element's sub-item,
        // because ReadFieldHeader returns 0 at the limit set by the caller's StartSubItem.
        while((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMessageList_Message_t(), source);
            int nIndex = source.ReadInt32();
            obj.nIndex = nIndex;
            continue;
                case 2: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMessageList_Message_t(), source);
            uint idUser = source.ReadUInt32();
            obj.idUser = idUser;
            continue;
                case 3: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMessageList_Message_t(), source);
            byte[] szName;
            // AppendBytes receives the current szName, so a second field 3 in the same message
            // builds on the bytes already stored rather than starting from an empty array.
            if((szName = global::ProtoBuf.ProtoReader.AppendBytes(obj.szName, source)) != null) obj.szName = szName;
            continue;
                case 4: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMessageList_Message_t(), source);
            int nAddition = source.ReadInt32();
            obj.nAddition = nAddition;
            continue;
                case 5: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMessageList_Message_t(), source);
            byte[] szWords;
            // Same handling as szName, for field 5.
            if((szWords = global::ProtoBuf.ProtoReader.AppendBytes(obj.szWords, source)) != null) obj.szWords = szWords;
            continue;
                case 6: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMessageList_Message_t(), source);
            uint idMessage = source.ReadUInt32();
            obj.idMessage = idMessage;
            continue;
                default: 
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMessageList_Message_t(), source);
            source.AppendExtensionData(obj);
            break;
            }
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMessageList_Message_t(), source);
        return obj;
    }
    
    private static void Write(global::CppMsg.CppMsgMsgAction obj, global::ProtoBuf.ProtoWriter dest)
    {
        Type expected;
        uint dwCRC;
        if((expected = obj.GetType()) != typeof(global::CppMsg.CppMsgMsgAction))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::CppMsg.CppMsgMsgAction), expected);
        // All 18 fields follow one pattern: the value is read from obj, skipped when 0, and
        // otherwise written as a varint under field numbers 1 through 18 in the order shown.
        if((dwCRC = obj.dwCRC) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(dwCRC, dest);
        }
        uint idNpc;
        if((idNpc = obj.idNpc) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idNpc, dest);
        }
        uint idProtected;
        if((idProtected = obj.idProtected) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idProtected, dest);
        }
        uint usStepSecs;
        if((usStepSecs = obj.usStepSecs) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usStepSecs, dest);
        }
        uint usStrength;
        if((usStrength = obj.usStrength) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usStrength, dest);
        }
        uint idUser;
        if((idUser = obj.idUser) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idUser, dest);
        }
        uint unPosX;
        if((unPosX = obj.unPosX) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(unPosX, dest);
        }
        uint unPosY;
        if((unPosY = obj.unPosY) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(unPosY, dest);
        }
        uint unDir;
        if((unDir = obj.unDir) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(unDir, dest);
        }
        uint idTarget;
        if((idTarget = obj.idTarget) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idTarget, dest);
        }
        uint dwData;
        if((dwData = obj.dwData) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(dwData, dest);
        }
        int iData;
        // iData and bSucDone are the only int fields here and use WriteInt32; a value of -1 takes
        // ten bytes on the wire, while each uint field takes at most five.
        if((iData = obj.iData) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(iData, dest);
        }
        int bSucDone;
        if((bSucDone = obj.bSucDone) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(bSucDone, dest);
        }
        uint usTargetPosX;
        if((usTargetPosX = obj.usTargetPosX) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usTargetPosX, dest);
        }
        uint usTargetPosY;
        if((usTargetPosY = obj.usTargetPosY) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usTargetPosY, dest);
        }
        uint usAction;
        // Field numbers from 16 upward need a two-byte header: field 16 as a varint gives 16 times
        // 8 = 128, encoded as 0x80 0x01.
        if((usAction = obj.usAction) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usAction, dest);
        }
        uint usData2;
        if((usData2 = obj.usData2) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usData2, dest);
        }
        uint dwTimeStamp;
        if((dwTimeStamp = obj.dwTimeStamp) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(dwTimeStamp, dest);
        }
        // Unknown fields from an earlier Read follow field 18.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    private static global::CppMsg.CppMsgMsgAction Read(global::CppMsg.CppMsgMsgAction obj, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // Fields may arrive in any order; each case stores one value, and a field that appears
        // twice keeps the last value read.
        while((num = source.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            uint dwCRC = source.ReadUInt32();
            obj.dwCRC = dwCRC;
            continue;
                case 2: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            uint idNpc = source.ReadUInt32();
            obj.idNpc = idNpc;
            continue;
                case 3: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            uint idProtected = source.ReadUInt32();
            obj.idProtected = idProtected;
            continue;
                case 4: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            uint usStepSecs = source.ReadUInt32();
            obj.usStepSecs = usStepSecs;
            continue;
                case 5: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            uint usStrength = source.ReadUInt32();
            obj.usStrength = usStrength;
            continue;
                case 6: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            uint idUser = source.ReadUInt32();
            obj.idUser = idUser;
            continue;
                case 7: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            uint unPosX = source.ReadUInt32();
            obj.unPosX = unPosX;
            continue;
                case 8: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            uint unPosY = source.ReadUInt32();
            obj.unPosY = unPosY;
            continue;
                case 9: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            uint unDir = source.ReadUInt32();
            obj.unDir = unDir;
            continue;
                case 10: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            uint idTarget = source.ReadUInt32();
            obj.idTarget = idTarget;
            continue;
                case 11: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            uint dwData = source.ReadUInt32();
            obj.dwData = dwData;
            continue;
                case 12: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            int iData = source.ReadInt32();
            obj.iData = iData;
            continue;
                case 13: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            // ReadInt32 matches the WriteInt32 used for this field in Write, so negative values
            // read back unchanged.
            int bSucDone = source.ReadInt32();
            obj.bSucDone = bSucDone;
            continue;
                case 14: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            uint usTargetPosX = source.ReadUInt32();
            obj.usTargetPosX = usTargetPosX;
            continue;
                case 15: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            uint usTargetPosY = source.ReadUInt32();
            obj.usTargetPosY = usTargetPosY;
            continue;
                case 16: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            uint usAction = source.ReadUInt32();
            obj.usAction = usAction;
            continue;
                case 17: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            uint usData2 = source.ReadUInt32();
            obj.usData2 = usData2;
            continue;
                case 18: 
    if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            uint dwTimeStamp = source.ReadUInt32();
            obj.dwTimeStamp = dwTimeStamp;
            continue;
                default: 
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
            source.AppendExtensionData(obj);
            break;
            }
            // Returns a new CppMsgMsgAction with default values when the input held no fields.
            if(obj == null) global::ProtoBuf.ProtoReader.NoteObject(obj = new global::CppMsg.CppMsgMsgAction(), source);
        return obj;
    }
    
    private static void Write(global::CppMsg.CppMsgName obj, global::ProtoBuf.ProtoWriter writer)
    {
        Type type;
        uint dwData;
        // Rejects subclasses of CppMsgName in the same way as the other Write methods.
        if((type = obj.GetType()) != typeof(CppMsg.CppMsgName)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(CppMsg.CppMsgName), type);
        if((dwData = obj.dwData) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(dwData, writer);
        }
        uint usPosX;
        if((usPosX = obj.usPosX) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usPosX, writer);
        }
        uint usPosY;
        if((usPosY = obj.usPosY) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usPosY, writer);
        }
        uint usType;
        if((usType = obj.usType) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(usType, writer);
        }
        System.Collections.Generic. List<byte[]> szBufs;
        // Repeated bytes under field 5: each array gets its own header and length prefix in list
        // order, so a two-entry list writes two field 5 entries.
        if((szBufs = obj.szBufs) != null)
        {
            System.Collections.Generic. List<byte[]> list = szBufs;
            int i = 0;

            for(int len = list.Count; i < len; i ++)
            {
                byte[] oTemp;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteBytes(oTemp = list[i], writer);
            }
        }
        uint idTarget;
        // idTarget comes after the list as field 6, so the output holds fields 1 to 4, then every
        // szBufs entry, then field 6 and the extension data.
        if((idTarget = obj.idTarget) != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(idTarget, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
