/*
 * Passes a UI element's begin-drag, drag and end-drag events to delegates that other code can
 * assign, so a scroll view's drag gestures can be handled elsewhere. Each event is dropped when
 * its delegate is unset.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ScrollRectDelegate : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
{
    public delegate void OnBeginDragDelegate(PointerEventData eventData);
    public delegate void OnEndDragDelegate(PointerEventData eventData);
    public delegate void OnDragDelegate(PointerEventData eventData);

    public OnBeginDragDelegate onBeginDrag;
    public OnEndDragDelegate onEndDrag;
    public OnDragDelegate onDrag;

    /// <summary>
    /// Events reach these methods only while this component sits on an object that the event system
    /// raycasts against.
    /// </summary>
    public void OnEndDrag(PointerEventData eventData)
    {
        if (onEndDrag != null)
        {
            onEndDrag(eventData);
        }
    }
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (onBeginDrag != null)
        {
            onBeginDrag(eventData);
        }
    }
    public void OnDrag(PointerEventData eventData)
    {
        if (onDrag != null)
        {
            onDrag(eventData);
        }
    }
}
