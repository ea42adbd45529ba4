/*
 * Holds character positions from a protobuf array, keyed by profession key, and hands each one
 * back as an x/y pair.
 */
using DataConfig;
using ProtoBuf;
using System.Collections.Generic;

namespace GameContent.Config
{
    public class GameMainCharacterPositionConfig : BaseConfig
    {
        public Dictionary<uint, DataConfig.GameMainCharacterPositionConfig> defInfo = new Dictionary<uint, DataConfig.GameMainCharacterPositionConfig>();

        /// <summary>
        /// Returns a new two-element array {xPos, yPos} on every call, or null when the id has no
        /// entry.
        /// </summary>
        public float[] GetPositionByProfessionKey(uint id)
        {
            DataConfig.GameMainCharacterPositionConfig item;
            defInfo.TryGetValue(id, out item);
            if (item != null)
            {
                float[] pos = new float[] { item.xPos, item.yPos };
                return pos;
            }
            return null;
        }

        public override System.Type type
        {
            get
            {
                return typeof(GameMainCharacterPositionConfigArray);
            }
        }

        public override string name
        {
            get
            {
                return "GameMainCharacterPositionConfig";
            }
        }

        /// <summary>
        /// Clearing first makes each Load a full replacement of the earlier entries.
        /// </summary>
        public override void Load(IExtensible data)
        {
            defInfo.Clear();
            // data must be the array type that type reports.
            GameMainCharacterPositionConfigArray checkItemObjs = data as GameMainCharacterPositionConfigArray;
            foreach (DataConfig.GameMainCharacterPositionConfig t in checkItemObjs.items)
            {
                // With a duplicate profession key, the first item in the array wins and later ones
                // are dropped.
                if (!defInfo.ContainsKey(t.ProfessionKey))
                {
                    defInfo.Add(t.ProfessionKey, t);
                }
            }
        }
    }
}
