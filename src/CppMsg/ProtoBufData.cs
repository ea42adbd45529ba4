/*
 * Defines the message contracts that protobuf-net maps to and from the protocol buffer wire
 * format: string lists, int lists, key/value and key/bytes pairs, an action record with eighteen
 * numeric fields, two level-list records, and a record that nests both level lists next to a list
 * of raw byte arrays. Each property's ProtoMember number is the field number on the wire, and
 * peers match fields by that number. C# property names and their order in the source do not
 * identify fields on the wire. Every class implements IExtensible, so fields whose numbers are not
 * declared here are kept in a per-instance buffer instead of being dropped.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CppMsg
{
    /// <summary>
    /// Holds a single repeated string field, number 1. An instance with an empty list serializes to
    /// zero bytes, and zero bytes deserialize to an instance with an empty list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgStrInfo")]
    public class CppMsgStrInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts null and is filled only through GetExtensionObject. protobuf-net stores the raw
        /// bytes of unrecognised fields here so they can be written back out again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Readonly and created with the object, so the list is never null. protobuf-net adds
        /// decoded items to this existing list instead of replacing it, so deserializing into an
        /// instance that already holds strings appends after them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _infos = new global::System.Collections.Generic.List<string>();
        /// <summary>
        /// A repeated field is written as one length-delimited entry per string, each with its own
        /// field-1 tag. Two strings give two entries, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> infos
        {
            get { return _infos; }
        }

        /// <summary>
        /// Forwards to Extensible.GetExtensionObject with a reference to the backing field. When
        /// createIfMissing is true and the field is null, a new extension store is created and
        /// kept. When it is false, the current value is returned, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Carries one string key and one string value under fields 1 and 2. CppMsgKeyValuePairInfos
    /// nests it as a list element.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgKeyValuePair")]
    public class CppMsgKeyValuePair : global::ProtoBuf.IExtensible
    {
        private string _strKey;
        private string _strValue;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// IsRequired is true, so the key is written on every serialization even when it equals the
        /// default. The optional numeric fields elsewhere in this file are omitted in that case.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strKey
        {
            get { return _strKey; }
            set { _strKey = value; }
        }

        /// <summary>
        /// Field 2, also marked required, so it is written on every serialization just like the
        /// key. On the wire a string is length-delimited UTF-8 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strValue
        {
            get { return _strValue; }
            set { _strValue = value; }
        }
    
        /// <summary>
        /// Holds unknown fields for this pair, in the same way as in CppMsgStrInfo.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    
    /// <summary>
    /// Has the same field numbers as CppMsgKeyValuePair, but field 2 is a byte array instead of a
    /// string. Strings and bytes share the length-delimited wire type, so the same bytes decode
    /// under either class when the value bytes are valid UTF-8.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgKeyBytesPair")]
    public class CppMsgKeyBytesPair : global::ProtoBuf.IExtensible
    {
        private string _strKey;
        /// <summary>
        /// The setter stores the array reference it is given, so later changes the caller makes to
        /// that array appear in this object and in anything serialized afterwards.
        /// </summary>
        private byte[] _bytesValue;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"strKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strKey
        {
            get { return _strKey; }
            set { _strKey = value; }
        }

        /// <summary>
        /// Written as a length prefix followed by the raw bytes. For example, three bytes become
        /// the tag 0x12, the length 0x03 and then the three bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"bytesValue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] bytesValue
        {
            get { return _bytesValue; }
            set { _bytesValue = value; }
        }
    
        /// <summary>
        /// Same lazy extension store as the other contracts.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    
    /// <summary>
    /// Wraps a repeated list of CppMsgKeyValuePair under field 1. Each element is written as its
    /// own embedded message, so each pair's key and value are written inside it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgKeyValuePairInfos")]
    public class CppMsgKeyValuePairInfos : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Never null, and appended to on deserialization. Merging two encoded messages into one
        /// instance therefore concatenates their pair lists, and duplicate keys are not removed.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CppMsgKeyValuePair> _infos = new global::System.Collections.Generic.List<CppMsgKeyValuePair>();
        /// <summary>
        /// Each pair is length-prefixed by the byte size of its own encoding. For example, key "a"
        /// and value "b" encode as 0A 01 61 12 01 62, which is six bytes. The element is then
        /// written as 0A 06 followed by those bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<CppMsgKeyValuePair> infos
        {
            get { return _infos; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds a repeated signed integer field, number 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgIntInfo")]
    public class CppMsgIntInfo : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The list is created once and never replaced. Decoded integers are appended to it in wire
        /// order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _infos = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// No packing is requested, so each integer is written as its own tag and varint. 5 becomes
        /// 08 05. TwosComplement writes a negative int sign-extended to 64 bits, so -1 takes the
        /// tag byte plus ten varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> infos
        {
            get { return _infos; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// An action record made of eighteen optional scalar fields numbered 1 to 18. Sixteen of them
    /// are unsigned and two are signed.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgMsgAction")]
    public class CppMsgMsgAction : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each backing field starts at zero. A field missing from the input therefore stays at
        /// zero after deserialization.
        /// </summary>
        private uint _dwCRC;
        private uint _idNpc;
        private uint _idProtected;
        private uint _usStepSecs;
        private uint _usStrength;
        private uint _idUser;
        private uint _unPosX;
        private uint _unPosY;
        private uint _unDir;
        private uint _idTarget;
        private uint _dwData;
        /// <summary>
        /// Signed, unlike most neighbours, so negative values are allowed here.
        /// </summary>
        private int _iData;
        /// <summary>
        /// Declared as int, so any integer can be stored in it, not only 0 or 1.
        /// </summary>
        private int _bSucDone;
        private uint _usTargetPosX;
        private uint _usTargetPosY;
        private uint _usAction;
        private uint _usData2;
        private uint _dwTimeStamp;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// DefaultValue of zero with IsRequired false makes protobuf-net skip this field whenever
        /// it is zero. TwosComplement on a uint is a plain varint: 300 encodes as AC 02, and values
        /// near uint.MaxValue take five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"dwCRC", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwCRC
        {
            get { return _dwCRC; }
            set { _dwCRC = value; }
        }

        /// <summary>
        /// Same rule as above: zero is not written, and a missing field reads back as zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idNpc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idNpc
        {
            get { return _idNpc; }
            set { _idNpc = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"idProtected", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idProtected
        {
            get { return _idProtected; }
            set { _idProtected = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"usStepSecs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usStepSecs
        {
            get { return _usStepSecs; }
            set { _usStepSecs = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"usStrength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usStrength
        {
            get { return _usStrength; }
            set { _usStrength = value; }
        }

        /// <summary>
        /// Field 6 uses the same varint rule. A value below 128 costs one tag byte plus one value
        /// byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"idUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idUser
        {
            get { return _idUser; }
            set { _idUser = value; }
        }

        /// <summary>
        /// Fields 7 and 8 are independent optional values. Either can be omitted on its own when it
        /// is zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"unPosX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint unPosX
        {
            get { return _unPosX; }
            set { _unPosX = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"unPosY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint unPosY
        {
            get { return _unPosY; }
            set { _unPosY = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"unDir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint unDir
        {
            get { return _unDir; }
            set { _unDir = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"idTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idTarget
        {
            get { return _idTarget; }
            set { _idTarget = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"dwData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwData
        {
            get { return _dwData; }
            set { _dwData = value; }
        }

        /// <summary>
        /// Signed field with TwosComplement: a positive value is encoded like a uint, but any
        /// negative value costs ten bytes after the tag. Zero is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"iData", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iData
        {
            get { return _iData; }
            set { _iData = value; }
        }

        /// <summary>
        /// Stored as a plain int with default zero. A nonzero value such as 1 encodes as 68 01,
        /// where 0x68 is (13 &lt;&lt; 3) | 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"bSucDone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bSucDone
        {
            get { return _bSucDone; }
            set { _bSucDone = value; }
        }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"usTargetPosX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usTargetPosX
        {
            get { return _usTargetPosX; }
            set { _usTargetPosX = value; }
        }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"usTargetPosY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usTargetPosY
        {
            get { return _usTargetPosY; }
            set { _usTargetPosY = value; }
        }

        /// <summary>
        /// Field numbers above 15 need a two-byte tag. For 16 as a varint, (16 &lt;&lt; 3) | 0 =
        /// 128 encodes as 80 01, so a nonzero value here costs at least three bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"usAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usAction
        {
            get { return _usAction; }
            set { _usAction = value; }
        }

        /// <summary>
        /// Tag 17 is (17 &lt;&lt; 3) = 136, which encodes as 88 01 before the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"usData2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usData2
        {
            get { return _usData2; }
            set { _usData2 = value; }
        }

        /// <summary>
        /// Field 18, also with a two-byte tag. Only the wire number identifies it to a peer, so
        /// renumbering it breaks compatibility.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"dwTimeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwTimeStamp
        {
            get { return _dwTimeStamp; }
            set { _dwTimeStamp = value; }
        }

        /// <summary>
        /// Lazy extension store for this record, so fields numbered above 18 from a peer survive a
        /// round trip through this object.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// A flat record of twenty-five optional scalar fields numbered 1 to 25, mixing unsigned and
    /// signed values. It is used as the stuList member of CppMsgBattleLevAttrib.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgBattleLevList_t")]
    public class CppMsgBattleLevList_t : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All backing fields start at zero, which is also their declared default. A freshly built
        /// instance therefore serializes to zero bytes.
        /// </summary>
        private uint _btUserLevAdd;
        private uint _btUserGodLev;
        private uint _btUserGodLevAdd;
        private uint _btEquipQualityAdd;
        private uint _btEquipBestFit;
        private uint _btEquipBestFitAdd;
        private uint _btEquipLowestPlus;
        private uint _btEquipLowestPlusAdd;
        private uint _btEquipTotalSocket;
        private uint _btEquipTotalSocketAdd;
        private uint _btBattleGem;
        private uint _btBattleGemAdd;
        private uint _btAdvanceGem;
        private uint _btAdvanceGemAdd;
        private uint _btStarLevTrump;
        private uint _btStarLevTrumpAdd;
        private uint _btBattleLevTrump;
        private uint _btBattleLevTrumpAdd;
        /// <summary>
        /// The members declared as int can hold negative values. Each of them encodes as ten bytes
        /// after the tag when negative.
        /// </summary>
        private int _sKernelStarLev;
        private int _sBattleLevKernelAdd;
        private uint _btSacredTitleOffer;
        private int _nExtraAdd;
        private int _sTalent;
        private int _sOther;
        /// <summary>
        /// Declared last, and it matches wire number 25. Its position among the fields does not
        /// matter; only the number does.
        /// </summary>
        private uint _btUserLev;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Omitted when zero. A value of 7 encodes as 08 07.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"btUserLevAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btUserLevAdd
        {
            get { return _btUserLevAdd; }
            set { _btUserLevAdd = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"btUserGodLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btUserGodLev
        {
            get { return _btUserGodLev; }
            set { _btUserGodLev = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"btUserGodLevAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btUserGodLevAdd
        {
            get { return _btUserGodLevAdd; }
            set { _btUserGodLevAdd = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"btEquipQualityAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btEquipQualityAdd
        {
            get { return _btEquipQualityAdd; }
            set { _btEquipQualityAdd = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"btEquipBestFit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btEquipBestFit
        {
            get { return _btEquipBestFit; }
            set { _btEquipBestFit = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"btEquipBestFitAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btEquipBestFitAdd
        {
            get { return _btEquipBestFitAdd; }
            set { _btEquipBestFitAdd = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"btEquipLowestPlus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btEquipLowestPlus
        {
            get { return _btEquipLowestPlus; }
            set { _btEquipLowestPlus = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"btEquipLowestPlusAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btEquipLowestPlusAdd
        {
            get { return _btEquipLowestPlusAdd; }
            set { _btEquipLowestPlusAdd = value; }
        }

        /// <summary>
        /// Fields 9 and 10 follow the same optional, zero-omitted rule as every scalar in this
        /// record.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"btEquipTotalSocket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btEquipTotalSocket
        {
            get { return _btEquipTotalSocket; }
            set { _btEquipTotalSocket = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"btEquipTotalSocketAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btEquipTotalSocketAdd
        {
            get { return _btEquipTotalSocketAdd; }
            set { _btEquipTotalSocketAdd = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"btBattleGem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btBattleGem
        {
            get { return _btBattleGem; }
            set { _btBattleGem = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"btBattleGemAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btBattleGemAdd
        {
            get { return _btBattleGemAdd; }
            set { _btBattleGemAdd = value; }
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"btAdvanceGem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btAdvanceGem
        {
            get { return _btAdvanceGem; }
            set { _btAdvanceGem = value; }
        }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"btAdvanceGemAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btAdvanceGemAdd
        {
            get { return _btAdvanceGemAdd; }
            set { _btAdvanceGemAdd = value; }
        }

        /// <summary>
        /// Field 15 is the last number with a one-byte tag, 0x78 for a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"btStarLevTrump", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btStarLevTrump
        {
            get { return _btStarLevTrump; }
            set { _btStarLevTrump = value; }
        }

        /// <summary>
        /// From field 16 on, each tag takes two bytes. For this field the tag is 80 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"btStarLevTrumpAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btStarLevTrumpAdd
        {
            get { return _btStarLevTrumpAdd; }
            set { _btStarLevTrumpAdd = value; }
        }

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"btBattleLevTrump", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btBattleLevTrump
        {
            get { return _btBattleLevTrump; }
            set { _btBattleLevTrump = value; }
        }

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"btBattleLevTrumpAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btBattleLevTrumpAdd
        {
            get { return _btBattleLevTrumpAdd; }
            set { _btBattleLevTrumpAdd = value; }
        }

        /// <summary>
        /// Field 19 is signed, so a value such as -3 is sign-extended and costs ten bytes after its
        /// two-byte tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"sKernelStarLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sKernelStarLev
        {
            get { return _sKernelStarLev; }
            set { _sKernelStarLev = value; }
        }

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"sBattleLevKernelAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sBattleLevKernelAdd
        {
            get { return _sBattleLevKernelAdd; }
            set { _sBattleLevKernelAdd = value; }
        }

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"btSacredTitleOffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btSacredTitleOffer
        {
            get { return _btSacredTitleOffer; }
            set { _btSacredTitleOffer = value; }
        }

        /// <summary>
        /// Signed field 22, with default zero. A negative value is stored and sent as is, with no
        /// clamping.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"nExtraAdd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nExtraAdd
        {
            get { return _nExtraAdd; }
            set { _nExtraAdd = value; }
        }

        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"sTalent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sTalent
        {
            get { return _sTalent; }
            set { _sTalent = value; }
        }

        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"sOther", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sOther
        {
            get { return _sOther; }
            set { _sOther = value; }
        }

        /// <summary>
        /// Wire number 25 gives the two-byte tag C8 01. This field is read correctly wherever it
        /// appears in the encoded stream.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"btUserLev", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btUserLev
        {
            get { return _btUserLev; }
            set { _btUserLev = value; }
        }

        /// <summary>
        /// Keeps unknown fields, such as numbers above 25, so re-serializing an instance received
        /// from a newer peer does not drop them.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// A second flat record of thirteen optional scalar fields, used as the stuListEx member of
    /// CppMsgBattleLevAttrib. All of its field numbers are below 16, so every tag fits in one byte.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgBattleLevListEx_t")]
    public class CppMsgBattleLevListEx_t : global::ProtoBuf.IExtensible
    {
        private uint _btTotemOffer;
        private uint _btTotemEmoneyAddOffer;
        private uint _btNobilityRank;
        private uint _btNobilityOffer;
        private uint _btMgcXPOffer;
        /// <summary>
        /// Signed. A negative value is sign-extended on the wire, like the other int fields here.
        /// </summary>
        private int _nTemp;
        /// <summary>
        /// Declared as int, so the full signed range is stored and encoded. Negative values take
        /// ten bytes.
        /// </summary>
        private int _usMgcFieldOffer;
        private uint _btCastleOffer;
        private int _usSynOffer;
        private int _usSynWarChronosphereOffer;
        private int _sSynWarCrazyOffer;
        private uint _btSynAltarOffer;
        private uint _usSynRank;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Omitted when zero. A value of 2 encodes as 08 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"btTotemOffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btTotemOffer
        {
            get { return _btTotemOffer; }
            set { _btTotemOffer = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"btTotemEmoneyAddOffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btTotemEmoneyAddOffer
        {
            get { return _btTotemEmoneyAddOffer; }
            set { _btTotemEmoneyAddOffer = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"btNobilityRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btNobilityRank
        {
            get { return _btNobilityRank; }
            set { _btNobilityRank = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"btNobilityOffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btNobilityOffer
        {
            get { return _btNobilityOffer; }
            set { _btNobilityOffer = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"btMgcXPOffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btMgcXPOffer
        {
            get { return _btMgcXPOffer; }
            set { _btMgcXPOffer = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nTemp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nTemp
        {
            get { return _nTemp; }
            set { _nTemp = value; }
        }

        /// <summary>
        /// Field 7 has the one-byte tag 0x38. Zero is skipped, and any nonzero int is written with
        /// the TwosComplement varint rule.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"usMgcFieldOffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int usMgcFieldOffer
        {
            get { return _usMgcFieldOffer; }
            set { _usMgcFieldOffer = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"btCastleOffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btCastleOffer
        {
            get { return _btCastleOffer; }
            set { _btCastleOffer = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"usSynOffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int usSynOffer
        {
            get { return _usSynOffer; }
            set { _usSynOffer = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"usSynWarChronosphereOffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int usSynWarChronosphereOffer
        {
            get { return _usSynWarChronosphereOffer; }
            set { _usSynWarChronosphereOffer = value; }
        }

        /// <summary>
        /// Signed field 11. Negative values round-trip unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"sSynWarCrazyOffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sSynWarCrazyOffer
        {
            get { return _sSynWarCrazyOffer; }
            set { _sSynWarCrazyOffer = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"btSynAltarOffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btSynAltarOffer
        {
            get { return _btSynAltarOffer; }
            set { _btSynAltarOffer = value; }
        }

        /// <summary>
        /// The last declared field, number 13, with the one-byte tag 0x68 for a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"usSynRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usSynRank
        {
            get { return _usSynRank; }
            set { _usSynRank = value; }
        }

        /// <summary>
        /// Lazy extension store, the same as the other contracts.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Combines two unsigned scalars, the two level-list records as optional embedded messages, a
    /// repeated byte-array field and a trailing unsigned scalar. Fields are numbered 1 to 6.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CppMsgBattleLevAttrib")]
    public class CppMsgBattleLevAttrib : global::ProtoBuf.IExtensible
    {
        private uint _btProf;
        private uint _idUser;
        /// <summary>
        /// Null until assigned or until field 3 is read. Code that reads it must handle null when
        /// the sender left the field out.
        /// </summary>
        private CppMsgBattleLevList_t _stuList = null;
        /// <summary>
        /// Same null rule as stuList, but for field 4.
        /// </summary>
        private CppMsgBattleLevListEx_t _stuListEx = null;
        private uint _btAction;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"btProf", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btProf
        {
            get { return _btProf; }
            set { _btProf = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"idUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idUser
        {
            get { return _idUser; }
            set { _idUser = value; }
        }

        /// <summary>
        /// A null value is not written. If present, it is written as a length-prefixed embedded
        /// CppMsgBattleLevList_t. An assigned instance whose fields are all zero still writes the
        /// tag and a zero length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stuList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CppMsgBattleLevList_t stuList
        {
            get { return _stuList; }
            set { _stuList = value; }
        }

        /// <summary>
        /// Embedded CppMsgBattleLevListEx_t under field 4, following the same null and empty rules
        /// as stuList.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stuListEx", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CppMsgBattleLevListEx_t stuListEx
        {
            get { return _stuListEx; }
            set { _stuListEx = value; }
        }

        /// <summary>
        /// Declared here, between other members, but its place in the source has no effect on the
        /// wire. It is never null, and decoded arrays are appended to it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<byte[]> _infos = new global::System.Collections.Generic.List<byte[]>();
        /// <summary>
        /// Each byte array is one length-delimited entry under field 5, with no interpretation of
        /// its contents at this layer. Two arrays of 4 and 0 bytes write 2A 04 followed by the four
        /// bytes, and then 2A 00.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::System.Byte[]> infos
        {
            get { return _infos; }
        }

        /// <summary>
        /// Field 6 follows the repeated field 5. Like the other scalars, it is skipped when zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"btAction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint btAction
        {
            get { return _btAction; }
            set { _btAction = value; }
        }

        /// <summary>
        /// Stores unknown fields for this record. Unknown fields inside stuList or stuListEx are
        /// kept by those nested objects, not here.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
