// Stand-in for the Unity engine's event system (UnityEngine.EventSystems): the handler interfaces,
// the pointer event data, UIBehaviour and the event trigger; no input is raycast, a test or the player calls the
// handlers.
namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler
    {
    }

    public interface IPointerClickHandler : IEventSystemHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler : IEventSystemHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler : IEventSystemHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IBeginDragHandler : IEventSystemHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler : IEventSystemHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler : IEventSystemHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public class BaseEventData
    {
    }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position { get; set; }

        public Vector2 delta { get; set; }
    }

    public class UIBehaviour : MonoBehaviour
    {
    }

    // The editor's event trigger, in the stand-in's own shape: one event for each pointer event it
    // answers, whose persistent listeners the prefab stores (EventTrigger.pointerDown=./.Method).
    public class EventTrigger : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        public class TriggerEvent : Events.UnityEvent<BaseEventData>
        {
        }

        public TriggerEvent pointerDown = new TriggerEvent();

        public TriggerEvent pointerUp = new TriggerEvent();

        public void OnPointerDown(PointerEventData eventData) { pointerDown.Invoke(eventData); }

        public void OnPointerUp(PointerEventData eventData) { pointerUp.Invoke(eventData); }
    }

    public class EventSystem : UIBehaviour
    {
        public int pixelDragThreshold = 5;
    }
}
