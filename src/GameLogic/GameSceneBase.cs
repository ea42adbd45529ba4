/*
 * Unity scene base: Awake, Start and Update forward to virtual OnAwake, OnStart and OnUpdate
 * hooks. The base OnStart plays the scene music through AppManager, so an override that skips
 * base.OnStart plays none.
 */
using UnityEngine;
using AppLogic;

namespace GameLogic
{
    public class GameSceneBase : MonoBehaviour
    {
        protected void Awake()
        {
            OnAwake();
        }
        protected void Start()
        {
            OnStart();
        }
        protected void Update()
        {
            OnUpdate();
        }
        protected virtual void OnAwake()
        {

        }
        protected virtual void OnStart()
        {
			Singleton<AppManager>.Instance.PlaySceneMusic();
        }
        protected virtual void OnUpdate()
        {

        }
        
    }
}
