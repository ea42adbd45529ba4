// Stand-in for the Unity engine's UnityEngine.Object: a named object that compares equal to null
// once destroyed; Destroy takes effect at the end of the frame (DestroyImmediate at once);
// Instantiate clones a hierarchy, copying the fields Unity would serialize and remapping references
// into the clone; FindObjectOfType looks among the components of active objects.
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
            if (go != null)
            {
                go.transform.root.gameObject.m_DontDestroyOnLoad = true;
            }
        }

        public static Object FindObjectOfType(Type type)
        {
            Object[] found = FindObjectsOfType(type);
            return found.Length > 0 ? found[0] : null;
        }

        internal static Object[] FindObjectsOfType(Type type)
        {
            List<Object> result = new List<Object>();
            foreach (GameObject go in GameObject.s_All)
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    result.Add(go);
                }
                foreach (Component c in go.m_Components)
                {
                    if (type.IsInstanceOfType(c))
                    {
                        result.Add(c);
                    }
                }
            }
            return result.ToArray();
        }

        public static Object Instantiate(Object original)
        {
            return Clone(original);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Clone(original);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object clone = Clone(original);
            Transform t = (clone as GameObject)?.transform ?? (clone as Component)?.transform;
            if (t != null)
            {
                t.position = position;
                t.rotation = rotation;
            }
            return clone;
        }

        private static Object Clone(Object original)
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject root = CopyTree(source, map);
            root.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component from && !(from is Transform))
                {
                    CopyFields(from, (Component)pair.Value, map);
                }
            }
            root.Activate();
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
                        if (serialized && !f.IsInitOnly)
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
            if (value is Events.UnityEventBase)
            {
                return Activator.CreateInstance(value.GetType());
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
