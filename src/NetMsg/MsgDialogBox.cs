/*
 * Describes a dialog through protobuf-net as three required fields: its text, the set of buttons
 * it offers and an option value. Both choices are held in nested enums.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgDialogBox")]
  public class MsgDialogBox : global::ProtoBuf.IExtensible
  {
    
    private string _content;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    /// <summary>
    /// DialogType numbers start at 1, so an instance whose dlType is never assigned holds 0, which
    /// names no member. Because the field is required, that 0 is still written.
    /// </summary>
    private NetMsg.MsgDialogBox.DialogType _dlType;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"dlType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public NetMsg.MsgDialogBox.DialogType dlType
    {
      get { return _dlType; }
      set { _dlType = value; }
    }
    private NetMsg.MsgDialogBox.OptType _opt;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public NetMsg.MsgDialogBox.OptType opt
    {
      get { return _opt; }
      set { _opt = value; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    [global::ProtoBuf.ProtoContract(Name=@"DialogType")]
    public enum DialogType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"CONFIRM", Value=1)]
      CONFIRM = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CONFIRM_CANCEL", Value=2)]
      CONFIRM_CANCEL = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"YES_NO", Value=3)]
      YES_NO = 3
    }
  
    /// <summary>
    /// OptType has the single member NONE with value 1. As with DialogType, the unset value 0 is
    /// not one of its members.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"OptType")]
    public enum OptType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1
    }
  
}

}
