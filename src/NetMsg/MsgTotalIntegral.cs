/*
 * Defines two protobuf-net messages about an integral amount: one carries only a total, and the
 * other carries an action type, an amount and a total. Every field is required, so each is written
 * even when it is zero.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgTotalIntegral")]
  public class MsgTotalIntegral : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// The total is a long in TwosComplement format, which is an ordinary varint; a negative value
    /// is legal and takes ten bytes.
    /// </summary>
    private long _totalIntegral;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"totalIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long totalIntegral
    {
      get { return _totalIntegral; }
      set { _totalIntegral = value; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgIntegralChange")]
  public class MsgIntegralChange : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// actionType is a plain int with no enum attached here, so its values have no names in this
    /// code.
    /// </summary>
    private int _actionType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"actionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int actionType
    {
      get { return _actionType; }
      set { _actionType = value; }
    }
    private long _integral;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"integral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long integral
    {
      get { return _integral; }
      set { _integral = value; }
    }
    /// <summary>
    /// This class does not tie totalIntegral to integral; both are carried exactly as set, so a
    /// reader should not assume one was computed from the other.
    /// </summary>
    private long _totalIntegral;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"totalIntegral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long totalIntegral
    {
      get { return _totalIntegral; }
      set { _totalIntegral = value; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
