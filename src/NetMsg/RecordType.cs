using System;
using ProtoBuf;

namespace NetMsg
{
    /// <summary>
    /// The subType of the login record query and its reply, as the precompiled serializer maps it
    /// (AOTDataConfig.LoginRecordSecureNotify.cs): LOGIN is 1, LOGOUT 2 and REGISTER 3. 0 is not a valid value on the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"RecordType")]
    public enum RecordType
    {
        [global::ProtoBuf.ProtoEnum(Name = @"LOGIN", Value = 1)]
        LOGIN = 1,

        [global::ProtoBuf.ProtoEnum(Name = @"LOGOUT", Value = 2)]
        LOGOUT = 2,

        [global::ProtoBuf.ProtoEnum(Name = @"REGISTER", Value = 3)]
        REGISTER = 3
    }
}
