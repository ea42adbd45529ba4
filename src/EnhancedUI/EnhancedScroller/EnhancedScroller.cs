// Stand-in for the EnhancedScroller plugin's scroller (a recycling list over a Unity ScrollRect);
// it sits here beside the project's EnhancedScrollerCellView because it hands out those views.
// ReloadData asks the Delegate for the cell count, then for each cell its size and its view, and
// lays the views out top to bottom in the ScrollRect's content, `spacing` apart. GetCellView(prefab)
// reuses a view of the same cellIdentifier that the last reload put back, else instantiates the
// prefab. The plugin keeps only the cells in view; this one keeps all of them, as no renderer
// measures the view. Scrolling (the ScrollRect's onValueChanged) is reported to scrollerScrolled
// with the scroll position in pixels from the top.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace EnhancedUI.EnhancedScroller
{
    [RequireComponent(typeof(ScrollRect))]
    public class EnhancedScroller : MonoBehaviour
    {
        public float spacing;

        public ScrollerScrolledDelegate scrollerScrolled;

        public IEnhancedScrollerDelegate Delegate { get; set; }

        private ScrollRect _scrollRect;
        private float _contentSize;
        private readonly List<EnhancedScrollerCellView> _activeCellViews = new List<EnhancedScrollerCellView>();
        private readonly List<EnhancedScrollerCellView> _recycledCellViews = new List<EnhancedScrollerCellView>();

        public ScrollRect ScrollRect
        {
            get
            {
                Init();
                return _scrollRect;
            }
        }

        void Awake()
        {
            Init();
        }

        // The ScrollRect (added as RequireComponent would) and its content, found or made once.
        private void Init()
        {
            if (_scrollRect != null)
            {
                return;
            }
            _scrollRect = GetComponent<ScrollRect>();
            if (_scrollRect == null)
            {
                _scrollRect = gameObject.AddComponent<ScrollRect>();
            }
            if (_scrollRect.content == null)
            {
                GameObject container = new GameObject("Container");
                container.transform.SetParent(transform, false);
                _scrollRect.content = container.AddComponent<RectTransform>();
            }
            _scrollRect.onValueChanged.AddListener(OnScrollValueChanged);
        }

        public void ReloadData()
        {
            Init();
            foreach (EnhancedScrollerCellView cellView in _activeCellViews)
            {
                cellView.active = false;
                cellView.gameObject.SetActive(false);
                _recycledCellViews.Add(cellView);
            }
            _activeCellViews.Clear();

            int count = Delegate.GetNumberOfCells(this);
            float offset = 0;
            for (int i = 0; i < count; i++)
            {
                float size = Delegate.GetCellViewSize(this, i);
                EnhancedScrollerCellView cellView = Delegate.GetCellView(this, i, i);
                cellView.cellIndex = i;
                cellView.dataIndex = i;
                cellView.active = true;
                cellView.transform.SetSiblingIndex(i);
                RectTransform rtf = cellView.GetComponent<RectTransform>();
                rtf.sizeDelta = new Vector2(rtf.sizeDelta.x, size);
                rtf.anchoredPosition = new Vector2(rtf.anchoredPosition.x, -offset);
                _activeCellViews.Add(cellView);
                offset += size + (i < count - 1 ? spacing : 0);
            }
            _contentSize = offset;
            _scrollRect.content.sizeDelta = new Vector2(_scrollRect.content.sizeDelta.x, _contentSize);
        }

        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            Init();
            EnhancedScrollerCellView cellView = _recycledCellViews.Find(v => v.cellIdentifier == cellPrefab.cellIdentifier);
            if (cellView != null)
            {
                _recycledCellViews.Remove(cellView);
            }
            else
            {
                GameObject go = Instantiate<GameObject>(cellPrefab.gameObject);
                go.transform.SetParent(_scrollRect.content, false);
                cellView = go.GetComponent<EnhancedScrollerCellView>();
            }
            cellView.gameObject.SetActive(true);
            return cellView;
        }

        private void OnScrollValueChanged(Vector2 val)
        {
            if (scrollerScrolled != null)
            {
                float scrollSize = Mathf.Max(0, _contentSize - GetComponent<RectTransform>().rect.height);
                scrollerScrolled(this, val, (1f - val.y) * scrollSize);
            }
        }
    }
}
