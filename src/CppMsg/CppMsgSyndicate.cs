/*
 * Holds one request or notice made of six unsigned integers and a repeated list of byte arrays,
 * which protobuf-net reads and writes as a message under field numbers 1 through 7. The list sits
 * between the integers as field 6, and each of its entries is written as its own length-prefixed
 * field. Nothing here interprets or checks the values, and unknown field numbers go to the
 * extension object.
 */
namespace CppMsg {
    using System;
    using ProtoBuf;
    using System.Collections.Generic;
    
    
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name="CppMsgSyndicate")]
    public class CppMsgSyndicate : global::ProtoBuf.IExtensible {
        
        private uint _idTarget;

        /// <summary>
        /// A general unsigned value sent as a varint; 0 is treated as unset and not written.
        /// </summary>
        private uint _dwData;

        private uint _idFealty;

        private uint _idUser;

        private uint _ucIndex;

        /// <summary>
        /// Readonly and created with the object, so callers add to it rather than replace it; an
        /// empty list writes nothing under field 6.
        /// </summary>
        private readonly List<byte[]> _szBufs = new List<byte[]>();

        private uint _usAction;
        
        private ProtoBuf.IExtension extensionObject;

        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name="idTarget", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idTarget
        {
            get { return this._idTarget; }
            set { this._idTarget = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired=false, Name="dwData", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dwData
        {
            get { return this._dwData; }
            set { this._dwData = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=false, Name="idFealty", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idFealty
        {
            get { return this._idFealty; }
            set { this._idFealty = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired=false, Name="idUser", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint idUser
        {
            get { return this._idUser; }
            set { this._idUser = value; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired=false, Name="ucIndex", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucIndex
        {
            get { return this._ucIndex; }
            set { this._ucIndex = value; }
        }

        /// <summary>
        /// Getter only: protobuf-net appends each decoded array to the existing list, keeping wire
        /// order, so merging into an object that already holds entries keeps the old ones before
        /// the new.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(6, Name="szBufs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<byte[]> szBufs
        {
            get { return this._szBufs; }
        }

        /// <summary>
        /// Field 7 follows the list in number but, like the other integers, is matched by number
        /// and not by its position in the bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired=false, Name="usAction", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint usAction
        {
            get { return this._usAction; }
            set { this._usAction = value; }
        }

        #region IExtensible Members
        
        /// <summary>
        /// Returns the store of fields this class does not know; with createIfMissing false it may
        /// be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        #endregion
    }
}
