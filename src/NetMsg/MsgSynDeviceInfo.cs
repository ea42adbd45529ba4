using System;
using ProtoBuf;

namespace NetMsg
{
    /// <summary>
    /// The server sends it empty as a request; the client fills in its device and sends it back.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgSynDeviceInfo")]
    public class MsgSynDeviceInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both fields are left off the wire when null or empty.
        /// </summary>
        private string _deviceModel = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"deviceModel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string deviceModel
        {
            get { return _deviceModel; }
            set { _deviceModel = value; }
        }
        private string _deviceOS = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"deviceOS", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string deviceOS
        {
            get { return _deviceOS; }
            set { _deviceOS = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
