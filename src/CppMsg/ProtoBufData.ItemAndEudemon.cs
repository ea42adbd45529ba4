/*
 * Defines protobuf-net message contracts that carry item, player, friend-query and eudemon data
 * between this program and a peer using the same field numbers. Each class is a plain property
 * bag: the numbered ProtoMember tags, not the property names or declaration order, decide what
 * goes on the wire. Scalar members default to zero (or null), and read-only lists start empty and
 * are filled in place during deserialization. Every class also implements IExtensible, so fields
 * with tags it does not declare are kept and written back instead of being dropped.
 * CppMsgEudemonAttrib nests CppMsgST_EudemonAttribInfo messages in a repeated field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using global::ProtoBuf;
namespace CppMsg
{
  /// <summary>
  /// Three optional varint fields, tags 1 to 3, each omitted from the output while it is zero.
  /// </summary>
  [Serializable, ProtoContract(Name=@"CppMsgQueryBuiFriend")]
  public class CppMsgQueryBuiFriend : IExtensible
  {
    private uint _usAction;
    /// <summary>
    /// DefaultValue of zero together with IsRequired=false makes protobuf-net skip the field when
    /// it holds 0, and a reader missing the field gets 0 back, so zero and absent look the same.
    /// TwosComplement on a uint is a plain varint: 300 is written as key 0x08 followed by bytes
    /// 0xAC 0x02.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"usAction", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint usAction
    {
      get { return _usAction; }
      set { _usAction = value; }
    }
    private uint _idTarget;
    
    [DefaultValue(new uint())]
    [ProtoMember(2, IsRequired = false, Name=@"idTarget", DataFormat = DataFormat.TwosComplement)]
    public uint idTarget
    {
      get { return _idTarget; }
      set { _idTarget = value; }
    }
    private uint _idSubUser;
    [DefaultValue(new uint())]
    [ProtoMember(3, IsRequired = false, Name=@"idSubUser", DataFormat = DataFormat.TwosComplement)]
    public uint idSubUser
    {
      get { return _idSubUser; }
      set { _idSubUser = value; }
    }
    /// <summary>
    /// Backing store for fields this contract does not declare; it stays null until protobuf-net
    /// asks for it with createIfMissing true.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Lets protobuf-net reach the store for unknown fields, creating it on first need, so a
    /// message read and re-sent keeps tags added by a newer peer.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Four varint fields and one length-delimited byte array, all optional.
  /// </summary>
  [Serializable, ProtoContract(Name=@"CppMsgResumePlayer")]
  public class CppMsgResumePlayer : IExtensible
  {
    private uint _idAccount;
    [ProtoMember(1, IsRequired = false, Name=@"idAccount", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint idAccount
    {
      get { return _idAccount; }
      set { _idAccount = value; }
    }
    private uint _usLevel;
    [ProtoMember(2, IsRequired = false, Name=@"usLevel", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint usLevel
    {
      get { return _usLevel; }
      set { _usLevel = value; }
    }
    private uint _usProfession;
    [DefaultValue(new uint())]
    [ProtoMember(3, IsRequired = false, Name=@"usProfession", DataFormat = DataFormat.TwosComplement)]
    public uint usProfession
    {
      get { return _usProfession; }
      set { _usProfession = value; }
    }
    private uint _ucCanRegisterDragonride;
    [DefaultValue(new uint())]
    [ProtoMember(4, IsRequired = false, Name=@"ucCanRegisterDragonride", DataFormat = DataFormat.TwosComplement)]
    public uint ucCanRegisterDragonride
    {
      get { return _ucCanRegisterDragonride; }
      set { _ucCanRegisterDragonride = value; }
    }
    private byte[] _szName;
    /// <summary>
    /// Raw bytes with no text encoding applied; a null array is not written and reads back as null,
    /// while an empty array is written as a zero-length field.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(5, IsRequired = false, Name=@"szName", DataFormat = DataFormat.Default)]
    public byte[] szName
    {
      get { return _szName; }
      set { _szName = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Thirty optional uint fields on tags 1 to 30 plus a repeated bytes field on tag 31. Tags 1 to
  /// 15 fit in a one-byte key, while tags 16 and above need two bytes.
  /// </summary>
  [Serializable, ProtoContract(Name=@"CppMsgItemInfo")]
  public class CppMsgItemInfo : IExtensible
  {
    private uint _idOwner;
    [DefaultValue(new uint())]
    [ProtoMember(1, IsRequired = false, Name=@"idOwner", DataFormat = DataFormat.TwosComplement)]
    public uint idOwner
    {
      get { return _idOwner; }
      set { _idOwner = value; }
    }
    private uint _id;
    [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _dwType;
    [ProtoMember(3, IsRequired = false, Name=@"dwType", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint dwType
    {
      get { return _dwType; }
      set { _dwType = value; }
    }
    private uint _usAmount;
    [DefaultValue(new uint())]
    [ProtoMember(4, IsRequired = false, Name=@"usAmount", DataFormat = DataFormat.TwosComplement)]
    public uint usAmount
    {
      get { return _usAmount; }
      set { _usAmount = value; }
    }
    private uint _usAmountLimit;
    [DefaultValue(new uint())]
    [ProtoMember(5, IsRequired = false, Name=@"usAmountLimit", DataFormat = DataFormat.TwosComplement)]
    public uint usAmountLimit
    {
      get { return _usAmountLimit; }
      set { _usAmountLimit = value; }
    }
    private uint _ucAction;
    [ProtoMember(6, IsRequired = false, Name=@"ucAction", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint ucAction
    {
      get { return _ucAction; }
      set { _ucAction = value; }
    }
    private uint _ucStatus;
    [DefaultValue(new uint())]
    [ProtoMember(7, IsRequired = false, Name=@"ucStatus", DataFormat = DataFormat.TwosComplement)]
    public uint ucStatus
    {
      get { return _ucStatus; }
      set { _ucStatus = value; }
    }
    private uint _ucPosition;
    [DefaultValue(new uint())]
    [ProtoMember(8, IsRequired = false, Name=@"ucPosition", DataFormat = DataFormat.TwosComplement)]
    public uint ucPosition
    {
      get { return _ucPosition; }
      set { _ucPosition = value; }
    }
    private uint _ucGem1;
    [DefaultValue(new uint())]
    [ProtoMember(9, IsRequired = false, Name=@"ucGem1", DataFormat = DataFormat.TwosComplement)]
    public uint ucGem1
    {
      get { return _ucGem1; }
      set { _ucGem1 = value; }
    }
    private uint _ucGem2;
    [DefaultValue(new uint())]
    [ProtoMember(10, IsRequired = false, Name=@"ucGem2", DataFormat = DataFormat.TwosComplement)]
    public uint ucGem2
    {
      get { return _ucGem2; }
      set { _ucGem2 = value; }
    }
    private uint _ucMagic1;
    [DefaultValue(new uint())]
    [ProtoMember(11, IsRequired = false, Name=@"ucMagic1", DataFormat = DataFormat.TwosComplement)]
    public uint ucMagic1
    {
      get { return _ucMagic1; }
      set { _ucMagic1 = value; }
    }
    private uint _ucMagic2;
    [DefaultValue(new uint())]
    [ProtoMember(12, IsRequired = false, Name=@"ucMagic2", DataFormat = DataFormat.TwosComplement)]
    public uint ucMagic2
    {
      get { return _ucMagic2; }
      set { _ucMagic2 = value; }
    }
    private uint _ucMagic3;
    [ProtoMember(13, IsRequired = false, Name=@"ucMagic3", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint ucMagic3
    {
      get { return _ucMagic3; }
      set { _ucMagic3 = value; }
    }
    private uint _nData;
    [DefaultValue(new uint())]
    [ProtoMember(14, IsRequired = false, Name=@"nData", DataFormat = DataFormat.TwosComplement)]
    public uint nData
    {
      get { return _nData; }
      set { _nData = value; }
    }
    private uint _dwLocked;
    [ProtoMember(15, IsRequired = false, Name=@"dwLocked", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint dwLocked
    {
      get { return _dwLocked; }
      set { _dwLocked = value; }
    }
    /// <summary>
    /// Tag 16 is the first whose key takes two bytes: (16 &lt;&lt; 3) | 0 = 128, written as 0x80
    /// 0x01.
    /// </summary>
    private uint _dwWarGhostExp;
    [DefaultValue(new uint())]
    [ProtoMember(16, IsRequired = false, Name=@"dwWarGhostExp", DataFormat = DataFormat.TwosComplement)]
    public uint dwWarGhostExp
    {
      get { return _dwWarGhostExp; }
      set { _dwWarGhostExp = value; }
    }
    private uint _dwGemAtkType;
    [DefaultValue(new uint())]
    [ProtoMember(17, IsRequired = false, Name=@"dwGemAtkType", DataFormat = DataFormat.TwosComplement)]
    public uint dwGemAtkType
    {
      get { return _dwGemAtkType; }
      set { _dwGemAtkType = value; }
    }
    private uint _dwAvailabeTime;
    [DefaultValue(new uint())]
    [ProtoMember(18, IsRequired = false, Name=@"dwAvailabeTime", DataFormat = DataFormat.TwosComplement)]
    public uint dwAvailabeTime
    {
      get { return _dwAvailabeTime; }
      set { _dwAvailabeTime = value; }
    }
    private uint _ucEudemonAttack1;
    [DefaultValue(new uint())]
    [ProtoMember(19, IsRequired = false, Name=@"ucEudemonAttack1", DataFormat = DataFormat.TwosComplement)]
    public uint ucEudemonAttack1
    {
      get { return _ucEudemonAttack1; }
      set { _ucEudemonAttack1 = value; }
    }
    private uint _ucEudemonAttack2;
    [ProtoMember(20, IsRequired = false, Name=@"ucEudemonAttack2", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint ucEudemonAttack2
    {
      get { return _ucEudemonAttack2; }
      set { _ucEudemonAttack2 = value; }
    }
    private uint _ucEudemonAttack3;
    [DefaultValue(new uint())]
    [ProtoMember(21, IsRequired = false, Name=@"ucEudemonAttack3", DataFormat = DataFormat.TwosComplement)]
    public uint ucEudemonAttack3
    {
      get { return _ucEudemonAttack3; }
      set { _ucEudemonAttack3 = value; }
    }
    private uint _ucEudemonAttack4;
    [ProtoMember(22, IsRequired = false, Name=@"ucEudemonAttack4", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint ucEudemonAttack4
    {
      get { return _ucEudemonAttack4; }
      set { _ucEudemonAttack4 = value; }
    }
    private uint _ucSpecialEffect;
    [ProtoMember(23, IsRequired = false, Name=@"ucSpecialEffect", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint ucSpecialEffect
    {
      get { return _ucSpecialEffect; }
      set { _ucSpecialEffect = value; }
    }
    private uint _ucFlag;
    [DefaultValue(new uint())]
    [ProtoMember(24, IsRequired = false, Name=@"ucFlag", DataFormat = DataFormat.TwosComplement)]
    public uint ucFlag
    {
      get { return _ucFlag; }
      set { _ucFlag = value; }
    }
    private uint _ucOperType;
    [ProtoMember(25, IsRequired = false, Name=@"ucOperType", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint ucOperType
    {
      get { return _ucOperType; }
      set { _ucOperType = value; }
    }
    private uint _ucGem3;
    [DefaultValue(new uint())]
    [ProtoMember(26, IsRequired = false, Name=@"ucGem3", DataFormat = DataFormat.TwosComplement)]
    public uint ucGem3
    {
      get { return _ucGem3; }
      set { _ucGem3 = value; }
    }
    private uint _dwProgress;
    [DefaultValue(new uint())]
    [ProtoMember(27, IsRequired = false, Name=@"dwProgress", DataFormat = DataFormat.TwosComplement)]
    public uint dwProgress
    {
      get { return _dwProgress; }
      set { _dwProgress = value; }
    }
    private uint _nExtraAddi;
    [DefaultValue(new uint())]
    [ProtoMember(28, IsRequired = false, Name=@"nExtraAddi", DataFormat = DataFormat.TwosComplement)]
    public uint nExtraAddi
    {
      get { return _nExtraAddi; }
      set { _nExtraAddi = value; }
    }
    private uint _unActiveTime;
    [ProtoMember(29, IsRequired = false, Name=@"unActiveTime", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint unActiveTime
    {
      get { return _unActiveTime; }
      set { _unActiveTime = value; }
    }
    /// <summary>
    /// Repeated bytes on tag 31, written unpacked with one key per element: (31 &lt;&lt; 3) | 2 =
    /// 250, so each element carries key bytes 0xFA 0x01. The list is created here and has no
    /// setter, so deserialization appends to this instance; reading into an object that already
    /// holds entries adds to them rather than replacing them.
    /// </summary>
    private readonly List<byte[]> _szBufs = new List<byte[]>();
    [ProtoMember(31, Name=@"szBufs", DataFormat = DataFormat.Default)]
    public List<byte[]> szBufs
    {
      get { return _szBufs; }
    }
  
    /// <summary>
    /// Tag 30 is declared after tag 31, but only the number matters on the wire, so moving this
    /// member changes nothing for a reader; changing the number would.
    /// </summary>
    private uint _dwGemAttr;
    [DefaultValue(new uint())]
    [ProtoMember(30, IsRequired = false, Name=@"dwGemAttr", DataFormat = DataFormat.TwosComplement)]
    public uint dwGemAttr
    {
      get { return _dwGemAttr; }
      set { _dwGemAttr = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


  /// <summary>
  /// Two scalar varint fields followed by seven repeated numeric fields of three element types.
  /// </summary>
  [Serializable, ProtoContract(Name=@"CppMsgDataArray")]
  public class CppMsgDataArray : IExtensible
  {
    private uint _ucAction;
    [ProtoMember(1, IsRequired = false, Name=@"ucAction", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint ucAction
    {
      get { return _ucAction; }
      set { _ucAction = value; }
    }
    /// <summary>
    /// Nothing in this class ties this value to the length of any list below; a sender has to set
    /// it on its own.
    /// </summary>
    private uint _ucAmout;
    [DefaultValue(new uint())]
    [ProtoMember(2, IsRequired = false, Name=@"ucAmout", DataFormat = DataFormat.TwosComplement)]
    public uint ucAmout
    {
      get { return _ucAmout; }
      set { _ucAmout = value; }
    }
    /// <summary>
    /// Each repeated numeric field here has no IsPacked, so every element is written with its own
    /// key; an empty list writes nothing and reads back empty. Like the other lists, it is readonly
    /// and only grows when filled.
    /// </summary>
    private readonly List<uint> _ucChar = new List<uint>();
    [ProtoMember(3, Name=@"ucChar", DataFormat = DataFormat.TwosComplement)]
    public List<uint> ucChar
    {
      get { return _ucChar; }
    }
  
    /// <summary>
    /// Element type is uint despite the name, so only values from 0 to 4294967295 can be held.
    /// </summary>
    private readonly List<uint> _cChar = new List<uint>();
    [ProtoMember(4, Name=@"cChar", DataFormat = DataFormat.TwosComplement)]
    public List<uint> cChar
    {
      get { return _cChar; }
    }
  
    private readonly List<uint> _usShort = new List<uint>();
    [ProtoMember(5, Name=@"usShort", DataFormat = DataFormat.TwosComplement)]
    public List<uint> usShort
    {
      get { return _usShort; }
    }
  
    private readonly List<uint> _sShort = new List<uint>();
    [ProtoMember(6, Name=@"sShort", DataFormat = DataFormat.TwosComplement)]
    public List<uint> sShort
    {
      get { return _sShort; }
    }
  
    /// <summary>
    /// ulong elements as plain varints; values of 2^63 or more take the full ten bytes.
    /// </summary>
    private readonly List<ulong> _dwLong = new List<ulong>();
    [ProtoMember(7, Name=@"dwLong", DataFormat = DataFormat.TwosComplement)]
    public List<ulong> dwLong
    {
      get { return _dwLong; }
    }
  
    /// <summary>
    /// Signed 64-bit under TwosComplement is not zigzag-encoded, so any negative value costs ten
    /// bytes: -1 is written as 0xFF repeated nine times and then 0x01. A peer must read this tag as
    /// int64, not sint64, or the sign is lost.
    /// </summary>
    private readonly List<long> _nLong = new List<long>();
    [ProtoMember(8, Name=@"nLong", DataFormat = DataFormat.TwosComplement)]
    public List<long> nLong
    {
      get { return _nLong; }
    }
  
    private readonly List<ulong> _u64Long = new List<ulong>();
    [ProtoMember(9, Name=@"u64Long", DataFormat = DataFormat.TwosComplement)]
    public List<ulong> u64Long
    {
      get { return _u64Long; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One type/data pair of varints, used as the element of CppMsgEudemonAttrib's repeated tag 4.
  /// </summary>
  [Serializable, ProtoContract(Name = @"CppMsgST_EudemonAttribInfo")]
  public class CppMsgST_EudemonAttribInfo : IExtensible
  {
    private uint _dwType;
    [ProtoMember(1, IsRequired = false, Name = @"dwType", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint dwType
    {
      get { return _dwType; }
      set { _dwType = value; }
    }
    private uint _dwData;
    [ProtoMember(2, IsRequired = false, Name = @"dwData", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint dwData
    {
      get { return _dwData; }
      set { _dwData = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A header of three varints plus a repeated list of nested CppMsgST_EudemonAttribInfo messages.
  /// </summary>
  [Serializable, ProtoContract(Name = @"CppMsgEudemonAttrib")]
  public class CppMsgEudemonAttrib : IExtensible
  {
    private uint _idUser;
    [ProtoMember(1, IsRequired = false, Name = @"idUser", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint idUser
    {
      get { return _idUser; }
      set { _idUser = value; }
    }
    private uint _idEudemon;
    [ProtoMember(2, IsRequired = false, Name = @"idEudemon", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint idEudemon
    {
      get { return _idEudemon; }
      set { _idEudemon = value; }
    }

    /// <summary>
    /// Sent as given; the class does not compute it from setEudemonAttrib.Count, so the two agree
    /// only if the caller keeps them in step.
    /// </summary>
    private uint _dwAttributeNum;
    [ProtoMember(3, IsRequired = false, Name = @"dwAttributeNum", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(new uint())]
    public uint dwAttributeNum
    {
      get { return _dwAttributeNum; }
      set { _dwAttributeNum = value; }
    }

    /// <summary>
    /// Each element is written as a length-delimited nested message under tag 4, and a null entry
    /// cannot be serialized. On read, elements are appended to this list.
    /// </summary>
    private readonly List<CppMsgST_EudemonAttribInfo> _setEudemonAttrib = new List<CppMsgST_EudemonAttribInfo>();
    [ProtoMember(4, Name = @"setEudemonAttrib", DataFormat = DataFormat.Default)]
    public List<CppMsgST_EudemonAttribInfo> setEudemonAttrib
    {
      get { return _setEudemonAttrib; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
