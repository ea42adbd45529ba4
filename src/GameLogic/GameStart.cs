/*
 * Initializes the app and game managers once in Start, then ticks them every frame with the app
 * manager before the game manager. On destruction only the app manager is notified.
 */
using UnityEngine;

namespace GameLogic
{
    /// <summary>
    /// 场景启动组件: 创建App和游戏的管理器并驱动它们
    /// </summary>
    public class GameStart : MonoBehaviour
    {
        void Start()
        {
            // 两个管理器都初始化后才能启动App, OnAppStart 要把两者的网络索引推给cpp
            AppManager.Instance.Initialize();
            GameManager.Instance.Initialize();
            AppManager.Instance.OnAppStart();
        }

        void Update()
        {
            AppManager.Instance.Update();
            GameManager.Instance.Update();
        }

        void OnDestroy()
        {
            AppManager.Instance.OnDestroy();
        }
    }
}
