/*
 * Obsolete abstract base class with an empty protected constructor and no members.
 */
using UnityEngine;
using System;
using CppInterface;
using CppMsg;
using DataConfig;

/// <summary>
/// 平台登录逻辑管理器
/// </summary>
[Obsolete]
public abstract class LoginMgr
{
    protected LoginMgr()
    {
    }
}
