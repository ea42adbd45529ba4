/*
 * Caches the audio table keyed by clip ID. Load rebuilds the dictionary from an AudioArray, and
 * GetAudioByID looks up an entry, returning the type's default when the ID is absent.
 */
namespace GameContent.Config
{
    using System.Collections.Generic;
    using DataConfig;

    public class AudioConfig : BaseConfig
    {
        /// <summary>
        /// 缓存配置表中读出的信息
        /// </summary>
        public Dictionary<int, Audio> audiosInfo = new Dictionary<int, Audio>();

        public Audio GetAudioByID(int id)
        {
            Audio audio;
            audiosInfo.TryGetValue(id, out audio);
            return audio;
        }

        public override System.Type type
        {
            get
            {

                return typeof(AudioArray);

            }
        }

        public override string name
        {
            get
            {
                return "Audio";

            }
        }

        public override void Load(ProtoBuf.IExtensible data)
        {
            audiosInfo.Clear();
            // Data of any other type leaves the cache empty, because it was cleared first.
            AudioArray dataArray = data as AudioArray;
            if (dataArray != null)
            {
                foreach (Audio audio in dataArray.items)
                {
                    // For duplicate clip IDs the first entry is kept and later ones are dropped.
                    if (!audiosInfo.ContainsKey(audio.clipID))
                        audiosInfo.Add(audio.clipID, audio);
                }

            }
        }
    }
}
