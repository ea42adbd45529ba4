/*
 * Keeps one object per type-name string, created by Activator on first request and returned from
 * the dictionary afterwards.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 按类名取得的单例: 第一次取时用无参构造创建, 以后返回同一个对象
/// </summary>
public static class Singleton2
{
    private static readonly Dictionary<string, object> s_Instances = new Dictionary<string, object>();

    public static object getInstance(string strClassName)
    {
        object instance;
        if (!s_Instances.TryGetValue(strClassName, out instance))
        {
            // An unresolvable name throws here, before anything is cached. Different spellings of
            // the same type get separate instances.
            instance = Activator.CreateInstance(Type.GetType(strClassName, true));
            s_Instances.Add(strClassName, instance);
        }
        return instance;
    }
}
