/*
 * GameMainCharacterPositionConfigArray holds the position entries as repeated field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace DataConfig
{
    [Serializable, ProtoContract(Name = @"GameMainCharacterPositionConfigArray")]
    public class GameMainCharacterPositionConfigArray : IExtensible
    {
        /// <summary>
        /// The list is readonly and created at construction, so items is never null, and callers
        /// fill it by adding to it rather than assigning a new list.
        /// </summary>
        private readonly List<GameMainCharacterPositionConfig> _items = new List<GameMainCharacterPositionConfig>();
        [ProtoMember(1, Name = @"items", DataFormat = DataFormat.Default)]
        public List<GameMainCharacterPositionConfig> items
        {
            get { return _items; }
        }

        private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
