/*
 * GameMainCharacterPositionConfig stores an x and a y float keyed by a required ProfessionKey, and
 * both position fields are optional.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace DataConfig
{
    [Serializable, ProtoContract(Name = @"GameMainCharacterPositionConfig")]
    public class GameMainCharacterPositionConfig : IExtensible
    {
        private uint _ProfessionKey;
        /// <summary>
        /// ProfessionKey is the only field written unconditionally, so each entry always carries
        /// its key, even when the key is zero.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"ProfessionKey", DataFormat = DataFormat.TwosComplement)]
        public uint ProfessionKey
        {
            get { return _ProfessionKey; }
            set { _ProfessionKey = value; }
        }
        private float _xPos;
        /// <summary>
        /// An xPos of exactly 0 is skipped when writing and comes back as 0 on read, so it costs no
        /// bytes. A nonzero value takes four fixed bytes plus a one-byte tag.
        /// </summary>
        [DefaultValue(default(float))]
        [ProtoMember(2, IsRequired = false, Name = @"xPos", DataFormat = DataFormat.FixedSize)]
        public float xPos
        {
            get { return _xPos; }
            set { _xPos = value; }
        }
        private float _yPos;
        [DefaultValue(default(float))]
        [ProtoMember(3, IsRequired = false, Name = @"yPos", DataFormat = DataFormat.FixedSize)]
        public float yPos
        {
            get { return _yPos; }
            set { _yPos = value; }
        }
        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
