// Stand-in for the Unity engine's GameObject and Component: objects in creation order, their
// components, active state with Awake/OnEnable/OnDisable on the way, and lookup by name and type.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> s_All = new List<GameObject>();
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        internal bool m_DontDestroyOnLoad;
        private readonly Transform m_Transform;

        public GameObject(string name)
        {
            this.name = name;
            m_Transform = new RectTransform();
            Attach(m_Transform);
            s_All.Add(this);
        }

        public Transform transform { get { return m_Transform; } }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = m_Transform.m_Parent;
                return m_ActiveSelf && !destroyed && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value)
            {
                return;
            }
            bool wasActive = activeInHierarchy;
            m_ActiveSelf = value;
            if (!wasActive && activeInHierarchy)
            {
                Activate();
            }
            else if (wasActive && !activeInHierarchy)
            {
                Deactivate();
            }
        }

        // Awake (once) and OnEnable for the behaviours of this now active object and its active children.
        internal void Activate()
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (Component c in m_Components.ToArray())
            {
                if (c is MonoBehaviour mb && activeInHierarchy)
                {
                    mb.AwakeAndEnable();
                }
            }
            foreach (Transform child in m_Transform.m_Children.ToArray())
            {
                child.gameObject.Activate();
            }
        }

        internal void Deactivate()
        {
            foreach (Component c in m_Components.ToArray())
            {
                if (c is MonoBehaviour mb)
                {
                    mb.Disable();
                    mb.StopAllCoroutines();
                }
            }
            foreach (Transform child in m_Transform.m_Children.ToArray())
            {
                if (child.gameObject.m_ActiveSelf)
                {
                    child.gameObject.Deactivate();
                }
            }
        }

        internal void Attach(Component c)
        {
            c.m_GameObject = this;
            m_Components.Add(c);
            if (c is MonoBehaviour mb)
            {
                MonoBehaviour.s_Behaviours.Add(mb);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                return m_Transform;
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            if (c is MonoBehaviour mb && activeInHierarchy)
            {
                mb.AwakeAndEnable();
            }
            return c;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
            {
                if (type.IsInstanceOfType(c) && !c.destroyed)
                {
                    return c;
                }
            }
            return null;
        }

        public T GetComponentInChildren<T>()
        {
            T[] found = GetComponentsInChildren<T>();
            return found.Length > 0 ? found[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> result = new List<T>();
            Collect(this, typeof(T), includeInactive, result);
            return result.ToArray();
        }

        private static void Collect<T>(GameObject go, Type type, bool includeInactive, List<T> result)
        {
            if (!includeInactive && !go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go.m_Components)
            {
                if (type.IsInstanceOfType(c) && !c.destroyed)
                {
                    result.Add((T)(object)c);
                }
            }
            foreach (Transform child in go.m_Transform.m_Children)
            {
                Collect(child.gameObject, type, includeInactive, result);
            }
        }

        // By name among active objects; a path "a/b" is looked up from a root object.
        public static GameObject Find(string name)
        {
            int slash = name.IndexOf('/');
            foreach (GameObject go in s_All)
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                if (slash < 0 && go.name == name)
                {
                    return go;
                }
                if (slash >= 0 && go.transform.parent == null && go.name == name.Substring(0, slash))
                {
                    Transform t = go.transform.Find(name.Substring(slash + 1));
                    if (t != null && t.gameObject.activeInHierarchy)
                    {
                        return t.gameObject;
                    }
                }
            }
            return null;
        }

        internal override void OnDestroyed()
        {
            foreach (Transform child in m_Transform.m_Children.ToArray())
            {
                DestroyImmediate(child.gameObject);
            }
            foreach (Component c in m_Components.ToArray())
            {
                if (c != m_Transform)
                {
                    DestroyImmediate(c);
                }
            }
            m_Transform.MarkDestroyed();
            if (m_Transform.m_Parent != null)
            {
                m_Transform.m_Parent.m_Children.Remove(m_Transform);
                m_Transform.m_Parent = null;
            }
            s_All.Remove(this);
        }
    }

    public class Component : Object
    {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }

        // A component's name is its object's name.
        public override string name
        {
            get { return m_GameObject?.name; }
            set { if (m_GameObject != null) m_GameObject.name = value; }
        }

        public Transform transform { get { return m_GameObject?.transform; } }

        public T GetComponent<T>()
        {
            return m_GameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return m_GameObject.GetComponentInChildren<T>();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return m_GameObject.GetComponentsInChildren<T>(includeInactive);
        }

        internal override void OnDestroyed()
        {
            if (this is MonoBehaviour mb)
            {
                mb.Disable();
                mb.StopAllCoroutines();
                mb.CallDestroy();
                MonoBehaviour.s_Behaviours.Remove(mb);
            }
            m_GameObject.m_Components.Remove(this);
        }
    }
}
