/*
 * Maps string ids to profession title entries loaded from a protobuf array and returns each
 * entry's text.
 */
using System.Collections.Generic;
using ProtoBuf;
using DataConfig;

namespace GameContent.Config
{
    /// <summary>
    /// 职业称谓配置
    /// </summary>
    public class ProfessionalNameConfig : BaseConfig
    {
        public Dictionary<uint, ProfessionalName> professionalNameInfo = new Dictionary<uint, ProfessionalName>();

        /// <summary>
        /// 根据id取得名称
        /// </summary>
        public string GetStrById(uint id)
        {
            ProfessionalName item;
            professionalNameInfo.TryGetValue(id, out item);
            if (item != null)
            {
                return item.Content;
            }
            // A missing id yields "undef id" joined directly to the number, so id 12 gives "undef
            // id12" rather than null.
            return "undef id" + id;
        }

        /// <summary>
        /// 获取类型
        /// </summary>
        public override System.Type type
        {
            get
            {
                return typeof(ProfessionalNameArray);
            }
        }

        /// <summary>
        /// 获取名称
        /// </summary>
        public override string name
        {
            get
            {
                return "ProfessionalName";
            }
        }

        /// <summary>
        /// 载入数据
        /// </summary>
        public override void Load(IExtensible data)
        {
            // Clearing first makes each Load a full replacement of the earlier entries.
            professionalNameInfo.Clear();
            // data must be the ProfessionalNameArray reported by type.
            ProfessionalNameArray professionalNamObjs = data as ProfessionalNameArray;
            foreach (ProfessionalName t in professionalNamObjs.items)
            {
                // With a duplicate stringID, the first item in the array wins and later ones are
                // dropped.
                if (!professionalNameInfo.ContainsKey(t.stringID))
                {
                    professionalNameInfo.Add(t.stringID, t);
                }
            }
        }
    }
}
