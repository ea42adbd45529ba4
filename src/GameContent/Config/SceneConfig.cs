/*
 * Indexes Scene records by sceneID for direct lookup and also searches them by resource name. Load
 * refills the dictionary from a SceneArray and keeps the first record for any repeated sceneID.
 */
using System.Collections.Generic;
using ProtoBuf;
using DataConfig;
using System;

namespace GameContent.Config
{
    public class SceneConfig : BaseConfig
    {

        public Dictionary<uint, Scene> SceneInfo = new Dictionary<uint, Scene>();

        public Scene GetSceneInfoByTypeId(uint id)
        {
            Scene sceneInfo;
            if (SceneInfo.TryGetValue(id, out sceneInfo))
            {
                return sceneInfo;
            }
            return null;
        }

        /// <summary>
        /// Scans every scene with an exact, case-sensitive match on resName. It returns the first
        /// match in dictionary enumeration order, or null.
        /// </summary>
        public Scene GetSceneInfoByName(string sceneName)
        {
            foreach (var item in SceneInfo)
            {
                if (item.Value.resName.Equals(sceneName))
                {
                    return item.Value;
                }
            }
            return null;
        }


        public override Type type
        {
            get { return typeof(SceneArray); }
        }

        public override string name
        {
            get { return "Scene"; }
        }

        public override void Load(IExtensible data)
        {
            // Clearing first means that a reload replaces the table rather than merging into it.
            SceneInfo.Clear();
            SceneArray _info = data as SceneArray;
            foreach (Scene scene in _info.items)
            {
                if (!SceneInfo.ContainsKey(scene.sceneID))
                {
                    SceneInfo.Add(scene.sceneID, scene);
                }
            }
        }
    }
}
