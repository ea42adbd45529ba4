// Stand-in for the Unity engine's UnityEngine.Object: a named object that compares equal to null
// once destroyed; Destroy takes effect at the end of the frame (DestroyImmediate at once);
// Instantiate clones a hierarchy, copying the fields Unity would serialize (public or [SerializeField],
// of serializable types; lists and arrays copied, other objects shared) and remapping references into
// the clone (an event keeps its persistent listeners, not those added at run time);
// FindObjectOfType looks among the components of active objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private bool m_Destroyed;
        internal static readonly List<Object> s_PendingDestroy = new List<Object>();

        private string m_Name;

        public virtual string name { get { return m_Name; } set { m_Name = value; } }

        internal bool destroyed { get { return m_Destroyed; } }

        public static void Destroy(Object obj)
        {
            if (!IsNull(obj) && !(obj is Transform) && !s_PendingDestroy.Contains(obj))
            {
                s_PendingDestroy.Add(obj);
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsNull(obj) && !(obj is Transform))
            {
                s_PendingDestroy.Remove(obj);
                obj.OnDestroyed();
                obj.m_Destroyed = true;
            }
        }

        internal static void FlushDestroyed()
        {
            while (s_PendingDestroy.Count > 0)
            {
                Object obj = s_PendingDestroy[0];
                s_PendingDestroy.RemoveAt(0);
                DestroyImmediate(obj);
            }
        }

        internal void MarkDestroyed()
        {
            m_Destroyed = true;
        }

        internal virtual void OnDestroyed()
        {
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null && go.transform.parent != null)
            {
                Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
            }
            else if (go != null)
            {
                go.m_DontDestroyOnLoad = true;
            }
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in GameObject.s_All)
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    return go;
                }
                foreach (Component c in go.m_Components)
                {
                    if (type.IsInstanceOfType(c))
                    {
                        return c;
                    }
                }
            }
            return null;
        }

        public static Object Instantiate(Object original)
        {
            return Clone(original, out GameObject root);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Clone(original, out GameObject root);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object clone = Clone(original, out GameObject root, false);
            root.transform.position = position;
            root.transform.rotation = rotation;
            root.Activate();
            return clone;
        }

        // The clone is placed and then activated (Awake, OnEnable) by the caller or on return.
        private static Object Clone(Object original, out GameObject root, bool activate = true)
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            root = CopyTree(source, map);
            root.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component from && !(from is Transform))
                {
                    CopyFields(from, (Component)pair.Value, map);
                }
            }
            if (activate)
            {
                root.Activate();
            }
            return map[original];
        }

        private static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(source.name);
            copy.m_ActiveSelf = source.m_ActiveSelf;
            Transform st = source.transform, ct = copy.transform;
            ct.CopyValues(st);
            map[source] = copy;
            map[st] = ct;
            foreach (Component c in source.m_Components)
            {
                if (!(c is Transform))
                {
                    Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
                    if (c is Behaviour b)
                    {
                        ((Behaviour)cc).m_Enabled = b.m_Enabled;
                    }
                    copy.Attach(cc);
                    map[c] = cc;
                }
            }
            foreach (Transform child in st.m_Children)
            {
                GameObject childCopy = CopyTree(child.gameObject, map);
                childCopy.transform.m_Parent = ct;
                ct.m_Children.Add(childCopy.transform);
            }
            return copy;
        }

        private static readonly Dictionary<Type, FieldInfo[]> s_SerializedFields = new Dictionary<Type, FieldInfo[]>();

        private static FieldInfo[] SerializedFields(Type type)
        {
            if (!s_SerializedFields.TryGetValue(type, out FieldInfo[] fields))
            {
                List<FieldInfo> list = new List<FieldInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        bool serialized = (f.IsPublic && !f.IsNotSerialized) || f.IsDefined(typeof(SerializeField), true);
                        if (serialized && !f.IsInitOnly && Serializable(f.FieldType))
                        {
                            list.Add(f);
                        }
                    }
                }
                fields = list.ToArray();
                s_SerializedFields[type] = fields;
            }
            return fields;
        }

        // The kinds of values Unity serializes; fields of other types keep what the constructor gave them.
        private static bool Serializable(Type t)
        {
            if (t.IsArray)
            {
                return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            }
            if (t.IsGenericType)
            {
                return t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0]);
            }
            if (typeof(Delegate).IsAssignableFrom(t))
            {
                return false;
            }
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.Assembly == typeof(Object).Assembly || t.IsDefined(typeof(SerializableAttribute), false);
        }

        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in SerializedFields(from.GetType()))
            {
                f.SetValue(to, CopyValue(f.GetValue(from), map));
            }
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
            {
                return map.TryGetValue(o, out Object mapped) ? mapped : o;
            }
            if (value is Events.UnityEventBase e)
            {
                Events.UnityEventBase copy = (Events.UnityEventBase)Activator.CreateInstance(value.GetType());
                foreach (KeyValuePair<Object, string[]> call in e.m_PersistentCalls)
                {
                    copy.AddPersistentListener((Object)CopyValue(call.Key, map), call.Value[0], call.Value[1]);
                }
                return copy;
            }
            if (value is Array array)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy.SetValue(CopyValue(copy.GetValue(i), map), i);
                }
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(CopyValue(item, map));
                }
                return copy;
            }
            return value;
        }

        internal static bool IsNull(Object obj)
        {
            return ReferenceEquals(obj, null) || obj.m_Destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a), bNull = IsNull(b);
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object obj)
        {
            return !IsNull(obj);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : (other == null && IsNull(this));
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name;
        }
    }
}
