/*
 * Lazily creates one instance of T on the first Get, Create or Instance access; Release drops it
 * so the next access builds a new one. Activator.CreateInstance<T> requires T to have a public
 * parameterless constructor.
 */
using System;
using UnityEngine;

public abstract class Singleton<T> where T : class
{
    private static T _instance;

    public static T Create()
    {
        return Get();
    }

    public static T Get()
    {
        if (ReferenceEquals(null, _instance))
        {
            _instance = Activator.CreateInstance<T>();
            if (ReferenceEquals(null, _instance))
            {
                Debug.LogError("Failed to create the instance of " + typeof(T) + " as singleton!");
            }
        }
        return _instance;
    }

    public static T Instance
    {
        get
        {
            return Get();
        }
    }

    public static void Release()
    {
        _instance = default(T);
    }

    protected Singleton()
    {
    }
}
