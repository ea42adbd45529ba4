/*
 * Indexes item type records by uID and looks them up by id, returning null for an unknown id. Load
 * refills the dictionary from an ItemTypeArray and keeps the first record for any repeated uID.
 */
using DataConfig;
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace GameContent.Config
{
    public class ItemConfig : BaseConfig
    {
        public Dictionary<uint, ItemType> itemInfo = new Dictionary<uint, ItemType>();

        public ItemType GetItemInfoByTypeId(uint id)
        {
            ItemType itemInfo;
            if (this.itemInfo.TryGetValue(id, out itemInfo))
            {
                return itemInfo;
            }
            return null;
        }

        /// <summary>
        /// Reports the array type that Load expects, which matches its cast.
        /// </summary>
        public override Type type
        {
            get { return typeof(ItemTypeArray); }
        }

        public override string name
        {
            get { return "ItemType"; }
        }

        public override void Load(IExtensible data)
        {
            // Clearing first means that a reload replaces the table rather than merging into it.
            itemInfo.Clear();
            ItemTypeArray _info = data as ItemTypeArray;
            foreach (ItemType info in _info.items)
            {
                if (!itemInfo.ContainsKey(info.uID))
                {
                    itemInfo.Add(info.uID, info);
                }
            }
        }
    }
}
