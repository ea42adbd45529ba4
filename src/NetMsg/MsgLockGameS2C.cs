/*
 * Carries a result for a passport name through protobuf-net: a required return code plus an
 * optional remaining time, a flag and a timestamp. The three optional fields default to zero or
 * false and are left off the wire at those values, so a reader cannot tell an absent value from a
 * zero one.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgLockGameS2C")]
  public class MsgLockGameS2C : global::ProtoBuf.IExtensible
  {
    
    private string _passportName;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"passportName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string passportName
    {
      get { return _passportName; }
      set { _passportName = value; }
    }
    /// <summary>
    /// ReturnCode starts at LockOk = 0, so a reply whose rtCode is never set reports LockOk.
    /// </summary>
    private NetMsg.MsgLockGameS2C.ReturnCode _rtCode;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"rtCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public NetMsg.MsgLockGameS2C.ReturnCode rtCode
    {
      get { return _rtCode; }
      set { _rtCode = value; }
    }
    private int _RemainTime = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"RemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int RemainTime
    {
      get { return _RemainTime; }
      set { _RemainTime = value; }
    }
    /// <summary>
    /// With DefaultValue false, HasSafeCode is sent only when it is true, and an absent field reads
    /// as false.
    /// </summary>
    private bool _HasSafeCode = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"HasSafeCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool HasSafeCode
    {
      get { return _HasSafeCode; }
      set { _HasSafeCode = value; }
    }
    /// <summary>
    /// timeStamp is an unsigned varint. Values up to 127 take one byte, and larger ones grow by one
    /// byte per seven bits, up to five bytes.
    /// </summary>
    private uint _timeStamp = default(uint);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"timeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            
      [global::ProtoBuf.ProtoEnum(Name=@"LockOk", Value=0)]
      LockOk = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"unverify", Value=1)]
      unverify = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"frequently", Value=2)]
      frequently = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LockFail", Value=3)]
      LockFail = 3,
            
      /// <summary>
      /// NoExist is 4 here but 3 in the unlock reply's ReturnCode, so the two enums cannot be cast
      /// into each other by value.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"NoExist", Value=4)]
      NoExist = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LockedAlready", Value=5)]
      LockedAlready = 5
    }
  
}

}
