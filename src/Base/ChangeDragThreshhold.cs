/*
 * Scales the EventSystem's drag threshold with screen height, measured against a 1335-pixel
 * reference height.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Base
{
    class ChangeDragThreshhold : MonoBehaviour
    {
        public float m_FStandardScreenHeight = 1335.0f;
        public float m_FStandardThreshold = 8.0f;

        void Awake()
        {
            EventSystem es = gameObject.GetComponentInChildren<EventSystem>();
            if( es != null )
            {
                // At 2670 pixels high, 8 × 2670 / 1335 gives 16 pixels. The int cast truncates any
                // fraction.
                es.pixelDragThreshold = (int)(m_FStandardThreshold * Screen.height / m_FStandardScreenHeight);
            }
        }
    }
}
