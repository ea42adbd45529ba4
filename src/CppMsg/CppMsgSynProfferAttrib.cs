/*
 * Defines a protobuf-net message with a user id, an attribute count and a repeated list of
 * CppMsgST_SYNPROFFERATTRIB entries. On the wire, fields are identified by the ProtoMember numbers
 * 1 to 3, not by the property names. Fields that are not recognised are kept through the
 * IExtensible extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace CppMsg
{
    [Serializable, ProtoContract(Name = @"CppMsgSynProfferAttrib")]
    public class CppMsgSynProfferAttrib : IExtensible
    {
        private uint _idUser;

        /// <summary>
        /// With DefaultValue 0, protobuf-net does not write a zero idUser, and a missing field
        /// reads back as 0.
        /// </summary>
        [DefaultValue((uint)0)]
        [ProtoMember(1, IsRequired = false, Name = @"idUser", DataFormat = DataFormat.TwosComplement)]
        public uint idUser
        {
            get { return _idUser; }
            set { _idUser = value; }
        }

        private uint _dwAttributeNum;

        /// <summary>
        /// This is set on its own; nothing in this class ties it to setProfferAttribs.Count.
        /// </summary>
        [DefaultValue((uint)0)]
        [ProtoMember(2, IsRequired = false, Name = @"dwAttributeNum", DataFormat = DataFormat.TwosComplement)]
        public uint dwAttributeNum
        {
            get { return _dwAttributeNum; }
            set { _dwAttributeNum = value; }
        }

        /// <summary>
        /// There is only a getter, so protobuf-net adds decoded entries to this existing list; an
        /// absent field leaves it empty, never null.
        /// </summary>
        private readonly List<CppMsgST_SYNPROFFERATTRIB> _setProfferAttribs = new List<CppMsgST_SYNPROFFERATTRIB>();

        [ProtoMember(3, Name = @"setProfferAttribs", DataFormat = DataFormat.Default)]
        public List<CppMsgST_SYNPROFFERATTRIB> setProfferAttribs
        {
            get { return _setProfferAttribs; }
        }

        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Creates the extension store only when createIfMissing is true, storing it through the
        /// ref to extensionObject.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
