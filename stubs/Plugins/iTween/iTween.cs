// Stand-in for the iTween animation plugin, with the calls the program makes: Hash, MoveTo (the
// "x" of the position, local or not), ValueTo (from/to as a number or a Vector2) and StopByName.
// A tween is a component on its target that runs over the frames of its "time"; each frame sends
// the current value to the target's "onupdate" method by name, and the end calls "oncomplete", as
// iTween does with SendMessage. Eases: easeOutSine when asked, else linear. A new MoveTo stops the
// target's running one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        easeOutSine
    }

    private bool m_Stopped;
    private bool m_IsMove;
    private bool m_IsLocal;
    private bool m_IsVector;
    private string m_Name;
    private float m_Time;
    private float m_Elapsed;
    private bool m_EaseOutSine;
    private string m_OnUpdate;
    private string m_OnComplete;
    private Vector2 m_From;
    private Vector2 m_To;

    public static Hashtable Hash(params object[] args)
    {
        // An odd number of arguments drops the last one here, while iTween logs an error and
        // returns null.
        Hashtable table = new Hashtable(args.Length / 2);
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        foreach (iTween running in ScriptsOf<iTween>(target))
        {
            if (running.m_IsMove)
            {
                running.m_Stopped = true;
                Destroy(running);
            }
        }
        iTween tween = Launch(target, args);
        tween.m_IsMove = true;
        // Only the "x" key is read, so "y", "z" and "position" are ignored, unlike iTween, which
        // moves on every axis it is given.
        tween.m_IsLocal = args["islocal"] is bool && (bool)args["islocal"];
        Vector3 pos = tween.m_IsLocal ? target.transform.localPosition : target.transform.position;
        tween.m_From = new Vector2(pos.x, 0);
        tween.m_To = new Vector2(args.ContainsKey("x") ? Convert.ToSingle(args["x"]) : pos.x, 0);
    }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        iTween tween = Launch(target, args);
        tween.m_IsVector = args["from"] is Vector2;
        // A from or to that is neither a number nor a Vector2 throws in ToVector, while iTween
        // also tweens a Vector3, Color or Rect.
        tween.m_From = ToVector(args["from"]);
        tween.m_To = ToVector(args["to"]);
    }

    public static void StopByName(GameObject target, string name)
    {
        foreach (iTween running in ScriptsOf<iTween>(target))
        {
            if (running.m_Name == name)
            {
                running.m_Stopped = true;
                Destroy(running);
            }
        }
    }

    private static iTween Launch(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.m_Name = args["name"] as string;
        tween.m_Time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        // Any other ease, or none, runs linear here; iTween has many ease types and defaults to
        // easeOutExpo.
        tween.m_EaseOutSine = args["easetype"] is EaseType && (EaseType)args["easetype"] == EaseType.easeOutSine;
        tween.m_OnUpdate = args["onupdate"] as string;
        tween.m_OnComplete = args["oncomplete"] as string;
        return tween;
    }

    private static Vector2 ToVector(object value)
    {
        if (value is Vector2)
        {
            return (Vector2)value;
        }
        return new Vector2(Convert.ToSingle(value), 0);
    }

    void Update()
    {
        if (m_Stopped)
        {
            return;
        }
        m_Elapsed += Time.deltaTime;
        float t = m_Time > 0 ? Math.Min(1f, m_Elapsed / m_Time) : 1f;
        float k = m_EaseOutSine ? (float)Math.Sin(t * Math.PI / 2) : t;
        Vector2 value = new Vector2(m_From.x + (m_To.x - m_From.x) * k, m_From.y + (m_To.y - m_From.y) * k);

        if (m_IsMove)
        {
            Vector3 pos = m_IsLocal ? transform.localPosition : transform.position;
            pos.x = value.x;
            if (m_IsLocal)
            {
                transform.localPosition = pos;
            }
            else
            {
                transform.position = pos;
            }
        }
        else if (m_OnUpdate != null)
        {
            Send(m_OnUpdate, m_IsVector ? (object)value : value.x);
        }

        if (t >= 1f)
        {
            m_Stopped = true;
            Destroy(this);
            if (m_OnComplete != null)
            {
                Send(m_OnComplete, null);
            }
        }
    }

    private static List<T> ScriptsOf<T>(GameObject target) where T : MonoBehaviour
    {
        List<T> scripts = new List<T>();
        foreach (T script in target.GetComponentsInChildren<T>(true))
        {
            if (script.gameObject == target)
            {
                scripts.Add(script);
            }
        }
        return scripts;
    }

    /// <summary>Calls the method of that name on each script of the target, as SendMessage does.</summary>
    private void Send(string method, object value)
    {
        object[] parameters = value == null ? new object[0] : new object[] { value };
        foreach (MonoBehaviour script in ScriptsOf<MonoBehaviour>(gameObject))
        {
            MethodInfo info = null;
            for (Type type = script.GetType(); type != null && info == null; type = type.BaseType)
            {
                info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Array.ConvertAll(parameters, p => p.GetType()), null);
            }
            if (info != null)
            {
                info.Invoke(script, parameters);
            }
        }
    }
}
