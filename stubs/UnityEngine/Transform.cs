// Stand-in for the Unity engine's Transform and RectTransform: the object tree (parent, children,
// sibling order, Find by path) and local/world position, rotation and scale; a RectTransform keeps
// its anchors and size, its rect follows them and the parent's rect, and its anchoredPosition is the
// x and y of the local position.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space
    {
        World,
        Self
    }

    public class Transform : Component
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        private Vector3 m_LocalPosition;
        private Quaternion m_LocalRotation = Quaternion.identity;
        private Vector3 m_LocalScale = Vector3.one;

        internal virtual void CopyValues(Transform from)
        {
            m_LocalPosition = from.m_LocalPosition;
            m_LocalRotation = from.m_LocalRotation;
            m_LocalScale = from.m_LocalScale;
        }

        public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }

        public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }

        public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }

        public Vector3 lossyScale
        {
            get { return m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); }
        }

        public Vector3 position
        {
            get { return m_Parent == null ? m_LocalPosition : m_Parent.position + m_Parent.rotation * Vector3.Scale(m_Parent.lossyScale, m_LocalPosition); }
            set
            {
                if (m_Parent == null)
                {
                    m_LocalPosition = value;
                    return;
                }
                Vector3 local = Quaternion.Inverse(m_Parent.rotation) * (value - m_Parent.position);
                Vector3 s = m_Parent.lossyScale;
                m_LocalPosition = new Vector3(Div(local.x, s.x), Div(local.y, s.y), Div(local.z, s.z));
            }
        }

        public Quaternion rotation
        {
            get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
            set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
        }

        public Vector3 TransformVector(Vector3 vector)
        {
            return rotation * Vector3.Scale(lossyScale, vector);
        }

        private static float Div(float a, float b)
        {
            return b == 0f ? 0f : a / b;
        }

        public void Rotate(Vector3 eulers)
        {
            m_LocalRotation = m_LocalRotation * Quaternion.Euler(eulers);
        }

        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            if (relativeTo == Space.Self)
            {
                m_LocalRotation = m_LocalRotation * Quaternion.AngleAxis(angle, axis);
            }
            else
            {
                rotation = Quaternion.AngleAxis(angle, axis) * rotation;
            }
        }

        public Transform parent
        {
            get { return m_Parent; }
            set { SetParent(value); }
        }

        internal Transform root { get { return m_Parent == null ? this : m_Parent.root; } }

        public int childCount { get { return m_Children.Count; } }

        public Transform GetChild(int index)
        {
            return m_Children[index];
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == m_Parent)
            {
                return;
            }
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            bool wasActive = gameObject.activeInHierarchy;
            if (m_Parent != null)
            {
                m_Parent.m_Children.Remove(this);
            }
            m_Parent = parent;
            if (parent != null)
            {
                parent.m_Children.Add(this);
            }
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = parent == null ? Vector3.one : parent.lossyScale;
                m_LocalScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            bool isActive = gameObject.activeInHierarchy;
            if (!wasActive && isActive)
            {
                gameObject.Activate();
            }
            else if (wasActive && !isActive)
            {
                gameObject.Deactivate();
            }
        }

        public void SetSiblingIndex(int index)
        {
            if (m_Parent == null)
            {
                return;
            }
            List<Transform> siblings = m_Parent.m_Children;
            siblings.Remove(this);
            siblings.Insert(System.Math.Max(0, System.Math.Min(index, siblings.Count)), this);
        }

        // A path of child names separated by '/', looked up among all children, active or not.
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in t.m_Children)
                {
                    if (child.gameObject.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                {
                    return null;
                }
                t = next;
            }
            return t;
        }
    }

    public sealed class RectTransform : Transform
    {
        public Vector2 anchorMin = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta;
        internal Vector2 pivot = new Vector2(0.5f, 0.5f);

        internal override void CopyValues(Transform from)
        {
            base.CopyValues(from);
            RectTransform r = (RectTransform)from;
            anchorMin = r.anchorMin;
            anchorMax = r.anchorMax;
            sizeDelta = r.sizeDelta;
            pivot = r.pivot;
        }

        public Vector2 anchoredPosition
        {
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Rect rect
        {
            get
            {
                Vector2 size = sizeDelta;
                Canvas canvas = GetComponent<Canvas>();
                if (m_Parent == null && canvas != null)
                {
                    // A root canvas covers the screen.
                    size = new Vector2(Screen.width, Screen.height) / canvas.scaleFactor;
                }
                else if (m_Parent is RectTransform p)
                {
                    Rect pr = p.rect;
                    size += Vector2.Scale(anchorMax - anchorMin, pr.size);
                }
                return new Rect(-pivot.x * size.x, -pivot.y * size.y, size.x, size.y);
            }
        }
    }
}
