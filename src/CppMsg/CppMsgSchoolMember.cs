/*
 * Wraps a list of CppMsgST_MEMBERINFO records under field 2 together with two unsigned values
 * under fields 1 and 3. protobuf-net fills the list by adding to the instance created here and
 * writes each element as its own nested message; unknown fields go to the extension object.
 */
namespace CppMsg {
    using System;
    using ProtoBuf;
    using System.Collections.Generic;
    
    
    [global::System.Serializable()]
    [global::ProtoBuf.ProtoContractAttribute(Name="CppMsgSchoolMember")]
    public class CppMsgSchoolMember : global::ProtoBuf.IExtensible {
        
        /// <summary>
        /// Stored apart from the list and never compared with setMembers.Count, so a count of 5
        /// sent with 3 elements round-trips as 5 and 3.
        /// </summary>
        private uint _ucAmount;

        /// <summary>
        /// Readonly and created with the object, so the list is never null; an empty list writes no
        /// field 2 at all.
        /// </summary>
        private readonly List<CppMsgST_MEMBERINFO> _setMembers = new List<CppMsgST_MEMBERINFO>();

        private uint _ucAction;
        
        private ProtoBuf.IExtension extensionObject;

        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired=false, Name="ucAmount", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucAmount
        {
            get { return this._ucAmount; }
            set { this._ucAmount = value; }
        }

        /// <summary>
        /// The property has only a getter, so protobuf-net adds decoded elements to the existing
        /// list; merging into an object that already holds elements appends rather than replaces.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, Name="setMembers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CppMsgST_MEMBERINFO> setMembers
        {
            get { return this._setMembers; }
        }

        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired=false, Name="ucAction", DataFormat=global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ucAction
        {
            get { return this._ucAction; }
            set { this._ucAction = value; }
        }

        #region IExtensible Members
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        #endregion
    }
}
