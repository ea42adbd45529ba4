/*
 * Carries an integer error code and an optional text through protobuf-net, with a nested enum that
 * names the codes 0 and 1.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ErrorMsg")]
  public class ErrorMsg : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// errcode is typed int, not ErrCode, so any integer can be sent. Compare it against
    /// (int)ErrCode.OK rather than relying on the enum to limit its values.
    /// </summary>
    private int _errcode;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"errcode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int errcode
    {
      get { return _errcode; }
      set { _errcode = value; }
    }
    /// <summary>
    /// The DefaultValue matches the initializer, so an empty desc is left off the wire and an
    /// absent desc reads back as an empty string.
    /// </summary>
    private string _desc = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    [global::ProtoBuf.ProtoContract(Name=@"ErrCode")]
    public enum ErrCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"OK", Value=0)]
      OK = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAIL", Value=1)]
      FAIL = 1
    }
  
}

}
