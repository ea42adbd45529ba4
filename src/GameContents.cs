/*
 * Holds the game's config tables and fills each one from a protobuf .bytes asset. Initialize calls
 * LoadAllInfoes, which passes each config field by reference to LoadDataConfigAsyn. That method
 * creates the object if the field is null and hands it to ReadPbDataConfig, which loads the asset,
 * deserializes it with one shared AOTDataConfig instance and passes the result to the config's
 * Load.
 */
using System;
using System.IO;
using GameContent.Config;
using ProtoBuf;
using UnityEngine;
using UnityEngine.Events;

[ExecuteInEditMode]
public class GameContents : Singleton<GameContents>
{
    /// <summary>
    /// Shared by every ReadPbDataConfig call; it deserializes to the type each config reports.
    /// </summary>
    private static readonly AOTDataConfig s_AotDataConfig = new AOTDataConfig();

    #region Config

    public AudioConfig audioConfig;
    public SceneConfig sceneConfig;
    public ItemConfig itemConfig;
    public StrDefConfig strDefConfig;
    public CommonConfig commonConfig;
    public SynRankDefConfig synRankConfig;
    public SafetyCheckItemDefConfig safetyCheckItemDefConfig;
    public ProfessionalNameConfig professionalNameConfig;
    public GameMainCharacterPositionConfig gameMainCharacterPositionConfig;

    #endregion

    public void Initialize()
    {
        LoadAllInfoes();
    }

    public void LoadAllInfoes()
    {
        LogModule.LogDebug("GameContents::LoadAllInfoes Begin");

        #region Config

        // An exception from one load is rethrown out of this method, so the configs listed after
        // it stay unloaded.
        LoadDataConfigAsyn(ref audioConfig);
        LoadDataConfigAsyn(ref sceneConfig);
        LoadDataConfigAsyn(ref itemConfig);
        LoadDataConfigAsyn(ref strDefConfig);
        LoadDataConfigAsyn(ref commonConfig);
        LoadDataConfigAsyn(ref synRankConfig);
        LoadDataConfigAsyn(ref safetyCheckItemDefConfig);
        LoadDataConfigAsyn(ref professionalNameConfig);
        LoadDataConfigAsyn(ref gameMainCharacterPositionConfig);

        #endregion

        LogModule.LogDebug("GameContents::LoadAllInfoes end");
    }

    #region util

    public static void LoadDataConfigAsyn<T> (ref T config, UnityAction del = null) where T : BaseConfig, new()
    {
        // Because config is passed by ref, a new instance lands in the caller's field; an existing
        // instance is reused and filled again.
        if (config == null)
        {
            config = new T();
        }

        ReadPbDataConfig(config, null);
    }

    private static void ReadPbDataConfig(BaseConfig config, UnityAction del = null)
    {
        // For example, a config named audio is read from DataConfigs/audio.bytes.
        var path = $"DataConfigs/{config.name}.bytes";

        var s = ResManager.LoadAsset<TextAsset>(path);

        // A missing asset is skipped without logging, which leaves the config as it was.
        if (s != null)
        {
            var memoryStream = new MemoryStream(s.bytes);
            try
            {
                var ext = s_AotDataConfig.Deserialize(memoryStream, null, config.type) as IExtensible;
                memoryStream.Close();
                config.Load(ext);

                if (del != null)
                {
                    del();
                }
            }
            catch (Exception)
            {
                LogModule.Error("ReadPBDataConfig failed! " + config + " " + config.name);
                throw;
            }
        }
    }

    #endregion
}
