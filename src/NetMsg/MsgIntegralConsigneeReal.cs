/*
 * Defines a record of an id, name, phone and address, and two request/reply pairs that carry it.
 * The add request and the modify request each require the record, while each reply requires a
 * return code and may include the record. Every record field is optional with a default, so only
 * values that differ from their defaults travel. Each reply class nests its own returnCode enum;
 * the two agree on values 0 and 1 but give 2 and 3 different meanings, so a code must be read
 * against the enum of the reply it came in.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
  /// <summary>
  /// id defaults to 0 and the strings default to empty. A record with only name set therefore
  /// serializes just field 2, and the receiver sees id 0 with empty phone and addr, with no way to
  /// tell an unsent value from one that is deliberately blank.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IntegralConsigneeReal")]
  public class IntegralConsigneeReal : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// A long in TwosComplement format is a plain varint, so a negative id takes the full ten
    /// bytes.
    /// </summary>
    private long _id = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _phone = "";
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"phone", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string phone
    {
      get { return _phone; }
      set { _phone = value; }
    }
    private string _addr = "";
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"addr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string addr
    {
      get { return _addr; }
      set { _addr = value; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAddIntegralConsigneeRealC2S")]
  public class MsgAddIntegralConsigneeRealC2S : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Because it is required, the record is written even when all its fields are at their
    /// defaults, in which case it goes out as an empty nested message.
    /// </summary>
    private NetMsg.IntegralConsigneeReal _consigneddInfo;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NetMsg.IntegralConsigneeReal consigneddInfo
    {
      get { return _consigneddInfo; }
      set { _consigneddInfo = value; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAddIntegralConsigneeRealS2C")]
  public class MsgAddIntegralConsigneeRealS2C : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// rtCode has no initializer, so a reply built without setting it carries 0, which is
    /// RT_SYSTEM_ERRO, not RT_OK.
    /// </summary>
    private NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode _rtCode;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"rtCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public NetMsg.MsgAddIntegralConsigneeRealS2C.returnCode rtCode
    {
      get { return _rtCode; }
      set { _rtCode = value; }
    }
    /// <summary>
    /// The record is optional here with a null default. A reply that leaves it null sends only
    /// rtCode and a reader sees null, so check for null before using it.
    /// </summary>
    private NetMsg.IntegralConsigneeReal _consigneddInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NetMsg.IntegralConsigneeReal consigneddInfo
    {
      get { return _consigneddInfo; }
      set { _consigneddInfo = value; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    [global::ProtoBuf.ProtoContract(Name=@"returnCode")]
    public enum returnCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"RT_SYSTEM_ERRO", Value=0)]
      RT_SYSTEM_ERRO = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RT_OK", Value=1)]
      RT_OK = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RT_NOT_ENOUGH_INFO", Value=2)]
      RT_NOT_ENOUGH_INFO = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RT_EXIST", Value=3)]
      RT_EXIST = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RT_MAX", Value=4)]
      RT_MAX = 4
    }
  
}

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgModifyIntegralConsigneeRealC2S")]
  public class MsgModifyIntegralConsigneeRealC2S : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// This has the same single required record field as the add request; only the contract name
    /// and the code set of the matching reply differ.
    /// </summary>
    private NetMsg.IntegralConsigneeReal _consigneddInfo;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NetMsg.IntegralConsigneeReal consigneddInfo
    {
      get { return _consigneddInfo; }
      set { _consigneddInfo = value; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgModifyIntegralConsigneeRealS2C")]
  public class MsgModifyIntegralConsigneeRealS2C : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// As in the add reply, an unset rtCode sends 0, which is RT_SYSTEM_ERRO.
    /// </summary>
    private NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode _rtCode;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"rtCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public NetMsg.MsgModifyIntegralConsigneeRealS2C.returnCode rtCode
    {
      get { return _rtCode; }
      set { _rtCode = value; }
    }
    private NetMsg.IntegralConsigneeReal _consigneddInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"consigneddInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NetMsg.IntegralConsigneeReal consigneddInfo
    {
      get { return _consigneddInfo; }
      set { _consigneddInfo = value; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    [global::ProtoBuf.ProtoContract(Name=@"returnCode")]
    public enum returnCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"RT_SYSTEM_ERRO", Value=0)]
      RT_SYSTEM_ERRO = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RT_OK", Value=1)]
      RT_OK = 1,
            
      /// <summary>
      /// Here 2 means RT_REPEATED and 3 means RT_NO_CHANGE, whereas in the add reply 2 is
      /// RT_NOT_ENOUGH_INFO and 3 is RT_EXIST. Casting a code between the two enums changes its
      /// meaning.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"RT_REPEATED", Value=2)]
      RT_REPEATED = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RT_NO_CHANGE", Value=3)]
      RT_NO_CHANGE = 3
    }
  
}

}
