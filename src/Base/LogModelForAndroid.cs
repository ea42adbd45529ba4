/*
 * Keeps its GameObject alive across scene loads and forwards one-string calls to LogModule's
 * debug, error, warn and info levels.
 */
using UnityEngine;

namespace Base
{
    class LogModelForAndroid : MonoBehaviour
    {
        // Use this for initialization
        void Start()
        {
            // Without this, loading a new scene would destroy the object and later calls would
            // find no receiver.
            GameObject.DontDestroyOnLoad( this.gameObject );
        }

        public void LogDebug(string info)
        {
            LogModule.LogDebug(info);
        }

        public void Error(string info)
        {
            LogModule.Error(info);
        }

        public void Warn(string info)
        {
            LogModule.Warn(info);
        }

        public void Info(string info)
        {
            LogModule.Info(info);
        }
    }
}
