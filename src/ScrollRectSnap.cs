using UnityEngine;

/// <summary>
/// Snaps a horizontal strip of panels so that, while not dragged, the sub panel nearest the center
/// settles there.
/// </summary>
public class ScrollRectSnap : MonoBehaviour
{
    public delegate void OnPanelSnappingDelegate(int index);
    public OnPanelSnappingDelegate onSnapping = null;

    public RectTransform panel; // to hold the scroll panel
    public GameObject[] subPanels; // the target panels
    public RectTransform center; // center to compare the distance for each panel

    private float[] distance; // all the distances
    private bool dragging = false; // will be true, while we drag the panel
    private int offset = 0; // the offset number between each panel

    private int minPanelNum; // to hold the number of the current panel (which center)

    void Start()
    {
        int panelLength = subPanels.Length;

        distance = new float[panelLength];

        // Spacing is taken from the first two panels, so at least two are required and all are
        // treated as evenly spaced. X positions of 0 and 300 give 300.
        offset = (int)Mathf.Abs(subPanels[1].GetComponent<RectTransform>().anchoredPosition.x - subPanels[0].GetComponent<RectTransform>().anchoredPosition.x);
    }

    void Update()
    {
        int i = 0;

        for (i = 0; i < subPanels.Length; i++)
        {
            distance[i] = Mathf.Abs(center.transform.position.x - subPanels[i].transform.position.x);
        }

        float minDistance = Mathf.Min(distance);

        for (int j = 0; j < subPanels.Length; j++)
        {
            // When distances tie within 0.01, the later index wins.
            if (System.Math.Abs(minDistance - distance[j]) < 0.01f)
            {
                minPanelNum = j;
            }
        }

        if (!dragging)
        {
            // The target x is the index times the negative spacing. Panel 2 with spacing 300 moves
            // toward -600.
            LerpToPanel(minPanelNum * Mathf.RoundToInt(-offset));
        }
    }


    // will lerp towards the <position>
    private void LerpToPanel(int position)
    {
        // Each frame closes 12 × deltaTime of the remaining gap, about a fifth at 60 fps. It eases
        // in without overshooting.
        float newX = Mathf.Lerp(panel.anchoredPosition.x, position, Time.deltaTime * 12f);

        Vector2 newPosition = new Vector2(newX, panel.anchoredPosition.y);

        panel.anchoredPosition = newPosition;
    }


    /// <summary>
    /// Jumps straight to the panel with no easing.
    /// </summary>
    public void ChangeToPanel(int index)
    {
        Vector2 newPosition = new Vector2(index * Mathf.RoundToInt(-offset), panel.anchoredPosition.y);

        panel.anchoredPosition = newPosition;
    }


    // called when the drag starts
    public void StartDrag()
    {
        dragging = true;
    }


    // called when drag ends
    public void EndDrag()
    {
        dragging = false;

        // Reports the panel nearest the center when the drag ends, before the easing finishes.
        if (onSnapping != null)
            onSnapping(minPanelNum);
    }
}
