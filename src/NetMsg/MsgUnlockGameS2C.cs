/*
 * Returns, through protobuf-net, the outcome of an unlock for a passport name: a required return
 * code and an optional timestamp that is left off the wire when it is 0.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUnlockGameS2C")]
  public class MsgUnlockGameS2C : global::ProtoBuf.IExtensible
  {
    
    private string _passportName;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"passportName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string passportName
    {
      get { return _passportName; }
      set { _passportName = value; }
    }
    /// <summary>
    /// ReturnCode starts at unlockOk = 0, so a reply built without setting rtCode reports unlockOk.
    /// </summary>
    private NetMsg.MsgUnlockGameS2C.ReturnCode _rtCode;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"rtCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public NetMsg.MsgUnlockGameS2C.ReturnCode rtCode
    {
      get { return _rtCode; }
      set { _rtCode = value; }
    }
    /// <summary>
    /// timeStamp is an unsigned varint like the one in MsgLockGameS2C, and a 0 here is
    /// indistinguishable from no timestamp.
    /// </summary>
    private uint _timeStamp = default(uint);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"timeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint timeStamp
    {
      get { return _timeStamp; }
      set { _timeStamp = value; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    [global::ProtoBuf.ProtoContract(Name=@"ReturnCode")]
    public enum ReturnCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"unlockOk", Value=0)]
      unlockOk = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"unverify", Value=1)]
      unverify = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"unlockFail", Value=2)]
      unlockFail = 2,
            
      /// <summary>
      /// Values 3 to 5 differ from those in the lock reply's enum, where NoExist is 4 and 5 is
      /// LockedAlready. When handling both replies, map codes by name, not by number.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"NoExist", Value=3)]
      NoExist = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SafeCodeError", Value=4)]
      SafeCodeError = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NoLocked", Value=5)]
      NoLocked = 5
    }
  
}

}
