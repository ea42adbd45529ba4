// Stand-in for the Unity engine's MonoBehaviour life cycle, coroutines, Time and player loop:
// Awake/OnEnable/Start/FixedUpdate/Update/LateUpdate/OnDisable/OnDestroy are found by name (cached
// per type) and called as Unity does. EngineLoop is the stand-in's own entry that the player and the
// tests call to run one frame; EngineLoop.Reset destroys every object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                {
                    return;
                }
                m_Enabled = value;
                if (this is MonoBehaviour mb && gameObject.activeInHierarchy)
                {
                    if (value)
                    {
                        mb.AwakeAndEnable();
                    }
                    else
                    {
                        mb.Disable();
                    }
                }
            }
        }

        internal bool isActiveAndEnabled { get { return m_Enabled && gameObject != null && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
        private static readonly string[] s_MethodNames = { "Awake", "OnEnable", "Start", "FixedUpdate", "Update", "LateUpdate", "OnDisable", "OnDestroy" };

        internal bool m_Awoken, m_OnEnableCalled, m_Started;
        internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();

        internal void Call(string method)
        {
            Type type = GetType();
            if (!s_Methods.TryGetValue(type, out Dictionary<string, MethodInfo> methods))
            {
                methods = new Dictionary<string, MethodInfo>();
                foreach (string n in s_MethodNames)
                {
                    for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    {
                        MethodInfo m = t.GetMethod(n, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                        if (m != null)
                        {
                            methods[n] = m;
                            break;
                        }
                    }
                }
                s_Methods[type] = methods;
            }
            if (!methods.TryGetValue(method, out MethodInfo mi))
            {
                return;
            }
            object result;
            try
            {
                result = mi.Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
                return;
            }
            if (result is IEnumerator routine)
            {
                StartCoroutine(routine);
            }
        }

        internal void AwakeAndEnable()
        {
            if (!m_Awoken)
            {
                m_Awoken = true;
                Call("Awake");
            }
            if (m_Enabled && !m_OnEnableCalled && !destroyed && gameObject.activeInHierarchy)
            {
                m_OnEnableCalled = true;
                Call("OnEnable");
            }
        }

        internal void Disable()
        {
            if (m_OnEnableCalled)
            {
                m_OnEnableCalled = false;
                Call("OnDisable");
            }
        }

        internal void CallDestroy()
        {
            if (m_Awoken)
            {
                Call("OnDestroy");
            }
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(this, routine);
            m_Coroutines.Add(c);
            c.Step();
            return c;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in m_Coroutines.ToArray())
            {
                c.Stop();
            }
        }

        internal static void Frame()
        {
            MonoBehaviour[] all = s_Behaviours.ToArray();
            foreach (MonoBehaviour mb in all)
            {
                if (!mb.m_Started && mb.isActiveAndEnabled && !mb.destroyed)
                {
                    mb.m_Started = true;
                    mb.Call("Start");
                }
            }
            for (Time.s_FixedTime += Time.deltaTime; Time.s_FixedTime >= Time.fixedDeltaTime; Time.s_FixedTime -= Time.fixedDeltaTime)
            {
                Each(all, "FixedUpdate");
            }
            Each(all, "Update");
            foreach (MonoBehaviour mb in all)
            {
                foreach (Coroutine c in mb.m_Coroutines.ToArray())
                {
                    if (c.Ready(false))
                    {
                        c.Step();
                    }
                }
            }
            Each(all, "LateUpdate");
            foreach (MonoBehaviour mb in all)
            {
                foreach (Coroutine c in mb.m_Coroutines.ToArray())
                {
                    if (c.Ready(true))
                    {
                        c.Step();
                    }
                }
            }
        }

        private static void Each(MonoBehaviour[] all, string method)
        {
            foreach (MonoBehaviour mb in all)
            {
                if (mb.m_Started && mb.isActiveAndEnabled && !mb.destroyed)
                {
                    mb.Call(method);
                }
            }
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;

        public WaitForSeconds(float seconds)
        {
            m_Seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    // A running coroutine: stepped at once when started, then once per frame when what it yielded is
    // done (null: next frame; WaitForSeconds: on Time.time; WaitForEndOfFrame: after LateUpdate;
    // Coroutine or IEnumerator: when that one ends; AsyncOperation / WWW: when isDone).
    public sealed class Coroutine : YieldInstruction
    {
        private readonly MonoBehaviour m_Owner;
        private readonly IEnumerator m_Routine;
        private object m_Wait;
        private int m_WaitFrame;
        private float m_WaitUntil;
        private Coroutine m_Parent;
        internal bool m_Done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Routine = routine;
        }

        internal bool Ready(bool endOfFrame)
        {
            if (m_Done || (m_Wait is WaitForEndOfFrame) != endOfFrame)
            {
                return false;
            }
            if (endOfFrame)
            {
                return true;
            }
            if (Time.frameCount <= m_WaitFrame)
            {
                return false;
            }
            switch (m_Wait)
            {
                case Coroutine _:
                    return false;
                case WaitForSeconds _:
                    return Time.time >= m_WaitUntil;
                case AsyncOperation op:
                    return op.isDone;
                case WWW www:
                    return www.isDone;
                default:
                    return true;
            }
        }

        internal void Step()
        {
            bool more;
            try
            {
                more = m_Routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                more = false;
            }
            if (!more)
            {
                Finish();
                return;
            }
            m_Wait = m_Routine.Current;
            m_WaitFrame = Time.frameCount;
            if (m_Wait is WaitForSeconds w)
            {
                m_WaitUntil = Time.time + w.m_Seconds;
            }
            else if (m_Wait is IEnumerator nested)
            {
                m_Wait = m_Owner.StartCoroutine(nested);
            }
            if (m_Wait is Coroutine child)
            {
                if (child.m_Done)
                {
                    Step();
                }
                else
                {
                    child.m_Parent = this;
                }
            }
        }

        private void Finish()
        {
            m_Done = true;
            m_Owner.m_Coroutines.Remove(this);
            if (m_Parent != null && !m_Parent.m_Done)
            {
                m_Parent.Step();
            }
        }

        internal void Stop()
        {
            m_Done = true;
            m_Owner.m_Coroutines.Remove(this);
        }
    }

    public static class Time
    {
        internal static float s_FixedTime;

        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }

        public static int frameCount { get; internal set; }

        public static float realtimeSinceStartup { get; internal set; }

        public static float fixedDeltaTime { get; internal set; } = 0.02f;
    }

    public static class EngineLoop
    {
        // One frame: advances Time, then Start, FixedUpdate, Update, coroutines, LateUpdate and the
        // end-of-frame coroutines of the active behaviours in creation order, then the Destroy calls.
        public static void RunFrame(float deltaTime)
        {
            Time.frameCount++;
            Time.deltaTime = deltaTime;
            Time.time += Time.deltaTime;
            // Advances by the step handed to RunFrame, not by wall-clock time as in Unity.
            Time.realtimeSinceStartup += deltaTime;
            SceneManagement.SceneManager.RunPending();
            MonoBehaviour.Frame();
            Input.EndFrame();
            Object.FlushDestroyed();
        }

        public static void Reset()
        {
            foreach (GameObject go in GameObject.s_All.ToArray())
            {
                if (!go.destroyed && go.transform.parent == null)
                {
                    Object.DestroyImmediate(go);
                }
            }
            Object.s_PendingDestroy.Clear();
            SceneManagement.SceneManager.s_Pending.Clear();
        }
    }
}
