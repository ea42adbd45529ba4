/*
 * Holds common configuration entries by key and answers integer or string lookups. Load rebuilds
 * the dictionary from a CommonConfigArray. The type and name overrides report that array type and
 * the name "CommonConfig".
 */
using System.Collections.Generic;
using ProtoBuf;
using DataConfig;
using System;

namespace GameContent.Config
{
    public class CommonConfig : BaseConfig
    {
        public static readonly string key_VeriCodeInterval = "VeriCodeInterval"; //欢太验证码间隔时间KEY
        public static readonly string key_VeriCodeInterval_Passport = "VeriCodeInterval_Passport"; //通行证验证码间隔时间KEY

        public Dictionary<string, DataConfig.CommonConfig> commonConfigInfo = new Dictionary<string, DataConfig.CommonConfig>();

        /// <summary>
        /// A missing key yields 0 rather than throwing.
        /// </summary>
        public int GetNValue(string strKey)
        {
            DataConfig.CommonConfig config;
            commonConfigInfo.TryGetValue(strKey, out config);
            if (config == null)
                return 0;
            return config.nValue;
        }

        /// <summary>
        /// A missing key yields an empty string.
        /// </summary>
        public string GetStrValue(string strKey)
        {
            DataConfig.CommonConfig config;
            commonConfigInfo.TryGetValue(strKey, out config);
            if (config == null)
                return "";
            return config.strValue;
        }

        public override Type type
        {
            get { return typeof(CommonConfigArray); }
        }

        public override string name
        {
            get { return "CommonConfig"; }
        }

        public override void Load(IExtensible data)
        {
            // Clearing first lets Load run again without stale entries. data must be a
            // CommonConfigArray, and when a ConfigKey repeats, the first item wins.
            commonConfigInfo.Clear();
            CommonConfigArray _info = data as CommonConfigArray;
            foreach (DataConfig.CommonConfig info in _info.items)
            {
                if (!commonConfigInfo.ContainsKey(info.ConfigKey))
                {
                    commonConfigInfo.Add(info.ConfigKey, info);
                }
            }
        }
    }
}
