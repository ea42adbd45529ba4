using UnityEngine;

/// <summary>
/// Slides Panel horizontally and, when not being dragged, eases it toward whichever SubPanel is
/// nearest to Center.
/// </summary>
public class MainPanelPageScrollView : MonoBehaviour
{
    public OnPanelSnappingDelegate OnSnapping;

    public RectTransform Panel; //Holds all scroll snap panel gameobject
    public GameObject[] SubPanels; //Gameobject array of scroll panels which should have same width

    public RectTransform Center; //Center to compare the distance for each panel


    private float[] _distance;
    private bool _dragging = false;
    private int _offset;
    private int _minPanelNum; //to hold scroll panel number which has smallest distance from center

    void Start()
    {
        int panelLength = SubPanels.Length;
        _distance = new float[panelLength];

        //Get distance between neighbouring scroll panels.
        _offset = (int)Mathf.Abs(SubPanels[1].GetComponent<RectTransform>().anchoredPosition.x - SubPanels[0].GetComponent<RectTransform>().anchoredPosition.x);
    }
    void Update()
    {
        for (int i = 0; i <= SubPanels.Length - 1; i++)
        {
            _distance[i] = Mathf.Abs(Center.transform.position.x - SubPanels[i].transform.position.x);
        }

        float minDistance = Mathf.Min(_distance); // Get the min distance

        // On a tie, the later index wins because the loop keeps overwriting.
        for (int a = 0; a <= SubPanels.Length - 1; a++)
        {
            if (minDistance == _distance[a])
            {
                _minPanelNum = a; //Get the panel number with min distance
            }
        }

        //snap to the nearest panel while not dragging
        if (!_dragging)
            LerpToPanel(_minPanelNum * Mathf.RoundToInt(-_offset));
    }

    /// <summary>
    /// 平滑滑动
    /// </summary>
    /// <param name="position"></param>
    void LerpToPanel(int position)
    {
        // Moves a deltaTime*12 fraction of the remaining gap each frame, so it approaches the
        // target and does not land on it exactly.
        float newX = Mathf.Lerp(Panel.anchoredPosition.x, position, Time.deltaTime * 12);
        Vector2 newPosition = new Vector2(newX, Panel.anchoredPosition.y);
        Panel.anchoredPosition = newPosition;
    }

    /// <summary>
    /// 跳转到指定的
    /// </summary>
    /// <param name="index"></param>
    public void ChangeToPanel(int index)
    {
        // Jumps straight there with no easing; Update then holds the panel there while it stays
        // the nearest.
        Vector2 newPosition = new Vector2(index *  Mathf.RoundToInt(-_offset), Panel.anchoredPosition.y);
        Panel.anchoredPosition = newPosition;
    }

    /// <summary>
    /// trigger when pointer enter scroll snap
    /// </summary>
    public void StartDrag()
    {
        _dragging = true;
    }

    /// <summary>
    /// trigger when pointer exit scroll snap panel
    /// </summary>
    public void EndDrag()
    {
        _dragging = false;
        // Reports the panel nearest at release time, before the easing has finished.
        if (OnSnapping != null)
            OnSnapping(_minPanelNum);
    }
  
    public delegate void OnPanelSnappingDelegate(int index);
}
