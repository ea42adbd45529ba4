/*
 * Reports, through protobuf-net, a lock state for a passport name along with a remaining time and
 * a logonLock value. Only the name is required; the status, time and logonLock are optional and
 * are skipped when they equal their defaults.
 */
using System;
using ProtoBuf;

namespace NetMsg
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQueryLockStatusS2C")]
  public class MsgQueryLockStatusS2C : global::ProtoBuf.IExtensible
  {
    
    private string _passportName;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"passportName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string passportName
    {
      get { return _passportName; }
      set { _passportName = value; }
    }
    /// <summary>
    /// Unlock is both the initializer and the DefaultValue, so an Unlock status is never written
    /// and a message without field 2 reads back as Unlock. A receiver therefore cannot tell a
    /// missing status from an explicit Unlock.
    /// </summary>
    private NetMsg.MsgQueryLockStatusS2C.LockStatus _status = NetMsg.MsgQueryLockStatusS2C.LockStatus.Unlock;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(NetMsg.MsgQueryLockStatusS2C.LockStatus.Unlock)]
    public NetMsg.MsgQueryLockStatusS2C.LockStatus status
    {
      get { return _status; }
      set { _status = value; }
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
    /// logonLock is a plain int with default 0, so a 0 value is not sent. Its other values have no
    /// names in this code.
    /// </summary>
    private int _logonLock = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"logonLock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int logonLock
    {
      get { return _logonLock; }
      set { _logonLock = value; }
    }
  
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    [global::ProtoBuf.ProtoContract(Name=@"LockStatus")]
    public enum LockStatus
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"Unlock", Value=0)]
      Unlock = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LockedWithoutSafeCode", Value=1)]
      LockedWithoutSafeCode = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LockedWithSafeCode", Value=2)]
      LockedWithSafeCode = 2,
            
      /// <summary>
      /// status carries both the lock states and PassportNoExist in one enum, so a switch over it
      /// needs a case for 3 as well as for the lock states.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"PassportNoExist", Value=3)]
      PassportNoExist = 3
    }
  
}

}
