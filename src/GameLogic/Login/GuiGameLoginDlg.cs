// 登陆游戏服务器界面
using UnityEngine;

using AppLogic;
using DataConfig;
using CppMsg;
using CppInterface;
using GameLogic;
using GameLogic.GameMain;
using Data;

namespace GameLogic.Login
{
    /// <summary>
    /// MonoBehaviour with Awake, OnDestroy and OnEnable hooks and an OnGameLoginResult handler that
    /// takes a CppMsgIntInfo; none of them runs any code.
    /// </summary>
    public class GuiGameLoginDlg : MonoBehaviour
    {
        protected void Awake()
        {
        }

        protected void OnDestroy()
        {
        }

        void OnEnable()
        {
        }

        void OnGameLoginResult(CppMsgIntInfo msg)
        {
        }
    }
}
