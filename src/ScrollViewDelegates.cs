using UnityEngine;
using UnityEngine.EventSystems;

namespace ScrollView
{
    /// <summary>
    /// Builds one ScrollViewList entry from its parameter when the entry is to be shown;
    /// ScrollViewList takes the result as a RectTransform.
    /// </summary>
    public delegate object ActionScrollView<T>(T param);

    public delegate void ScrollEndEvent(PointerEventData eventData);

    public delegate void ScrollValueChange(Vector2 pos);
}
