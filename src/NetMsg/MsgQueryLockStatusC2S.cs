/*
 * Carries one required passport name through protobuf-net, in the same field-1 layout as
 * MsgLockGameC2S. The name is written even when it is empty, and the extension object keeps
 * unknown incoming fields.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQueryLockStatusC2S")]
  public class MsgQueryLockStatusC2S : global::ProtoBuf.IExtensible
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
