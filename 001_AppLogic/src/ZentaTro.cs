using UnityEngine;
using UnityEngine.EventSystems;

namespace ZentaTro
{
    /// <summary>
    /// Builds one ZenteTro entry from its parameter when the entry is to be shown; ZenteTro takes
    /// the result as a RectTransform.
    /// </summary>
    public delegate object ActionScrollView<T>(T param);

    public delegate void ScrollEndEvent(PointerEventData eventData);

    public delegate void ScrollValueChange(Vector2 pos);
}
