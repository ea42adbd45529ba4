/*
 * Carries a required passport name and an optional safe code through protobuf-net.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUnlockGameC2S")]
  public class MsgUnlockGameC2S : global::ProtoBuf.IExtensible
  {
    
    private string _passportName;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"passportName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string passportName
    {
      get { return _passportName; }
      set { _passportName = value; }
    }
    /// <summary>
    /// The safe code's initializer and DefaultValue are both the empty string, so an empty code is
    /// never written. A message without field 2 reads back with safeCode empty rather than null.
    /// </summary>
    private string _safeCode = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"safeCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string safeCode
    {
      get { return _safeCode; }
      set { _safeCode = value; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
