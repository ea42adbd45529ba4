/*
 * Obsolete LoginMgr subclass whose constructor only calls the base constructor.
 */
using Data;
using UnityEngine;
using System;
using CppInterface;
using CppMsg;
using DataConfig;


/// <summary>
/// Windows平台登录逻辑管理器
/// </summary>
[Obsolete]
public class LogicMgr_Windows : LoginMgr
{
    public LogicMgr_Windows()
        : base()
    {
      
    }
}
