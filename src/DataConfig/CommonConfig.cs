/*
 * CommonConfig pairs a required string key with an optional int value and an optional string
 * value, and CommonConfigArray holds a list of these entries.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace DataConfig
{
    [Serializable, ProtoContract(Name = @"CommonConfig")]
    public class CommonConfig : IExtensible
    {
        private string _ConfigKey;
        [ProtoMember(1, IsRequired = true, Name = @"ConfigKey", DataFormat = DataFormat.Default)]
        public string ConfigKey
        {
            get { return _ConfigKey; }
            set { _ConfigKey = value; }
        }
        private int _nValue;
        /// <summary>
        /// With IsRequired false and this default, an nValue of 0 is left off the wire and reads
        /// back as 0.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"nValue", DataFormat = DataFormat.TwosComplement)]
        public int nValue
        {
            get { return _nValue; }
            set { _nValue = value; }
        }
        /// <summary>
        /// Starting at an empty string matches the DefaultValue below, so a missing strValue reads
        /// back as an empty string rather than null.
        /// </summary>
        private string _strValue = "";
        [DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name = @"strValue", DataFormat = DataFormat.Default)]
        public string strValue
        {
            get { return _strValue; }
            set { _strValue = value; }
        }
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
