/*
 * Audio holds one sound entry as a protobuf-net message with seven required fields numbered 1 to
 * 7, and AudioArray collects these entries as a repeated field. Because each member is marked
 * IsRequired, the serializer writes it even when it holds its default value, such as a volume or
 * delay of 0.
 */
using System;
using ProtoBuf;

namespace DataConfig
{
    [Serializable, ProtoContract(Name = @"Audio")]
    public class Audio : IExtensible
    {
        private int _clipID;
        /// <summary>
        /// clipID is a signed int encoded as a plain varint, so -1 takes ten bytes on the wire
        /// while small positive ids take one.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"clipID", DataFormat = DataFormat.TwosComplement)]
        public int clipID
        {
            get { return _clipID; }
            set { _clipID = value; }
        }
        private string _name;
        [ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _path;
        [ProtoMember(3, IsRequired = true, Name = @"path", DataFormat = DataFormat.Default)]
        public string path
        {
            get { return _path; }
            set { _path = value; }
        }
        private float _volume;
        /// <summary>
        /// FixedSize stores each float as four bytes, whatever its value.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name = @"volume", DataFormat = DataFormat.FixedSize)]
        public float volume
        {
            get { return _volume; }
            set { _volume = value; }
        }
        private float _delay;
        [ProtoMember(5, IsRequired = true, Name = @"delay", DataFormat = DataFormat.FixedSize)]
        public float delay
        {
            get { return _delay; }
            set { _delay = value; }
        }
        private uint _isLoop;
        [ProtoMember(6, IsRequired = true, Name = @"isLoop", DataFormat = DataFormat.TwosComplement)]
        public uint isLoop
        {
            get { return _isLoop; }
            set { _isLoop = value; }
        }
        private uint _curMaxPlayCount;
        [ProtoMember(7, IsRequired = true, Name = @"curMaxPlayCount", DataFormat = DataFormat.TwosComplement)]
        public uint curMaxPlayCount
        {
            get { return _curMaxPlayCount; }
            set { _curMaxPlayCount = value; }
        }
        private IExtension extensionObject;
		/// <summary>
		/// Fields with unknown numbers met while reading are kept here so they are written back
		/// out; the holder is created only when createIfMissing is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
