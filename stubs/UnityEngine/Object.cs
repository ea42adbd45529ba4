// Stand-in for the Unity engine's UnityEngine.Object: a named object that compares equal to null
// once destroyed.
namespace UnityEngine
{
    public class Object
    {
        private bool m_Destroyed;

        public string name { get; set; }

        public static void Destroy(Object obj)
        {
            if (!ReferenceEquals(obj, null))
            {
                obj.m_Destroyed = true;
                obj.OnDestroyed();
            }
        }

        internal virtual void OnDestroyed()
        {
        }

        private static bool IsNull(Object obj)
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
