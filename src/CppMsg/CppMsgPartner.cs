/*
 * Holds four values that protobuf-net reads and writes as one message: three unsigned integers and
 * one nested object, each bound to a fixed field number. The serializer reads and fills the
 * private fields through the public properties, and nothing here validates or links the values.
 * Field numbers that this class does not know are kept in the extension object, so a message that
 * is read and written again keeps them.
 */
namespace CppMsg {
    using System;
    using ProtoBuf;
    
    
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name="CppMsgPartner")]
    public class CppMsgPartner : global::ProtoBuf.IExtensible {
        
        private uint _idSubUser;

        private uint _idTarget;

        /// <summary>
        /// Null until set; field 3 is written only when this holds an object, so after reading a
        /// message without field 3 it stays null and callers must check it before use.
        /// </summary>
        private CppMsg.CppMsgPartnerInfo_t _infoPartner;

        private uint _usAction;

        private ProtoBuf.IExtension extensionObject;

        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name="idSubUser", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idSubUser {
            get { return this._idSubUser; }
            set { this._idSubUser = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name="idTarget", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idTarget {
            get { return this._idTarget; }
            set { this._idTarget = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=false, Name="infoPartner", DataFormat=global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CppMsg.CppMsgPartnerInfo_t infoPartner
        {
            get { return this._infoPartner; }
            set { this._infoPartner = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=false, Name="usAction", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usAction
        {
            get { return this._usAction; }
            set { this._usAction = value; }
        }

        #region IExtensible Members
        
        /// <summary>
        /// Gives protobuf-net the store for unrecognised fields; with createIfMissing false it
        /// returns null when no unknown field was read, and with true it creates the store on first
        /// use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        #endregion
    }
}
