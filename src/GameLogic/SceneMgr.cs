/*
 * Loads scenes by numeric scene id, either from a direct LoadScene call or from the native
 * LoadScene message that Awake registers. Awake also stores this component as the static instance
 * and adds the connect-server scene. A load looks the id up in the scene config, records it as the
 * running scene, and runs a coroutine that releases resources, loads the scene asynchronously and
 * reports progress through onLevelloading.
 */
using CppInterface;
using CppMsg;
using DataConfig;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace GameLogic
{
    public class SceneMgr : MonoBehaviour
    {
        /// <summary>
        /// Each value is cast to UInt32 and looked up in the scene config table, so it must match a
        /// config type id.
        /// </summary>
        public enum SceneDefine
        {
            AppStart = 0,
            AppMain = 2,
            AppConnectServer = 8,
        };

        /// <summary>
        /// Subscribers get progress values from 0 up to 0.9 while the scene streams in, then
        /// exactly 1 just before the scene activates.
        /// </summary>
        public static System.Action<float> onLevelloading;
        public static string sceneLoading = "Loading";
        static SceneMgr instance = null;
        public static SceneMgr Instance
        {
            get
            {
                return instance;
            }
        }

        private bool m_BHadCommonDlgLoad;

        void Awake()
        {
            instance = this;

            CppMsgReceiver.Instance.msgHandlerMgr.RegisterDelegate<CppMsgLoadScene>((ushort)CppMsgId.LoadScene, RecvCppLoadSceneMsg);

            if (!m_BHadCommonDlgLoad)
            {
                m_BHadCommonDlgLoad = true;
            }

            // Adds the connect-server scene by name on top of the scenes already open, without
            // going through the config lookup in LoadScene.
            SceneManager.LoadScene("AppConnectServer", LoadSceneMode.Additive);
        }

        void OnDestroy()
        {
        }

        private bool m_LoadWithoutUi = false;

		public void LoadScene(SceneDefine sceneId,LoadSceneMode loadMode = LoadSceneMode.Single,bool withoutUi = false)
        {
			LogModule.LogDebug ("LoadScene:{0}", sceneId);
            DataConfig.Scene sceneTable = Singleton<GameContents>.Get().sceneConfig.GetSceneInfoByTypeId((UInt32)sceneId);
            // An unknown id is logged and ignored, and the running scene id and the current scene
            // stay as they were.
            if (sceneTable == null)
            {
                LogModule.Error("cannot find scene" + sceneId);
                return;
            }
            
            Singleton<AppManager>.Instance.RunningScene = (UInt32)sceneId;
            m_LoadWithoutUi = withoutUi;
            string resName = sceneTable.resName;
            // The async load starts only if ResManager accepts the asset named resName plus
            // ".unity". If it does not, the running scene id has already been updated but no scene
            // loads.
            if(ResManager.LoadAsssetScene(resName + ".unity"))
            {
                StartCoroutine(LoadSceneAsync(resName, loadMode));
            }           
        }

        private void RecvCppLoadSceneMsg(CppMsgLoadScene msg)
        {
            if (null != msg)
            {
                LoadScene((SceneDefine)msg.nSceneId,LoadSceneMode.Single,msg.bWithoutUi);
            }
        }

        IEnumerator LoadSceneAsync(string level,LoadSceneMode loadMode)
        {
            yield return new WaitForSeconds(0.1f);

            ResManager.Instance.ReleaseResources();

            AsyncOperation async = LoadLevelAsync(level, loadMode);

            // While activation is held back, Unity stops progress at 0.9. The loop therefore polls
            // once per frame until that point, and the new scene switches in only after 1 has been
            // reported.
            async.allowSceneActivation = false;
            while (async.progress < 0.9f)
            {
                SetLoadingPercentage(async.progress);
                yield return new WaitForEndOfFrame();
            }
            SetLoadingPercentage(1);
            async.allowSceneActivation = true;
        }

        void SetLoadingPercentage(float percent)
        {
            if (null != onLevelloading)
            {
                onLevelloading(percent);
            }
        }

        void LoadLevel(string level, LoadSceneMode loadMode)
        {
            SceneManager.LoadScene(level, loadMode);
        }

        AsyncOperation LoadLevelAsync(string level, LoadSceneMode loadMode)
        {
            return SceneManager.LoadSceneAsync(level, loadMode);
        }
    }
}
