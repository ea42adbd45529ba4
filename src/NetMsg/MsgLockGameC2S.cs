/*
 * Carries a single required passport name through protobuf-net. The field is written even when it
 * is an empty string, and the extension object keeps unknown fields read from a payload.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgLockGameC2S")]
  public class MsgLockGameC2S : global::ProtoBuf.IExtensible
  {
    
    private string _passportName;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"passportName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string passportName
    {
      get { return _passportName; }
      set { _passportName = value; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
