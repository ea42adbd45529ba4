// Stand-in for the Unity engine's UI components (UnityEngine.UI) and UnityEngine.Events: the
// components keep their values and fire their events; nothing is drawn or laid out.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    // A persistent listener, as the editor stores it on a prefab's control: the target component,
    // the public method's name and, where the method takes one, a static argument (null: the
    // event's own argument, or none).
    public abstract class UnityEventBase
    {
        internal readonly List<KeyValuePair<Object, string[]>> m_PersistentCalls = new List<KeyValuePair<Object, string[]>>();

        internal void AddPersistentListener(Object target, string method, string argument)
        {
            m_PersistentCalls.Add(new KeyValuePair<Object, string[]>(target, new[] { method, argument }));
        }

        // The persistent calls run first, as in Unity; a destroyed target is passed over.
        protected void InvokePersistent(object[] args)
        {
            foreach (KeyValuePair<Object, string[]> call in m_PersistentCalls.ToArray())
            {
                if (call.Key == null)
                {
                    continue;
                }
                foreach (System.Reflection.MethodInfo m in call.Key.GetType().GetMethods())
                {
                    System.Reflection.ParameterInfo[] ps = m.GetParameters();
                    if (m.Name != call.Value[0] || m.IsStatic || ps.Length > 1 || (ps.Length == 1 && call.Value[1] == null && (args.Length == 0 || !ps[0].ParameterType.IsInstanceOfType(args[0]))))
                    {
                        continue;
                    }
                    m.Invoke(call.Key, System.Reflection.BindingFlags.DoNotWrapExceptions, null, ps.Length == 0 ? null : call.Value[1] == null ? args : new[] { System.Convert.ChangeType(call.Value[1], ps[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture) }, null);
                    break;
                }
            }
        }
    }

    public class UnityEvent : UnityEventBase
    {
        private readonly List<UnityAction> m_Calls = new List<UnityAction>();

        public void AddListener(UnityAction call) { m_Calls.Add(call); }

        public void RemoveListener(UnityAction call) { m_Calls.Remove(call); }

        public void RemoveAllListeners() { m_Calls.Clear(); }

        public void Invoke()
        {
            InvokePersistent(new object[0]);
            foreach (UnityAction call in m_Calls.ToArray())
            {
                call();
            }
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        private readonly List<UnityAction<T0>> m_Calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) { m_Calls.Add(call); }

        public void RemoveListener(UnityAction<T0> call) { m_Calls.Remove(call); }

        public void RemoveAllListeners() { m_Calls.Clear(); }

        public void Invoke(T0 arg0)
        {
            InvokePersistent(new object[] { arg0 });
            foreach (UnityAction<T0> call in m_Calls.ToArray())
            {
                call(arg0);
            }
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : UIBehaviour
    {
        [SerializeField] private Color m_Color = Color.white;

        public virtual Color color { get { return m_Color; } set { m_Color = value; } }

        public RectTransform rectTransform { get { return (RectTransform)transform; } }

        // The nearest Canvas up the hierarchy.
        public Canvas canvas
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Canvas c = t.GetComponent<Canvas>();
                    if (c != null)
                    {
                        return c;
                    }
                }
                return null;
            }
        }
    }

    public class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        [SerializeField] private string m_Text = "";
        [SerializeField] private int m_FontSize = 14;

        public virtual string text { get { return m_Text; } set { m_Text = value ?? ""; } }

        public int fontSize { get { return m_FontSize; } set { m_FontSize = value; } }

        // No font is rasterised: a wide (CJK) character is fontSize wide, any other half that; lines
        // wrap at the rect's width when it has one, and a line is fontSize high.
        public float preferredWidth
        {
            get
            {
                float max = 0f;
                foreach (string line in text.Split('\n'))
                {
                    max = Mathf.Max(max, LineWidth(line));
                }
                return max;
            }
        }

        public float preferredHeight
        {
            get
            {
                float width = rectTransform.rect.width;
                int lines = 0;
                foreach (string line in text.Split('\n'))
                {
                    lines += width > 0f ? Mathf.Max(1, Mathf.CeilToInt(LineWidth(line) / width)) : 1;
                }
                return lines * m_FontSize;
            }
        }

        private float LineWidth(string line)
        {
            float w = 0f;
            foreach (char c in line)
            {
                w += c > 0x2E80 ? m_FontSize : m_FontSize * 0.5f;
            }
            return w;
        }
    }

    public class Image : MaskableGraphic
    {
        [SerializeField] private Sprite m_Sprite;
        [SerializeField] private float m_FillAmount = 1f;

        public Sprite sprite { get { return m_Sprite; } set { m_Sprite = value; } }

        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp(value, 0f, 1f); } }

        /// <summary>
        /// Unity also sets anchorMax to anchorMin and scales the size by the sprite's pixels per
        /// unit against the canvas; this stub only copies the sprite rect's size, so stretched
        /// anchors still add part of the parent's size in rect.
        /// </summary>
        public void SetNativeSize()
        {
            if (m_Sprite != null)
            {
                rectTransform.sizeDelta = m_Sprite.rect.size;
            }
        }
    }

    public class RawImage : MaskableGraphic
    {
        [SerializeField] private Texture m_Texture;

        public Texture texture { get { return m_Texture; } set { m_Texture = value; } }
    }

    public class Selectable : UIBehaviour
    {
        [SerializeField] private bool m_Interactable = true;

        public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }

        // The target graphic: the Image on the same object, as the editor sets it.
        public Image image { get { return GetComponent<Image>(); } }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        [SerializeField] private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        /// <summary>
        /// Nothing in this stub invokes onClick; in Unity a click invokes it only on an active,
        /// interactable button.
        /// </summary>
        public ButtonClickedEvent onClick { get { return m_OnClick; } }
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        [SerializeField] private bool m_IsOn;
        public ToggleEvent onValueChanged = new ToggleEvent();

        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value)
                {
                    return;
                }
                m_IsOn = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    /// <summary>
    /// An empty body: in Unity turning one toggle of a group on turns the group's others off, while
    /// here toggles stay independent.
    /// </summary>
    public class ToggleGroup : UIBehaviour
    {
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float>
        {
        }

        [SerializeField] private float m_Value;
        public SliderEvent onValueChanged = new SliderEvent();

        // Kept within the default range 0..1.
        public float value
        {
            get { return m_Value; }
            set
            {
                value = Mathf.Clamp(value, 0f, 1f);
                if (m_Value == value)
                {
                    return;
                }
                m_Value = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        public class SubmitEvent : UnityEvent<string>
        {
        }

        public enum ContentType
        {
            Standard = 0,
            Password = 7
        }

        public ContentType contentType = ContentType.Standard;
        [SerializeField] private string m_Text = "";
        [SerializeField] private OnChangeEvent m_OnValueChanged = new OnChangeEvent();
        [SerializeField] private SubmitEvent m_OnEndEdit = new SubmitEvent();

        public string text
        {
            get { return m_Text; }
            set
            {
                value = value ?? "";
                if (m_Text == value)
                {
                    return;
                }
                m_Text = value;
                m_OnValueChanged.Invoke(value);
            }
        }

        public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } }

        /// <summary>
        /// Nothing in this stub invokes onEndEdit; in Unity it fires when editing of the field
        /// ends.
        /// </summary>
        public SubmitEvent onEndEdit { get { return m_OnEndEdit; } }
    }

    public class ScrollRect : UIBehaviour
    {
        public class ScrollRectEvent : UnityEvent<Vector2>
        {
        }

        public enum MovementType
        {
            Unrestricted,
            Elastic
        }

        public RectTransform content;
        public RectTransform viewport;
        public bool vertical = true;
        public MovementType movementType = MovementType.Elastic;
        public ScrollRectEvent onValueChanged = new ScrollRectEvent();
        [SerializeField] private float m_VerticalNormalizedPosition = 1f;

        // Nothing scrolls by itself; setting the position reports it as a scroll would.
        public float verticalNormalizedPosition
        {
            get { return m_VerticalNormalizedPosition; }
            set
            {
                if (m_VerticalNormalizedPosition != value)
                {
                    m_VerticalNormalizedPosition = value;
                    onValueChanged.Invoke(new Vector2(0f, value));
                }
            }
        }
    }

    public class Mask : UIBehaviour
    {
    }

    public class LayoutElement : UIBehaviour
    {
        public float preferredWidth = -1f;
        public float preferredHeight = -1f;
    }

    public class LayoutGroup : UIBehaviour
    {
        public RectOffset padding = new RectOffset();
    }

    public class VerticalLayoutGroup : LayoutGroup
    {
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public Vector2 cellSize = new Vector2(100f, 100f);
        public Vector2 spacing;
        public int constraintCount = 2;
    }
}
