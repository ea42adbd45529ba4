/*
 * Holds a pair of values, an unsigned type code under field 1 and a signed datum under field 2,
 * that protobuf-net reads and writes as one message. Each is omitted when it is 0, and unknown
 * fields are kept in the extension object.
 */
namespace CppMsg {
    using System;
    using ProtoBuf;
    
    
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name="CppMsgST_SYNPROFFERATTRIB")]
    public class CppMsgST_SYNPROFFERATTRIB : global::ProtoBuf.IExtensible {
        
        private uint _usAttributeType;

        private int _nAttributeData;
        
        private ProtoBuf.IExtension extensionObject;

        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name="usAttributeType", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usAttributeType
        {
            get { return this._usAttributeType; }
            set { this._usAttributeType = value; }
        }

        /// <summary>
        /// TwosComplement does not zigzag, so a negative datum such as -5 is written as ten bytes
        /// instead of one.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name="nAttributeData", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nAttributeData
        {
            get { return this._nAttributeData; }
            set { this._nAttributeData = value; }
        }

        #region IExtensible Members
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        #endregion
    }
}
