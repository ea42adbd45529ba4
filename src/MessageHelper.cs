/*
 * Static event hub keyed by MessageName. AddListener appends a delegate to that name's list and
 * RemoveListener takes it out. Broadcast calls, in registration order, only the listeners whose
 * delegate type exactly matches the call's argument types. Listeners with another signature under
 * the same name are silently skipped, so sender and receiver must agree on the generic types. A
 * list stays in the dictionary even after its last listener is removed.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 消息中心: 按 MessageName 注册监听, 广播时按注册顺序调用带相同参数类型的监听者
/// </summary>
public static class MessageHelper
{
    /// <summary>
    /// One list per name holds delegates of mixed types; filtering by type happens only at
    /// broadcast time.
    /// </summary>
    private static readonly Dictionary<MessageName, List<Delegate>> s_Listeners = new Dictionary<MessageName, List<Delegate>>();

    public static void AddListener(MessageName name, Action handler) { Add(name, handler); }
    public static void AddListener<T>(MessageName name, Action<T> handler) { Add(name, handler); }
    public static void AddListener<T1, T2>(MessageName name, Action<T1, T2> handler) { Add(name, handler); }
    public static void AddListener<T1, T2, T3>(MessageName name, Action<T1, T2, T3> handler) { Add(name, handler); }

    public static void RemoveListener(MessageName name, Action handler) { Remove(name, handler); }
    public static void RemoveListener<T>(MessageName name, Action<T> handler) { Remove(name, handler); }
    public static void RemoveListener<T1, T2>(MessageName name, Action<T1, T2> handler) { Remove(name, handler); }
    public static void RemoveListener<T1, T2, T3>(MessageName name, Action<T1, T2, T3> handler) { Remove(name, handler); }

    public static void Broadcast(MessageName name)
    {
        // Iterates a copy, so handlers can add or remove listeners without disturbing this loop.
        foreach (Action handler in Listeners<Action>(name))
        {
            handler();
        }
    }

    public static void Broadcast<T>(MessageName name, T arg)
    {
        foreach (Action<T> handler in Listeners<Action<T>>(name))
        {
            handler(arg);
        }
    }

    public static void Broadcast<T1, T2>(MessageName name, T1 arg1, T2 arg2)
    {
        foreach (Action<T1, T2> handler in Listeners<Action<T1, T2>>(name))
        {
            handler(arg1, arg2);
        }
    }

    public static void Broadcast<T1, T2, T3>(MessageName name, T1 arg1, T2 arg2, T3 arg3)
    {
        foreach (Action<T1, T2, T3> handler in Listeners<Action<T1, T2, T3>>(name))
        {
            handler(arg1, arg2, arg3);
        }
    }

    private static void Add(MessageName name, Delegate handler)
    {
        List<Delegate> list;
        if (!s_Listeners.TryGetValue(name, out list))
        {
            list = new List<Delegate>();
            s_Listeners.Add(name, list);
        }
        // There is no duplicate check: adding the same handler twice makes it run twice per
        // broadcast.
        list.Add(handler);
    }

    private static void Remove(MessageName name, Delegate handler)
    {
        List<Delegate> list;
        if (s_Listeners.TryGetValue(name, out list))
        {
            // List.Remove drops only the first equal delegate, so a handler added twice needs two
            // removals. Removing an unknown handler does nothing.
            list.Remove(handler);
        }
    }

    /// <summary>
    /// 复制一份监听列表, 监听者在回调中增删监听不影响本次广播; 参数类型不同的监听者不调用
    /// </summary>
    private static List<TDelegate> Listeners<TDelegate>(MessageName name) where TDelegate : Delegate
    {
        List<TDelegate> result = new List<TDelegate>();
        List<Delegate> list;
        if (s_Listeners.TryGetValue(name, out list))
        {
            foreach (Delegate handler in list)
            {
                // The as-cast requires the exact delegate type. For example, an Action<int>
                // listener is skipped by Broadcast<long>.
                TDelegate typed = handler as TDelegate;
                if (typed != null)
                {
                    result.Add(typed);
                }
            }
        }
        return result;
    }
}
