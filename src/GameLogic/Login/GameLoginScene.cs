// 游戏登录界面
using UnityEngine;

using AppLogic;
using DataConfig;
using CppMsg;
using CppInterface;
using GameLogic;
using Data;

namespace GameLogic.Login
{ 
    /// <summary>
    /// Window type that inherits all of its behaviour from GUIBaseWindow and adds nothing.
    /// </summary>
    public class GameLoginScene : GUIBaseWindow
    {
    }
}
